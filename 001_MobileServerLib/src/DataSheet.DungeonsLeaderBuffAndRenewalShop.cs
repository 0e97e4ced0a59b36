using System;
using System.Collections.Generic;
using System.Xml;


public partial class DataSheet : SingletonFactory< DataSheet >
{
	//--------------------------------HeroPieceDungeonEnemy----------------------
	
		public HeroPieceDungeonEnemy GetHeroPieceDungeonEnemy(int enemyId)
		{
			HeroPieceDungeonEnemy data = null ;
			mHeroPieceDungeonEnemyDictionary.TryGetValue(enemyId, out data) ;
			return data ;
		}	
		
		/// <summary>
		/// Never returns null: on a miss it builds a new default HeroPieceDungeonEnemy that is not
		/// added to the dictionary, so writes to it are lost and each miss gives a different
		/// object.
		/// </summary>
		public HeroPieceDungeonEnemy GetHeroPieceDungeonEnemyOrNotNull(int enemyId)
		{
			return GetHeroPieceDungeonEnemy(enemyId) ?? new HeroPieceDungeonEnemy() ;
		}
		
		/// <summary>
		/// Returns the live dictionary, not a copy; adding or removing entries through it changes
		/// the sheet for every other reader.
		/// </summary>
		public Dictionary< int , HeroPieceDungeonEnemy > GetHeroPieceDungeonEnemyDictionary()
		{
			return mHeroPieceDungeonEnemyDictionary ;
		}
//--------------------------------HeroPieceDungeonEnemy END------------------		
	//--------------------------------IndunDifficulty----------------------
	public void ParseIndunDifficulty(XmlNode node)
	{
		// A null node or a row from another sheet is skipped with no log entry.
		if( node == null || node.Name != "IndunDifficulty" ) return ; // 잘못된 입력자료.!!
		
		try
		{
			string checkValidString = GetNodeFieldValue( node , "difficultyStep" , string.Empty ) ;
			// The literal is never empty, so only the field decides: a row with a blank
			// difficultyStep is taken as an unfilled sheet row and dropped without a log.
			if( "difficultyStep".Length > 0 && checkValidString.Length < 1 )
				return ; // 형식은 유요하나 데이터입력이 되지 않은 XML ROW DATA !!
				

			IndunDifficulty data = new IndunDifficulty() ;
			
				// Matching is on the upper-cased text, so the sheet may spell a member in any
				// case. An unknown name is logged but does not drop the row; DifficultyStep then
				// keeps whatever value the new object was built with, and the row is stored under
				// that key.
				switch( GetNodeFieldValue( node , "difficultyStep" , string.Empty).ToUpper() )
				{
				case "E_DIFFICULTY_STEP1":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP1 ;	break;
				case "E_DIFFICULTY_STEP2":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP2 ;	break;
				case "E_DIFFICULTY_STEP3":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP3 ;	break;
				case "E_DIFFICULTY_BOSS_NORMAL":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_BOSS_NORMAL ;	break;
				case "E_DIFFICULTY_BOSS_HARD":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_BOSS_HARD ;	break;
				default:
					if( GetNodeFieldValue( node , "difficultyStep" , string.Empty).Length > 0 )
						ExceptionLog.LogString( "IndunDifficulty invalid colType: E_INDUN_DIFFICULTY : " + GetNodeFieldValue( node , "difficultyStep" , string.Empty) + System.Environment.NewLine ) ;
					break ;
				}
				data.NormalIndun = GetNodeFieldValue( node , "normalIndun" , string.Empty).ToBool(true) ;
				data.DifficultyDescription = GetNodeFieldValue( node , "difficultyDescription" , string.Empty) ;
				data.DifficultyBackSpriteName = GetNodeFieldValue( node , "difficultyBackSpriteName" , string.Empty) ;
				data.DifficultyIconSpriteName = GetNodeFieldValue( node , "difficultyIconSpriteName" , string.Empty) ;
				data.DifficultyTextSpriteName = GetNodeFieldValue( node , "difficultyTextSpriteName" , string.Empty) ;
				data.NeedKeyCount = GetNodeFieldValue( node , "needKeyCount" , string.Empty).ToInt32(3) ;
				data.SpiritProb = GetNodeFieldValue( node , "spiritProb" , string.Empty).ToInt32(100) ;
				data.SpiritCount = GetNodeFieldValue( node , "spiritCount" , string.Empty).ToInt32(1) ;
			//------------------------------------------------------------
			
			if( mIndunDifficultyDictionary.ContainsKey(data.DifficultyStep) == true )
			{
				ExceptionLog.LogString( "[IndunDifficulty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("difficultyStep has duplicated key:" , data.DifficultyStep , System.Environment.NewLine , System.Environment.NewLine)) ;
			}
			// primary key 
			mIndunDifficultyDictionary.AddVal<E_INDUN_DIFFICULTY , IndunDifficulty>( data.DifficultyStep , data ) ;
			//------------------------------------------------------------
			
		}
		catch(Exception e)
		{
			// Any exception drops just this row; it is logged and not rethrown, so the caller
			// never sees a parse failure.
			ExceptionLog.Log(e); // 파싱 실패.!!
			return ;
		}
	}
	
		/// <summary>
		/// ParseIndunDifficulty never sets DifficultyName; only ParseStrSheet_IndunDifficulty
		/// copies it in, so before that sheet is read this returns whatever name the object was
		/// built with. A step with no row gives an empty string.
		/// </summary>
		public string GetIndunDifficultyDispString(E_INDUN_DIFFICULTY difficultyStep)
		{
			IndunDifficulty result = GetIndunDifficulty(difficultyStep);
			if(result != null)
				return result.DifficultyName;
			return string.Empty;
		}	
		
		public IndunDifficulty GetIndunDifficulty(E_INDUN_DIFFICULTY difficultyStep)
		{
			IndunDifficulty data = null ;
			mIndunDifficultyDictionary.TryGetValue(difficultyStep, out data) ;
			return data ;
		}	
		
		/// <summary>
		/// Same miss rule as the other OrNotNull getters: a new default instance, never stored.
		/// </summary>
		public IndunDifficulty GetIndunDifficultyOrNotNull(E_INDUN_DIFFICULTY difficultyStep)
		{
			return GetIndunDifficulty(difficultyStep) ?? new IndunDifficulty() ;
		}
		
		/// <summary>
		/// The live dictionary, as with the other dictionary getters; a caller's change is seen by
		/// every reader.
		/// </summary>
		public Dictionary< E_INDUN_DIFFICULTY , IndunDifficulty > GetIndunDifficultyDictionary()
		{
			return mIndunDifficultyDictionary ;
		}
//--------------------------------IndunDifficulty END------------------		
	//--------------------------------StrSheet_IndunDifficulty----------------------
	public void ParseStrSheet_IndunDifficulty(XmlNode node)
	{
		if( node == null || node.Name != "StrSheet_IndunDifficulty" ) return ; // 잘못된 입력자료.!!
		
		try
		{
			string checkValidString = GetNodeFieldValue( node , "difficultyStep" , string.Empty ) ;
			if( "difficultyStep".Length > 0 && checkValidString.Length < 1 )
				return ; // 형식은 유요하나 데이터입력이 되지 않은 XML ROW DATA !!
				

			StrSheet_IndunDifficulty data = new StrSheet_IndunDifficulty() ;
			
				// An unrecognized step is logged and then meets the key check below with whatever
				// DifficultyStep the new object holds.
				switch( GetNodeFieldValue( node , "difficultyStep" , string.Empty).ToUpper() )
				{
				case "E_DIFFICULTY_STEP1":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP1 ;	break;
				case "E_DIFFICULTY_STEP2":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP2 ;	break;
				case "E_DIFFICULTY_STEP3":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP3 ;	break;
				case "E_DIFFICULTY_BOSS_NORMAL":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_BOSS_NORMAL ;	break;
				case "E_DIFFICULTY_BOSS_HARD":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_BOSS_HARD ;	break;
				default:
					if( GetNodeFieldValue( node , "difficultyStep" , string.Empty).Length > 0 )
						ExceptionLog.LogString( "StrSheet_IndunDifficulty invalid colType: E_INDUN_DIFFICULTY : " + GetNodeFieldValue( node , "difficultyStep" , string.Empty) + System.Environment.NewLine ) ;
					break ;
				}
				data.DifficultyName = GetNodeFieldValue( node , "difficultyName" , string.Empty) ;
			// This sheet writes into rows of IndunDifficulty, so that sheet must be parsed first.
			// A step with no base row is logged as an invalid key and the whole row is dropped, so
			// it never reaches mStrSheet_IndunDifficultyDictionary either.
			if( mIndunDifficultyDictionary.ContainsKey( data.DifficultyStep ) == false )
			{
				ExceptionLog.LogString( "[StrSheet_IndunDifficulty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("difficultyStep has invalid key:" , data.DifficultyStep , System.Environment.NewLine , System.Environment.NewLine)) ;
				return ;
			}
			// The name, and below it the description, overwrite the base row's values; a later
			// string row with the same step overwrites them again.
			mIndunDifficultyDictionary[data.DifficultyStep].DifficultyName = data.DifficultyName ;
			data.DifficultyDescription = GetNodeFieldValue( node , "difficultyDescription" , string.Empty) ;
			if( mIndunDifficultyDictionary.ContainsKey( data.DifficultyStep ) == false )
			{
				ExceptionLog.LogString( "[StrSheet_IndunDifficulty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("difficultyStep has invalid key:" , data.DifficultyStep , System.Environment.NewLine , System.Environment.NewLine)) ;
				return ;
			}
			mIndunDifficultyDictionary[data.DifficultyStep].DifficultyDescription = data.DifficultyDescription ;
			//------------------------------------------------------------
			
			if( mStrSheet_IndunDifficultyDictionary.ContainsKey(data.DifficultyStep) == true )
			{
				ExceptionLog.LogString( "[StrSheet_IndunDifficulty] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("difficultyStep has duplicated key:" , data.DifficultyStep , System.Environment.NewLine , System.Environment.NewLine)) ;
			}
			// primary key 
			mStrSheet_IndunDifficultyDictionary.AddVal<E_INDUN_DIFFICULTY , StrSheet_IndunDifficulty>( data.DifficultyStep , data ) ;
			//------------------------------------------------------------
			
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e); // 파싱 실패.!!
			return ;
		}
	}
	
		public StrSheet_IndunDifficulty GetStrSheet_IndunDifficulty(E_INDUN_DIFFICULTY difficultyStep)
		{
			StrSheet_IndunDifficulty data = null ;
			mStrSheet_IndunDifficultyDictionary.TryGetValue(difficultyStep, out data) ;
			return data ;
		}	
		
		public StrSheet_IndunDifficulty GetStrSheet_IndunDifficultyOrNotNull(E_INDUN_DIFFICULTY difficultyStep)
		{
			return GetStrSheet_IndunDifficulty(difficultyStep) ?? new StrSheet_IndunDifficulty() ;
		}
		
		public Dictionary< E_INDUN_DIFFICULTY , StrSheet_IndunDifficulty > GetStrSheet_IndunDifficultyDictionary()
		{
			return mStrSheet_IndunDifficultyDictionary ;
		}
//--------------------------------StrSheet_IndunDifficulty END------------------		
	//--------------------------------InstanceDungeon----------------------
	public void ParseInstanceDungeon(XmlNode node)
	{
		if( node == null || node.Name != "InstanceDungeon" ) return ; // 잘못된 입력자료.!!
		
		try
		{
			string checkValidString = GetNodeFieldValue( node , "inDunId" , string.Empty ) ;
			if( "inDunId".Length > 0 && checkValidString.Length < 1 )
				return ; // 형식은 유요하나 데이터입력이 되지 않은 XML ROW DATA !!
				

			InstanceDungeon data = new InstanceDungeon() ;
			
				// inDunId is known to be non-blank here, but whatever ToInt32 makes of non-numeric
				// text becomes the key.
				data.InDunId = GetNodeFieldValue( node , "inDunId" , string.Empty).ToInt32(0) ;
				data.InDunName = GetNodeFieldValue( node , "inDunName" , string.Empty) ;
				// Same rule as the other enum columns: unknown text is logged, and the field keeps
				// the value the new object holds.
				switch( GetNodeFieldValue( node , "difficultyStep" , string.Empty).ToUpper() )
				{
				case "E_DIFFICULTY_STEP1":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP1 ;	break;
				case "E_DIFFICULTY_STEP2":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP2 ;	break;
				case "E_DIFFICULTY_STEP3":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_STEP3 ;	break;
				case "E_DIFFICULTY_BOSS_NORMAL":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_BOSS_NORMAL ;	break;
				case "E_DIFFICULTY_BOSS_HARD":	data.DifficultyStep = E_INDUN_DIFFICULTY.E_DIFFICULTY_BOSS_HARD ;	break;
				default:
					if( GetNodeFieldValue( node , "difficultyStep" , string.Empty).Length > 0 )
						ExceptionLog.LogString( "InstanceDungeon invalid colType: E_INDUN_DIFFICULTY : " + GetNodeFieldValue( node , "difficultyStep" , string.Empty) + System.Environment.NewLine ) ;
					break ;
				}
				data.EnforceHeroLevel = GetNodeFieldValue( node , "enforceHeroLevel" , string.Empty).ToInt32(20) ;
				data.ValidSeconds = GetNodeFieldValue( node , "validSeconds" , string.Empty).ToInt32(3600) ;
				data.RepeatCount = GetNodeFieldValue( node , "repeatCount" , string.Empty).ToInt32(1) ;
				data.WinForReward = GetNodeFieldValue( node , "winForReward" , string.Empty).ToInt32(1) ;
				data.MapPrefabList = GetStringListNodeFieldValue( node , "mapPrefabList" ) ;
				switch( GetNodeFieldValue( node , "bgmType" , string.Empty).ToUpper() )
				{
				case "NONE":	data.BgmType = E_BGM_TYPE.NONE ;	break;
				case "NOT_CHANGE_BGM":	data.BgmType = E_BGM_TYPE.NOT_CHANGE_BGM ;	break;
				case "BATTLE_DARK_BGM":	data.BgmType = E_BGM_TYPE.BATTLE_DARK_BGM ;	break;
				case "BATTLE_LIGHT_BGM":	data.BgmType = E_BGM_TYPE.BATTLE_LIGHT_BGM ;	break;
				case "WORLD_BOSS_BGM":	data.BgmType = E_BGM_TYPE.WORLD_BOSS_BGM ;	break;
				case "INTRO_BGM":	data.BgmType = E_BGM_TYPE.INTRO_BGM ;	break;
				case "LOBBY_BGM":	data.BgmType = E_BGM_TYPE.LOBBY_BGM ;	break;
				case "BATTLE_WIN_BGM":	data.BgmType = E_BGM_TYPE.BATTLE_WIN_BGM ;	break;
				case "BATTLE_LOSE_BGM":	data.BgmType = E_BGM_TYPE.BATTLE_LOSE_BGM ;	break;
				case "BATTLE_RESULT_BGM":	data.BgmType = E_BGM_TYPE.BATTLE_RESULT_BGM ;	break;
				case "HERO_SUMMON_BGM":	data.BgmType = E_BGM_TYPE.HERO_SUMMON_BGM ;	break;
				case "TOWER_BATTLE_BGM":	data.BgmType = E_BGM_TYPE.TOWER_BATTLE_BGM ;	break;
				case "PVP_BATTLE_BGM":	data.BgmType = E_BGM_TYPE.PVP_BATTLE_BGM ;	break;
				case "GOLD_DUNGEON_BGM":	data.BgmType = E_BGM_TYPE.GOLD_DUNGEON_BGM ;	break;
				default:
					if( GetNodeFieldValue( node , "bgmType" , string.Empty).Length > 0 )
						ExceptionLog.LogString( "InstanceDungeon invalid colType: E_BGM_TYPE : " + GetNodeFieldValue( node , "bgmType" , string.Empty) + System.Environment.NewLine ) ;
					break ;
				}
				data.Stage1Enemy = GetNodeFieldValue( node , "stage1Enemy" , string.Empty) ;
				data.Stage2Enemy = GetNodeFieldValue( node , "stage2Enemy" , string.Empty) ;
				data.Stage3Enemy = GetNodeFieldValue( node , "stage3Enemy" , string.Empty) ;
				// Each Min and Max is read on its own; nothing here checks that Min does not
				// exceed Max.
				data.HeroExpMin = GetNodeFieldValue( node , "heroExpMin" , string.Empty).ToInt32(0) ;
				data.HeroExpMax = GetNodeFieldValue( node , "heroExpMax" , string.Empty).ToInt32(0) ;
				data.UserExpMin = GetNodeFieldValue( node , "userExpMin" , string.Empty).ToInt32(0) ;
				data.UserExpMax = GetNodeFieldValue( node , "userExpMax" , string.Empty).ToInt32(0) ;
				data.MoneyMin = GetNodeFieldValue( node , "moneyMin" , string.Empty).ToInt32(0) ;
				data.MoneyMax = GetNodeFieldValue( node , "moneyMax" , string.Empty).ToInt32(0) ;
				data.DropBoxId1 = GetNodeFieldValue( node , "dropBoxId1" , string.Empty).ToInt32(0) ;
				data.DropBoxId2 = GetNodeFieldValue( node , "dropBoxId2" , string.Empty).ToInt32(0) ;
				data.DropBoxId3 = GetNodeFieldValue( node , "dropBoxId3" , string.Empty).ToInt32(0) ;
				data.DropBoxId4 = GetNodeFieldValue( node , "dropBoxId4" , string.Empty).ToInt32(0) ;
				data.DropBoxId5 = GetNodeFieldValue( node , "dropBoxId5" , string.Empty).ToInt32(0) ;
			//------------------------------------------------------------
			
			if( mInstanceDungeonDictionary.ContainsKey(data.InDunId) == true )
			{
				ExceptionLog.LogString( "[InstanceDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("inDunId has duplicated key:" , data.InDunId , System.Environment.NewLine , System.Environment.NewLine)) ;
			}
			// primary key 
			mInstanceDungeonDictionary.AddVal<int , InstanceDungeon>( data.InDunId , data ) ;
			//------------------------------------------------------------
			
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e); // 파싱 실패.!!
			return ;
		}
	}
	
		public InstanceDungeon GetInstanceDungeon(int inDunId)
		{
			InstanceDungeon data = null ;
			mInstanceDungeonDictionary.TryGetValue(inDunId, out data) ;
			return data ;
		}	
		
		public InstanceDungeon GetInstanceDungeonOrNotNull(int inDunId)
		{
			return GetInstanceDungeon(inDunId) ?? new InstanceDungeon() ;
		}
		
		public Dictionary< int , InstanceDungeon > GetInstanceDungeonDictionary()
		{
			return mInstanceDungeonDictionary ;
		}
//--------------------------------InstanceDungeon END------------------		
	//--------------------------------StrSheet_InstanceDungeon----------------------
	public void ParseStrSheet_InstanceDungeon(XmlNode node)
	{
		if( node == null || node.Name != "StrSheet_InstanceDungeon" ) return ; // 잘못된 입력자료.!!
		
		try
		{
			string checkValidString = GetNodeFieldValue( node , "inDunId" , string.Empty ) ;
			if( "inDunId".Length > 0 && checkValidString.Length < 1 )
				return ; // 형식은 유요하나 데이터입력이 되지 않은 XML ROW DATA !!
				

			StrSheet_InstanceDungeon data = new StrSheet_InstanceDungeon() ;
			
				data.InDunId = GetNodeFieldValue( node , "inDunId" , string.Empty).ToInt32(0) ;
				data.InDunName = GetNodeFieldValue( node , "inDunName" , string.Empty) ;
			// InstanceDungeon must be parsed before this sheet. Only InDunName is copied onto the
			// base row, and an id with no base row drops the whole string row.
			if( mInstanceDungeonDictionary.ContainsKey( data.InDunId ) == false )
			{
				ExceptionLog.LogString( "[StrSheet_InstanceDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("inDunId has invalid key:" , data.InDunId , System.Environment.NewLine , System.Environment.NewLine)) ;
				return ;
			}
			// A second string row with the same id overwrites the name again, then is logged as a
			// duplicate below.
			mInstanceDungeonDictionary[data.InDunId].InDunName = data.InDunName ;
			//------------------------------------------------------------
			
			if( mStrSheet_InstanceDungeonDictionary.ContainsKey(data.InDunId) == true )
			{
				ExceptionLog.LogString( "[StrSheet_InstanceDungeon] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("inDunId has duplicated key:" , data.InDunId , System.Environment.NewLine , System.Environment.NewLine)) ;
			}
			// primary key 
			mStrSheet_InstanceDungeonDictionary.AddVal<int , StrSheet_InstanceDungeon>( data.InDunId , data ) ;
			//------------------------------------------------------------
			
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e); // 파싱 실패.!!
			return ;
		}
	}
	
		public StrSheet_InstanceDungeon GetStrSheet_InstanceDungeon(int inDunId)
		{
			StrSheet_InstanceDungeon data = null ;
			mStrSheet_InstanceDungeonDictionary.TryGetValue(inDunId, out data) ;
			return data ;
		}	
		
		public StrSheet_InstanceDungeon GetStrSheet_InstanceDungeonOrNotNull(int inDunId)
		{
			return GetStrSheet_InstanceDungeon(inDunId) ?? new StrSheet_InstanceDungeon() ;
		}
		
		public Dictionary< int , StrSheet_InstanceDungeon > GetStrSheet_InstanceDungeonDictionary()
		{
			return mStrSheet_InstanceDungeonDictionary ;
		}
//--------------------------------StrSheet_InstanceDungeon END------------------		
	//--------------------------------LeaderBuff----------------------
	public void ParseLeaderBuff(XmlNode node)
	{
		if( node == null || node.Name != "LeaderBuff" ) return ; // 잘못된 입력자료.!!
		
		try
		{
			string checkValidString = GetNodeFieldValue( node , "leaderBuffId" , string.Empty ) ;
			if( "leaderBuffId".Length > 0 && checkValidString.Length < 1 )
				return ; // 형식은 유요하나 데이터입력이 되지 않은 XML ROW DATA !!
				

			LeaderBuff data = new LeaderBuff() ;
			
				data.LeaderBuffId = GetNodeFieldValue( node , "leaderBuffId" , string.Empty).ToInt32(0) ;
				data.LeaderBuffName = GetNodeFieldValue( node , "leaderBuffName" , string.Empty) ;
				// HC_UNDEFINED is a named value, 0, so a sheet can choose it explicitly; a blank
				// column is not logged.
				switch( GetNodeFieldValue( node , "effectTargetClass" , string.Empty).ToUpper() )
				{
				case "HC_UNDEFINED":	data.EffectTargetClass = E_HERO_CLASS.HC_UNDEFINED ;	break;
				case "HC_DEFENDER":	data.EffectTargetClass = E_HERO_CLASS.HC_DEFENDER ;	break;
				case "HC_FIGHTER":	data.EffectTargetClass = E_HERO_CLASS.HC_FIGHTER ;	break;
				case "HC_ASSASIN":	data.EffectTargetClass = E_HERO_CLASS.HC_ASSASIN ;	break;
				case "HC_HEALER":	data.EffectTargetClass = E_HERO_CLASS.HC_HEALER ;	break;
				case "HC_SUPPORTER":	data.EffectTargetClass = E_HERO_CLASS.HC_SUPPORTER ;	break;
				default:
					if( GetNodeFieldValue( node , "effectTargetClass" , string.Empty).Length > 0 )
						ExceptionLog.LogString( "LeaderBuff invalid colType: E_HERO_CLASS : " + GetNodeFieldValue( node , "effectTargetClass" , string.Empty) + System.Environment.NewLine ) ;
					break ;
				}
				// E_LEADERBUFF_EFFECT starts at 1, so a row whose effect was unknown or blank
				// holds no named effect unless the new object sets one.
				switch( GetNodeFieldValue( node , "effect" , string.Empty).ToUpper() )
				{
				case "INC_HP_PERCENT":	data.Effect = E_LEADERBUFF_EFFECT.INC_HP_PERCENT ;	break;
				case "INC_ATTACK_PERCENT":	data.Effect = E_LEADERBUFF_EFFECT.INC_ATTACK_PERCENT ;	break;
				case "INC_DEFENCE_PERCENT":	data.Effect = E_LEADERBUFF_EFFECT.INC_DEFENCE_PERCENT ;	break;
				default:
					if( GetNodeFieldValue( node , "effect" , string.Empty).Length > 0 )
						ExceptionLog.LogString( "LeaderBuff invalid colType: E_LEADERBUFF_EFFECT : " + GetNodeFieldValue( node , "effect" , string.Empty) + System.Environment.NewLine ) ;
					break ;
				}
				data.EffectValue1 = GetNodeFieldValue( node , "effectValue1" , string.Empty).ToInt32(0) ;
				data.EffectValue2 = GetNodeFieldValue( node , "effectValue2" , string.Empty).ToInt32(0) ;
			//------------------------------------------------------------
			
			if( mLeaderBuffDictionary.ContainsKey(data.LeaderBuffId) == true )
			{
				ExceptionLog.LogString( "[LeaderBuff] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("leaderBuffId has duplicated key:" , data.LeaderBuffId , System.Environment.NewLine , System.Environment.NewLine)) ;
			}
			// primary key 
			mLeaderBuffDictionary.AddVal<int , LeaderBuff>( data.LeaderBuffId , data ) ;
			//------------------------------------------------------------
			
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e); // 파싱 실패.!!
			return ;
		}
	}
	
		public LeaderBuff GetLeaderBuff(int leaderBuffId)
		{
			LeaderBuff data = null ;
			mLeaderBuffDictionary.TryGetValue(leaderBuffId, out data) ;
			return data ;
		}	
		
		public LeaderBuff GetLeaderBuffOrNotNull(int leaderBuffId)
		{
			return GetLeaderBuff(leaderBuffId) ?? new LeaderBuff() ;
		}
		
		public Dictionary< int , LeaderBuff > GetLeaderBuffDictionary()
		{
			return mLeaderBuffDictionary ;
		}
//--------------------------------LeaderBuff END------------------		
	//--------------------------------StrSheet_LeaderBuff----------------------
	public void ParseStrSheet_LeaderBuff(XmlNode node)
	{
		if( node == null || node.Name != "StrSheet_LeaderBuff" ) return ; // 잘못된 입력자료.!!
		
		try
		{
			string checkValidString = GetNodeFieldValue( node , "leaderBuffId" , string.Empty ) ;
			if( "leaderBuffId".Length > 0 && checkValidString.Length < 1 )
				return ; // 형식은 유요하나 데이터입력이 되지 않은 XML ROW DATA !!
				

			StrSheet_LeaderBuff data = new StrSheet_LeaderBuff() ;
			
				data.LeaderBuffId = GetNodeFieldValue( node , "leaderBuffId" , string.Empty).ToInt32(0) ;
				data.LeaderBuffName = GetNodeFieldValue( node , "leaderBuffName" , string.Empty) ;
			// LeaderBuff must be parsed first. Only LeaderBuffName is copied onto the base row,
			// and an unknown id drops the whole string row.
			if( mLeaderBuffDictionary.ContainsKey( data.LeaderBuffId ) == false )
			{
				ExceptionLog.LogString( "[StrSheet_LeaderBuff] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("leaderBuffId has invalid key:" , data.LeaderBuffId , System.Environment.NewLine , System.Environment.NewLine)) ;
				return ;
			}
			mLeaderBuffDictionary[data.LeaderBuffId].LeaderBuffName = data.LeaderBuffName ;
			//------------------------------------------------------------
			
			if( mStrSheet_LeaderBuffDictionary.ContainsKey(data.LeaderBuffId) == true )
			{
				ExceptionLog.LogString( "[StrSheet_LeaderBuff] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine ) ;
				ExceptionLog.LogString(string.Concat("leaderBuffId has duplicated key:" , data.LeaderBuffId , System.Environment.NewLine , System.Environment.NewLine)) ;
			}
			// primary key 
			mStrSheet_LeaderBuffDictionary.AddVal<int , StrSheet_LeaderBuff>( data.LeaderBuffId , data ) ;
			//------------------------------------------------------------
			
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e); // 파싱 실패.!!
			return ;
		}
	}
	
		public StrSheet_LeaderBuff GetStrSheet_LeaderBuff(int leaderBuffId)
		{
			StrSheet_LeaderBuff data = null ;
			mStrSheet_LeaderBuffDictionary.TryGetValue(leaderBuffId, out data) ;
			return data ;
		}	
		
		public StrSheet_LeaderBuff GetStrSheet_LeaderBuffOrNotNull(int leaderBuffId)
		{
			return GetStrSheet_LeaderBuff(leaderBuffId) ?? new StrSheet_LeaderBuff() ;
		}
		
		public Dictionary< int , StrSheet_LeaderBuff > GetStrSheet_LeaderBuffDictionary()
		{
			return mStrSheet_LeaderBuffDictionary ;
		}
//--------------------------------StrSheet_LeaderBuff END------------------		
	//--------------------------------RenewalShopData----------------------
	public void ParseRenewalShopData(XmlNode node)
	{
		if( node == null || node.Name != "RenewalShopData" ) return ; // 잘못된 입력자료.!!
		
		try
		{
			string checkValidString = GetNodeFieldValue( node , "renewalShopId" , string.Empty ) ;
			if( "renewalShopId".Length > 0 && checkValidString.Length < 1 )
				return ; // 형식은 유요하나 데이터입력이 되지 않은 XML ROW DATA !!
				

			RenewalShopData data = new RenewalShopData() ;
			
				data.RenewalShopId = GetNodeFieldValue( node , "renewalShopId" , string.Empty).ToInt32(0) ;
				data.ProbLac = GetNodeFieldValue( node , "probLac" , string.Empty).ToInt32(0) ;
				data.PickShopId = GetNodeFieldValue( node , "pickShopId" , string.Empty).ToInt32(0) ;
				data.OnlyPickWeekend = GetNodeFieldValue( node , "onlyPickWeekend" , string.Empty).ToBool(false) ;
			//------------------------------------------------------------
			
			// primary key 
			mRenewalShopDataDictionary.AddList< int , RenewalShopData>( data.RenewalShopId , data ) ;
			//------------------------------------------------------------
			
		}
		catch(Exception e)
		{
			ExceptionLog.Log(e); // 파싱 실패.!!
			return ;
		}
	}
	
		/// <summary>
		/// Never returns null. A missing id yields a new empty list that is not stored; a found id
		/// returns the stored list itself, so changing it changes the sheet data.
		/// </summary>
		public List<RenewalShopData> GetRenewalShopData(int renewalShopId)
		{
			List<RenewalShopData> ret = null ;
			if( mRenewalShopDataDictionary.TryGetValue(renewalShopId, out ret) == true )
			{
				return ret ;
			}
			return new List<RenewalShopData>() ;
		}	
		
		/// <summary>
		/// The live dictionary of lists, not a copy.
		/// </summary>
		public Dictionary< int , List< RenewalShopData > > GetRenewalShopDataDictionary()
		{
			return mRenewalShopDataDictionary ;
		}
//--------------------------------RenewalShopData END------------------		
}
