/*
 * Loads rows of several game data sheets from XML nodes into keyed dictionaries held by the
 * DataSheet singleton, and lets other code read them back by key. Each Parse method takes one node
 * and checks its element name. It drops rows whose key field is empty, converts fields to strings,
 * integers or enum values, and passes the filled object to the sheet's dictionary through AddVal.
 * Duplicates are logged and exceptions are logged instead of thrown. The Get methods read those
 * same dictionary fields, so a lookup finds only rows a Parse method has already added. Each sheet
 * has a lookup that may return null and one that returns a fresh empty object; most sheets also
 * expose the whole dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{

		#region ParseData
	//################################################################################
		//해당 enum을 키로 하는 Dictionary에 추가함
		public void ParseEnchantItemSuccessFail(XmlNode node)
		{
			// Returns with nothing logged for a null node or one with another element name, so a
			// caller can hand over any node and only EnchantItemSuccessFail rows are handled.
			if (node == null || node.Name != "EnchantItemSuccessFail")
                return;

			// Everything after the name guard is inside this try, so an exception from reading a
			// field, converting it or storing the row is logged by the catch below and does not
			// leave the method.
			try { 
				string enchantItemStarGradeStr = GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty);
				// A row whose enchantItemStarGrade text is empty is dropped with no log entry. The
				// literal's length is a constant above zero, so only the field value decides the
				// return.
				if ("enchantItemStarGrade".Length > 0 && enchantItemStarGradeStr.Length<1 ) return; //key가 데이터 일때만 처리함

				EnchantItemSuccessFail data = new EnchantItemSuccessFail();
				// The field is read again and upper-cased before matching, so "star_grade_3" in
				// the sheet selects STAR_GRADE_3 just as "STAR_GRADE_3" does.
				switch (GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty).ToUpper())
				{
				case "STAR_GRADE_1" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_1; 
		          	break;
				case "STAR_GRADE_2" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_2; 
		          	break;
				case "STAR_GRADE_3" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_3; 
		          	break;
				case "STAR_GRADE_4" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_4; 
		          	break;
				case "STAR_GRADE_5" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_5; 
		          	break;
				case "STAR_GRADE_6" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_6; 
		          	break;
				default:
					// Reached with text that matches no case, such as "STAR_GRADE_7". It is
					// logged, but EnchantItemStarGrade keeps the value the new object started
					// with, and the row is still stored under that value below. The text is never
					// empty here because of the early return above, so this branch always logs.
					if(GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty).Length > 0 ){
                        ExceptionLog.LogString("EnchantItemSuccessFail invalid colType: E_STARGRADE : " + GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty) + System.Environment.NewLine);
					}
					break;
				} // end switch

		    // Each of the six per-grade columns goes through ExtensionHelper.ToInt32 with 0 as the
		    // second argument; the other sheets pass different second arguments for some fields.
		    data.StarGrade1_success = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "starGrade1_success", string.Empty), 0);
		data.StarGrade2_success = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "starGrade2_success", string.Empty), 0);
		data.StarGrade3_success = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "starGrade3_success", string.Empty), 0);
		data.StarGrade4_success = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "starGrade4_success", string.Empty), 0);
		data.StarGrade5_success = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "starGrade5_success", string.Empty), 0);
		data.StarGrade6_success = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "starGrade6_success", string.Empty), 0);
		
				// A duplicate key is only reported. The row still goes to AddVal next, so what
				// becomes of the earlier entry is decided by AddVal, not here.
				if (mEnchantItemSuccessFailDictionary.ContainsKey(data.EnchantItemStarGrade))
				{
                    ExceptionLog.LogString("[EnchantItemSuccessFail] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("enchantItemStarGrade has duplicated key:" + data.EnchantItemStarGrade + System.Environment.NewLine + System.Environment.NewLine);
				}

				mEnchantItemSuccessFailDictionary.AddVal(data.EnchantItemStarGrade, data, null);
			}
	        catch (System.Exception e)
	        { 
                // The exception is logged and the method returns normally. A row that fails part
                // way is not added, because AddVal is the last step of the try.
                ExceptionLog.Log(e);
	        }
		}
		//해당 enum을 키로 하는 Dictionary에 추가함
		public void ParseEnchantItemCostGameMoney(XmlNode node)
		{
			// Same steps as ParseEnchantItemSuccessFail: name guard, silent skip of an empty key,
			// upper-cased grade match with a log for unknown text, integer columns, duplicate log,
			// AddVal.
			if (node == null || node.Name != "EnchantItemCostGameMoney")
                return;

			try { 
				string enchantItemStarGradeStr = GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty);
				if ("enchantItemStarGrade".Length > 0 && enchantItemStarGradeStr.Length<1 ) return; //key가 데이터 일때만 처리함

				EnchantItemCostGameMoney data = new EnchantItemCostGameMoney();
				switch (GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty).ToUpper())
				{
				case "STAR_GRADE_1" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_1; 
		          	break;
				case "STAR_GRADE_2" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_2; 
		          	break;
				case "STAR_GRADE_3" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_3; 
		          	break;
				case "STAR_GRADE_4" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_4; 
		          	break;
				case "STAR_GRADE_5" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_5; 
		          	break;
				case "STAR_GRADE_6" : 
		          	data.EnchantItemStarGrade = E_STARGRADE.STAR_GRADE_6; 
		          	break;
				default:
					if(GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty).Length > 0 ){
                        // Unknown grade text is logged, but the row is still stored below under
                        // the object's starting EnchantItemStarGrade value.
                        ExceptionLog.LogString("EnchantItemCostGameMoney invalid colType: E_STARGRADE : " + GetNodeFieldValue(node, "enchantItemStarGrade", string.Empty) + System.Environment.NewLine);
					}
					break;
				} // end switch

		    // Ten cost columns, enchantTo1MoneyCost through enchantTo10MoneyCost, are each
		    // converted with 0 as the ToInt32 second argument, where the success sheet has six
		    // columns.
		    data.EnchantTo1MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo1MoneyCost", string.Empty), 0);
		data.EnchantTo2MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo2MoneyCost", string.Empty), 0);
		data.EnchantTo3MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo3MoneyCost", string.Empty), 0);
		data.EnchantTo4MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo4MoneyCost", string.Empty), 0);
		data.EnchantTo5MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo5MoneyCost", string.Empty), 0);
		data.EnchantTo6MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo6MoneyCost", string.Empty), 0);
		data.EnchantTo7MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo7MoneyCost", string.Empty), 0);
		data.EnchantTo8MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo8MoneyCost", string.Empty), 0);
		data.EnchantTo9MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo9MoneyCost", string.Empty), 0);
		data.EnchantTo10MoneyCost = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "enchantTo10MoneyCost", string.Empty), 0);
		
				// Reports a second row for the same grade but does not stop it from reaching
				// AddVal.
				if (mEnchantItemCostGameMoneyDictionary.ContainsKey(data.EnchantItemStarGrade))
				{
                    ExceptionLog.LogString("[EnchantItemCostGameMoney] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("enchantItemStarGrade has duplicated key:" + data.EnchantItemStarGrade + System.Environment.NewLine + System.Environment.NewLine);
				}

				mEnchantItemCostGameMoneyDictionary.AddVal(data.EnchantItemStarGrade, data, null);
			}
	        catch (System.Exception e)
	        { 
                ExceptionLog.Log(e);
	        }
		}
		//해당 key를 키로 하는 Dictionary에 추가함
		public void ParseStrSheet_DisplayString(XmlNode node)
		{
			// Only StrSheet_DisplayString nodes pass; the key of this sheet is the messageId text
			// itself rather than an enum or number.
			if (node == null || node.Name != "StrSheet_DisplayString")
                return;

			try { 
				string messageIdStr = GetNodeFieldValue(node, "messageId", string.Empty);
				// Only empty text is rejected. Whitespace or any other text is kept as the key
				// exactly as read, with no trimming or upper-casing, unlike the enum sheets above.
				if ("messageId".Length > 0 && messageIdStr.Length<1 ) return; //key가 데이터 일때만 처리함

				StrSheet_DisplayString data = new StrSheet_DisplayString();
				
		// MessageId is read from the node again rather than reusing messageIdStr, so it is this
		// value that becomes the dictionary key below.
		data.MessageId = GetNodeFieldValue(node, "messageId", string.Empty);
		data.MessageStr = GetNodeFieldValue(node, "messageStr", string.Empty);
		data.Help = GetNodeFieldValue(node, "help", string.Empty);
		
				// Two rows whose messageId differs only in letter case are not duplicates to this
				// check, since the text is not normalized before lookup.
				if (mStrSheet_DisplayStringDictionary.ContainsKey(data.MessageId))
				{
                    ExceptionLog.LogString("[StrSheet_DisplayString] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("messageId has duplicated key:" + data.MessageId + System.Environment.NewLine + System.Environment.NewLine);
				}

				mStrSheet_DisplayStringDictionary.AddVal(data.MessageId, data, null);
			}
	        catch (System.Exception e)
	        { 
                // A failing row is logged and skipped; any later row is unaffected by this one.
                ExceptionLog.Log(e);
	        }
		}
		//Int 로 된 key 값을 키로 하는 Dictionary에 추가함
		public void ParseStrSheet_LoadingTipString(XmlNode node)
		{
			if (node == null || node.Name != "StrSheet_LoadingTipString")
                return;

			try { 
				string tipIdStr = GetNodeFieldValue(node, "tipId", string.Empty);
				// Only emptiness is checked here. Numeric conversion happens below, so text such
				// as "abc" passes this test.
				if ("tipId".Length > 0 && tipIdStr.Length<1) return; //key가 데이터 일때만 처리함

				StrSheet_LoadingTipString data = new StrSheet_LoadingTipString();
				
		// With "12" the key becomes 12. Text that does not convert is left to
		// ExtensionHelper.ToInt32 with 0 as the second argument, and the result of that call is
		// the key used for the duplicate check and AddVal.
		data.TipId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "tipId", string.Empty), 0);
		data.TipStr = GetNodeFieldValue(node, "tipStr", string.Empty);
		
				// The check uses the converted integer, so two rows whose texts convert to the
				// same number, such as "7" and "07" if both convert to 7, are reported here.
				if (mStrSheet_LoadingTipStringDictionary.ContainsKey(data.TipId))
				{
                    ExceptionLog.LogString("[StrSheet_LoadingTipString] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("tipId has duplicated key:" + data.TipId + System.Environment.NewLine + System.Environment.NewLine);
				}

				mStrSheet_LoadingTipStringDictionary.AddVal(data.TipId, data, null);
			}
	        catch (System.Exception e)
	        { 
                ExceptionLog.Log(e);
	        }
		}
		//Int 로 된 key 값을 키로 하는 Dictionary에 추가함
		public void ParseStrSheet_StartupLoadingString(XmlNode node)
		{
			if (node == null || node.Name != "StrSheet_StartupLoadingString")
                return;

			try { 
				string stringIdStr = GetNodeFieldValue(node, "stringId", string.Empty);
				// Same integer-key handling as ParseStrSheet_LoadingTipString: empty text is
				// dropped silently, and any other text continues to the conversion below.
				if ("stringId".Length > 0 && stringIdStr.Length<1) return; //key가 데이터 일때만 처리함

				StrSheet_StartupLoadingString data = new StrSheet_StartupLoadingString();
				
		// The key is the ToInt32 result with 0 as the second argument; Str is stored as read, with
		// an empty string as its default.
		data.StringId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "stringId", string.Empty), 0);
		data.Str = GetNodeFieldValue(node, "str", string.Empty);
		
				// Reports a repeated stringId and still lets the row through to AddVal.
				if (mStrSheet_StartupLoadingStringDictionary.ContainsKey(data.StringId))
				{
                    ExceptionLog.LogString("[StrSheet_StartupLoadingString] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("stringId has duplicated key:" + data.StringId + System.Environment.NewLine + System.Environment.NewLine);
				}

				mStrSheet_StartupLoadingStringDictionary.AddVal(data.StringId, data, null);
			}
	        catch (System.Exception e)
	        { 
                ExceptionLog.Log(e);
	        }
		}
		//해당 key를 키로 하는 Dictionary에 추가함
		public void ParseSkillSoundData(XmlNode node)
		{
			if (node == null || node.Name != "SkillSoundData")
                return;

			try { 
				string effectPrefabNameStr = GetNodeFieldValue(node, "effectPrefabName", string.Empty);
				// effectPrefabName is both the key and a stored field; an empty name drops the row
				// silently.
				if ("effectPrefabName".Length > 0 && effectPrefabNameStr.Length<1 ) return; //key가 데이터 일때만 처리함

				SkillSoundData data = new SkillSoundData();
				
		data.EffectPrefabName = GetNodeFieldValue(node, "effectPrefabName", string.Empty);
		data.CastingSound = GetNodeFieldValue(node, "castingSound", string.Empty);
		// Both volume fields pass 50 as the ToInt32 second argument, where the integer fields of
		// the enchant sheets pass 0.
		data.CastingSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "castingSoundVolume", string.Empty), 50);
		data.HitSound = GetNodeFieldValue(node, "hitSound", string.Empty);
		data.HitSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hitSoundVolume", string.Empty), 50);
		
				// Keys are compared as the raw text read from the node, so the duplicate check is
				// as strict as the dictionary's key comparison.
				if (mSkillSoundDataDictionary.ContainsKey(data.EffectPrefabName))
				{
                    ExceptionLog.LogString("[SkillSoundData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("effectPrefabName has duplicated key:" + data.EffectPrefabName + System.Environment.NewLine + System.Environment.NewLine);
				}

				mSkillSoundDataDictionary.AddVal(data.EffectPrefabName, data, null);
			}
	        catch (System.Exception e)
	        { 
                ExceptionLog.Log(e);
	        }
		}
		//해당 enum을 키로 하는 Dictionary에 추가함
		public void ParseCharacterVoice(XmlNode node)
		{
			if (node == null || node.Name != "CharacterVoice")
                return;

			try { 
				string voiceTypeStr = GetNodeFieldValue(node, "voiceType", string.Empty);
				// An empty voiceType drops the row before any of the roughly fifty sound columns
				// are read.
				if ("voiceType".Length > 0 && voiceTypeStr.Length<1 ) return; //key가 데이터 일때만 처리함

				CharacterVoice data = new CharacterVoice();
				// Upper-cased text is matched against 27 names. A new E_CHARACTER_VOICE member
				// needs its own case here, or rows using it fall to the default branch and are
				// logged as invalid.
				switch (GetNodeFieldValue(node, "voiceType", string.Empty).ToUpper())
				{
				case "NONE_VOICE" : 
		          	data.VoiceType = E_CHARACTER_VOICE.NONE_VOICE; 
		          	break;
				case "CAT" : 
		          	data.VoiceType = E_CHARACTER_VOICE.CAT; 
		          	break;
				case "COOL_MAN" : 
		          	data.VoiceType = E_CHARACTER_VOICE.COOL_MAN; 
		          	break;
				case "CUTE_MONSTER" : 
		          	data.VoiceType = E_CHARACTER_VOICE.CUTE_MONSTER; 
		          	break;
				case "DARK_MAN" : 
		          	data.VoiceType = E_CHARACTER_VOICE.DARK_MAN; 
		          	break;
				case "DEVIL_BOY" : 
		          	data.VoiceType = E_CHARACTER_VOICE.DEVIL_BOY; 
		          	break;
				case "DOG" : 
		          	data.VoiceType = E_CHARACTER_VOICE.DOG; 
		          	break;
				case "DRAGON" : 
		          	data.VoiceType = E_CHARACTER_VOICE.DRAGON; 
		          	break;
				case "ELIN" : 
		          	data.VoiceType = E_CHARACTER_VOICE.ELIN; 
		          	break;
				case "EVIL_MONSTER" : 
		          	data.VoiceType = E_CHARACTER_VOICE.EVIL_MONSTER; 
		          	break;
				case "FAT_WOMAN" : 
		          	data.VoiceType = E_CHARACTER_VOICE.FAT_WOMAN; 
		          	break;
				case "HOOKA" : 
		          	data.VoiceType = E_CHARACTER_VOICE.HOOKA; 
		          	break;
				case "MACHO" : 
		          	data.VoiceType = E_CHARACTER_VOICE.MACHO; 
		          	break;
				case "NORMAL_BOY" : 
		          	data.VoiceType = E_CHARACTER_VOICE.NORMAL_BOY; 
		          	break;
				case "PLANTS" : 
		          	data.VoiceType = E_CHARACTER_VOICE.PLANTS; 
		          	break;
				case "QUIET_BOY" : 
		          	data.VoiceType = E_CHARACTER_VOICE.QUIET_BOY; 
		          	break;
				case "QUIET_GIRL" : 
		          	data.VoiceType = E_CHARACTER_VOICE.QUIET_GIRL; 
		          	break;
				case "GOLEM" : 
		          	data.VoiceType = E_CHARACTER_VOICE.GOLEM; 
		          	break;
				case "SEXY_WOMAN" : 
		          	data.VoiceType = E_CHARACTER_VOICE.SEXY_WOMAN; 
		          	break;
				case "YOUNG_GIRL" : 
		          	data.VoiceType = E_CHARACTER_VOICE.YOUNG_GIRL; 
		          	break;
				case "POPORI" : 
		          	data.VoiceType = E_CHARACTER_VOICE.POPORI; 
		          	break;
				case "STRONG_MAN" : 
		          	data.VoiceType = E_CHARACTER_VOICE.STRONG_MAN; 
		          	break;
				case "BIRD" : 
		          	data.VoiceType = E_CHARACTER_VOICE.BIRD; 
		          	break;
				case "FISH" : 
		          	data.VoiceType = E_CHARACTER_VOICE.FISH; 
		          	break;
				case "MOTH" : 
		          	data.VoiceType = E_CHARACTER_VOICE.MOTH; 
		          	break;
				case "SCORPION" : 
		          	data.VoiceType = E_CHARACTER_VOICE.SCORPION; 
		          	break;
				case "WORLDBOSS_0910" : 
		          	data.VoiceType = E_CHARACTER_VOICE.WORLDBOSS_0910; 
		          	break;
				default:
					// Text that is present but unmatched is logged; the row still continues to be
					// filled and stored under VoiceType's starting value.
					if(GetNodeFieldValue(node, "voiceType", string.Empty).Length > 0 ){
                        ExceptionLog.LogString("CharacterVoice invalid colType: E_CHARACTER_VOICE : " + GetNodeFieldValue(node, "voiceType", string.Empty) + System.Environment.NewLine);
					}
					break;
				} // end switch

		    // Eight sound groups follow: laughter, shout, death, near attack skill, far attack
		    // skill, casting skill, hit and win. Each has five name slots read as plain strings
		    // with an empty default, then a volume and a Prob value.
		    data.LaughterSound1 = GetNodeFieldValue(node, "laughterSound1", string.Empty);
		data.LaughterSound2 = GetNodeFieldValue(node, "laughterSound2", string.Empty);
		data.LaughterSound3 = GetNodeFieldValue(node, "laughterSound3", string.Empty);
		data.LaughterSound4 = GetNodeFieldValue(node, "laughterSound4", string.Empty);
		data.LaughterSound5 = GetNodeFieldValue(node, "laughterSound5", string.Empty);
		// In every group the volume passes 50 and the Prob passes 100 as the ToInt32 second
		// argument, and the pattern repeats through WinSoundProb.
		data.LaughterVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "laughterVolume", string.Empty), 50);
		data.LaughterSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "laughterSoundProb", string.Empty), 100);
		data.ShoutSound1 = GetNodeFieldValue(node, "shoutSound1", string.Empty);
		data.ShoutSound2 = GetNodeFieldValue(node, "shoutSound2", string.Empty);
		data.ShoutSound3 = GetNodeFieldValue(node, "shoutSound3", string.Empty);
		data.ShoutSound4 = GetNodeFieldValue(node, "shoutSound4", string.Empty);
		data.ShoutSound5 = GetNodeFieldValue(node, "shoutSound5", string.Empty);
		data.ShoutVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "shoutVolume", string.Empty), 50);
		data.ShoutSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "shoutSoundProb", string.Empty), 100);
		data.DeathSound1 = GetNodeFieldValue(node, "deathSound1", string.Empty);
		data.DeathSound2 = GetNodeFieldValue(node, "deathSound2", string.Empty);
		data.DeathSound3 = GetNodeFieldValue(node, "deathSound3", string.Empty);
		data.DeathSound4 = GetNodeFieldValue(node, "deathSound4", string.Empty);
		data.DeathSound5 = GetNodeFieldValue(node, "deathSound5", string.Empty);
		data.DeathSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "deathSoundVolume", string.Empty), 50);
		data.DeathSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "deathSoundProb", string.Empty), 100);
		data.NearAttackSkillSound1 = GetNodeFieldValue(node, "nearAttackSkillSound1", string.Empty);
		data.NearAttackSkillSound2 = GetNodeFieldValue(node, "nearAttackSkillSound2", string.Empty);
		data.NearAttackSkillSound3 = GetNodeFieldValue(node, "nearAttackSkillSound3", string.Empty);
		data.NearAttackSkillSound4 = GetNodeFieldValue(node, "nearAttackSkillSound4", string.Empty);
		data.NearAttackSkillSound5 = GetNodeFieldValue(node, "nearAttackSkillSound5", string.Empty);
		data.NearAttackSkillSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "nearAttackSkillSoundVolume", string.Empty), 50);
		data.NearAttackSkillSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "nearAttackSkillSoundProb", string.Empty), 100);
		data.FarAttackSkillSound1 = GetNodeFieldValue(node, "farAttackSkillSound1", string.Empty);
		data.FarAttackSkillSound2 = GetNodeFieldValue(node, "farAttackSkillSound2", string.Empty);
		data.FarAttackSkillSound3 = GetNodeFieldValue(node, "farAttackSkillSound3", string.Empty);
		data.FarAttackSkillSound4 = GetNodeFieldValue(node, "farAttackSkillSound4", string.Empty);
		data.FarAttackSkillSound5 = GetNodeFieldValue(node, "farAttackSkillSound5", string.Empty);
		data.FarAttackSkillSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "farAttackSkillSoundVolume", string.Empty), 50);
		data.FarAttackSkillSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "farAttackSkillSoundProb", string.Empty), 100);
		data.CastingSkillSound1 = GetNodeFieldValue(node, "castingSkillSound1", string.Empty);
		data.CastingSkillSound2 = GetNodeFieldValue(node, "castingSkillSound2", string.Empty);
		data.CastingSkillSound3 = GetNodeFieldValue(node, "castingSkillSound3", string.Empty);
		data.CastingSkillSound4 = GetNodeFieldValue(node, "castingSkillSound4", string.Empty);
		data.CastingSkillSound5 = GetNodeFieldValue(node, "castingSkillSound5", string.Empty);
		data.CastingSkillSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "castingSkillSoundVolume", string.Empty), 50);
		data.CastingSkillSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "castingSkillSoundProb", string.Empty), 100);
		// These hit columns are hitSound1 to hitSound5; the skill sound sheet above uses a single
		// hitSound column of its own.
		data.HitSound1 = GetNodeFieldValue(node, "hitSound1", string.Empty);
		data.HitSound2 = GetNodeFieldValue(node, "hitSound2", string.Empty);
		data.HitSound3 = GetNodeFieldValue(node, "hitSound3", string.Empty);
		data.HitSound4 = GetNodeFieldValue(node, "hitSound4", string.Empty);
		data.HitSound5 = GetNodeFieldValue(node, "hitSound5", string.Empty);
		data.HitSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hitSoundVolume", string.Empty), 50);
		data.HitSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "hitSoundProb", string.Empty), 100);
		data.WinSound1 = GetNodeFieldValue(node, "winSound1", string.Empty);
		data.WinSound2 = GetNodeFieldValue(node, "winSound2", string.Empty);
		data.WinSound3 = GetNodeFieldValue(node, "winSound3", string.Empty);
		data.WinSound4 = GetNodeFieldValue(node, "winSound4", string.Empty);
		data.WinSound5 = GetNodeFieldValue(node, "winSound5", string.Empty);
		data.WinSoundVolume = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "winSoundVolume", string.Empty), 50);
		data.WinSoundProb = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "winSoundProb", string.Empty), 100);
		
				// A repeated voiceType, including two different unmatched texts that leave
				// VoiceType at the same value, is reported here before AddVal.
				if (mCharacterVoiceDictionary.ContainsKey(data.VoiceType))
				{
                    ExceptionLog.LogString("[CharacterVoice] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("voiceType has duplicated key:" + data.VoiceType + System.Environment.NewLine + System.Environment.NewLine);
				}

				mCharacterVoiceDictionary.AddVal(data.VoiceType, data, null);
			}
	        catch (System.Exception e)
	        { 
                ExceptionLog.Log(e);
	        }
		}
		//Int 로 된 key 값을 키로 하는 Dictionary에 추가함
		public void ParseCharacterWeaponSync(XmlNode node)
		{
			if (node == null || node.Name != "CharacterWeaponSync")
                return;

			try { 
				string heroTemplateIdStr = GetNodeFieldValue(node, "heroTemplateId", string.Empty);
				// An empty heroTemplateId drops the row; other text goes on to integer conversion.
				if ("heroTemplateId".Length > 0 && heroTemplateIdStr.Length<1) return; //key가 데이터 일때만 처리함

				CharacterWeaponSync data = new CharacterWeaponSync();
				
		data.HeroTemplateId = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "heroTemplateId", string.Empty), 0);
		// BeforeTime passes 10 as the ToInt32 second argument, where the key passes 0.
		data.BeforeTime = ExtensionHelper.ToInt32(GetNodeFieldValue(node, "beforeTime", string.Empty), 10);
		
				// Reports a repeated converted heroTemplateId and still passes the row to AddVal.
				if (mCharacterWeaponSyncDictionary.ContainsKey(data.HeroTemplateId))
				{
                    ExceptionLog.LogString("[CharacterWeaponSync] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
                    ExceptionLog.LogString("heroTemplateId has duplicated key:" + data.HeroTemplateId + System.Environment.NewLine + System.Environment.NewLine);
				}

				mCharacterWeaponSyncDictionary.AddVal(data.HeroTemplateId, data, null);
			}
	        catch (System.Exception e)
	        { 
                ExceptionLog.Log(e);
	        }
		}
		

	//################################################################################
		#endregion // ParseData
		
		#region Get Data by Key
	//################################################################################
		//해당 키의 값을 반환
		public EnchantItemSuccessFail GetEnchantItemSuccessFail(E_STARGRADE enchantItemStarGrade)
		{
			// data starts as null, and TryGetValue sets it to null again on a miss, so an unknown
			// grade returns null.
			EnchantItemSuccessFail data = null;
			
			mEnchantItemSuccessFailDictionary.TryGetValue(enchantItemStarGrade, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public EnchantItemSuccessFail GetEnchantItemSuccessFailOrNotNull(E_STARGRADE enchantItemStarGrade)
		{
			// On a miss a new default EnchantItemSuccessFail is built each call and is not stored.
			// Edits to it are lost, and two calls return different instances.
			return GetEnchantItemSuccessFail(enchantItemStarGrade) ?? new EnchantItemSuccessFail();
		}
		//반환하는 Dictionary 객체는 수정 금지. dictionary는 리로딩때 통채로 바뀔 수 있음.
		public Dictionary<E_STARGRADE, EnchantItemSuccessFail> GetEnchantItemSuccessFailDictionary()
		{
			// Returns the very instance the parse method adds into, not a copy, so rows parsed
			// after this call also appear through the returned reference.
			return mEnchantItemSuccessFailDictionary;
		}
		//해당 키의 값을 반환
		public EnchantItemCostGameMoney GetEnchantItemCostGameMoney(E_STARGRADE enchantItemStarGrade)
		{
			EnchantItemCostGameMoney data = null;
			
			// As with the success sheet, the result is null for a grade no row was stored under.
			mEnchantItemCostGameMoneyDictionary.TryGetValue(enchantItemStarGrade, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public EnchantItemCostGameMoney GetEnchantItemCostGameMoneyOrNotNull(E_STARGRADE enchantItemStarGrade)
		{
			// The fallback object comes from the class's constructor only. Its cost fields hold
			// whatever that class sets, not values from ParseEnchantItemCostGameMoney.
			return GetEnchantItemCostGameMoney(enchantItemStarGrade) ?? new EnchantItemCostGameMoney();
		}
		//반환하는 Dictionary 객체는 수정 금지. dictionary는 리로딩때 통채로 바뀔 수 있음.
		public Dictionary<E_STARGRADE, EnchantItemCostGameMoney> GetEnchantItemCostGameMoneyDictionary()
		{
			return mEnchantItemCostGameMoneyDictionary;
		}
		//해당 키의 값을 반환
		public StrSheet_DisplayString GetStrSheet_DisplayString(string messageId)
		{
			StrSheet_DisplayString data = null;
			
			// The field is returned as a Dictionary with string keys, so a null messageId makes
			// TryGetValue throw ArgumentNullException instead of returning null.
			mStrSheet_DisplayStringDictionary.TryGetValue(messageId, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public StrSheet_DisplayString GetStrSheet_DisplayStringOrNotNull(string messageId)
		{
			// A null messageId throws inside GetStrSheet_DisplayString before the fallback is
			// reached; only a missing non-null key yields the new empty object.
			return GetStrSheet_DisplayString(messageId) ?? new StrSheet_DisplayString();
		}
		//반환하는 Dictionary 객체는 수정 금지. dictionary는 리로딩때 통채로 바뀔 수 있음.
		public Dictionary<string, StrSheet_DisplayString> GetStrSheet_DisplayStringDictionary()
		{
			return mStrSheet_DisplayStringDictionary;
		}
		//해당 키의 값을 반환
		public StrSheet_LoadingTipString GetStrSheet_LoadingTipString(int tipId)
		{
			StrSheet_LoadingTipString data = null;
			
			// tipId is matched against the converted integers from ParseStrSheet_LoadingTipString.
			mStrSheet_LoadingTipStringDictionary.TryGetValue(tipId, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public StrSheet_LoadingTipString GetStrSheet_LoadingTipStringOrNotNull(int tipId)
		{
			// The empty object is not added to the dictionary, so later lookups with the same
			// tipId still miss.
			return GetStrSheet_LoadingTipString(tipId) ?? new StrSheet_LoadingTipString();
		}
		//반환하는 Dictionary 객체는 수정 금지. dictionary는 리로딩때 통채로 바뀔 수 있음.
		public Dictionary<int, StrSheet_LoadingTipString> GetStrSheet_LoadingTipStringDictionary()
		{
			return mStrSheet_LoadingTipStringDictionary;
		}
		//해당 키의 값을 반환
		public StrSheet_StartupLoadingString GetStrSheet_StartupLoadingString(int stringId)
		{
			StrSheet_StartupLoadingString data = null;
			
			// Matches keys produced by ExtensionHelper.ToInt32 during parsing.
			mStrSheet_StartupLoadingStringDictionary.TryGetValue(stringId, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public StrSheet_StartupLoadingString GetStrSheet_StartupLoadingStringOrNotNull(int stringId)
		{
			return GetStrSheet_StartupLoadingString(stringId) ?? new StrSheet_StartupLoadingString();
		}
		//반환하는 Dictionary 객체는 수정 금지. dictionary는 리로딩때 통채로 바뀔 수 있음.
		public Dictionary<int, StrSheet_StartupLoadingString> GetStrSheet_StartupLoadingStringDictionary()
		{
			return mStrSheet_StartupLoadingStringDictionary;
		}
		//해당 키의 값을 반환
		public SkillSoundData GetSkillSoundData(string effectPrefabName)
		{
			SkillSoundData data = null;
			
			// A null effectPrefabName throws ArgumentNullException from TryGetValue, as with the
			// display string lookup.
			mSkillSoundDataDictionary.TryGetValue(effectPrefabName, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public SkillSoundData GetSkillSoundDataOrNotNull(string effectPrefabName)
		{
			// The fallback object is built by the constructor alone, so its volumes are not the 50
			// that ParseSkillSoundData passes for missing fields.
			return GetSkillSoundData(effectPrefabName) ?? new SkillSoundData();
		}
		//반환하는 Dictionary 객체는 수정 금지. dictionary는 리로딩때 통채로 바뀔 수 있음.
		public Dictionary<string, SkillSoundData> GetSkillSoundDataDictionary()
		{
			return mSkillSoundDataDictionary;
		}
		//해당 키의 값을 반환
		public CharacterVoice GetCharacterVoice(E_CHARACTER_VOICE voiceType)
		{
			CharacterVoice data = null;
			
			// A voice type that no row was stored under returns null.
			mCharacterVoiceDictionary.TryGetValue(voiceType, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public CharacterVoice GetCharacterVoiceOrNotNull(E_CHARACTER_VOICE voiceType)
		{
			// The fallback is built by the constructor alone, so its Volume and Prob fields are
			// not the 50 and 100 that ParseCharacterVoice passes, and its sound names are whatever
			// the class sets.
			return GetCharacterVoice(voiceType) ?? new CharacterVoice();
		}
		//반환하는 Dictionary 객체는 수정 금지. dictionary는 리로딩때 통채로 바뀔 수 있음.
		public Dictionary<E_CHARACTER_VOICE, CharacterVoice> GetCharacterVoiceDictionary()
		{
			return mCharacterVoiceDictionary;
		}
		//해당 키의 값을 반환
		public CharacterWeaponSync GetCharacterWeaponSync(int heroTemplateId)
		{
			CharacterWeaponSync data = null;
			
			// heroTemplateId is compared with the converted integers stored by
			// ParseCharacterWeaponSync.
			mCharacterWeaponSyncDictionary.TryGetValue(heroTemplateId, out data);
			return data;
		}
		//해당 키의 값을 반환. 없을때 Null임업는 Data 반환
		public CharacterWeaponSync GetCharacterWeaponSyncOrNotNull(int heroTemplateId)
		{
			// The fallback's BeforeTime is whatever the class declares, not the 10 that
			// ParseCharacterWeaponSync passes when reading a row.
			return GetCharacterWeaponSync(heroTemplateId) ?? new CharacterWeaponSync();
		}
	//################################################################################
		#endregion // Get Data by Key
}
