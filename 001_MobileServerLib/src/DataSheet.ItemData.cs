/*
 * Turns one XML row describing an item template into an ItemData object and files it in
 * mItemDataDictionary, keyed by its integer template id. ParseItemData reads each column by name
 * through GetNodeFieldValue and converts numbers and flags with ExtensionHelper. Enum-typed
 * columns are upper-cased and compared against fixed spellings in if/else chains. Text that
 * matches no spelling is logged through ExceptionLog and that field is left unassigned, so one bad
 * cell does not drop the row. The record is stored only as the last step of the try block, so an
 * exception during any read leaves the dictionary untouched for that row.
 */
using System;
using UnityEngine;
using System.Xml;

public partial class DataSheet : SingletonFactory<DataSheet>
{
	/// <summary>
	/// Handles a single node and returns nothing; its only result is the entry added to
	/// mItemDataDictionary. A null node, or an element whose Name is not exactly ItemData (an
	/// ordinary case-sensitive string comparison), returns immediately with no log line. A caller
	/// may therefore pass every node of a sheet, and only ItemData elements get parsed.
	/// </summary>
	public void ParseItemData( XmlNode node )
	{
		if( node == null || node.Name != "ItemData" )
			return;

		// Everything from the id check to the dictionary insert sits inside this one try. An
		// exception thrown by any read or conversion abandons only this row, and the catch at the
		// bottom logs it instead of letting it reach the caller.
		try
		{
			// The id column is read here as raw text only to decide whether the row exists at all.
			// It is read again below for the numeric conversion, so the two reads must use the
			// same column name.
			string colValIdx = GetNodeFieldValue(node,"itemTemplateId","");

			// The literal itemTemplateId has 14 characters, so the left test is always true and
			// the row is skipped exactly when the id cell is empty. Such rows produce no ItemData
			// and no log line. Length is called on the returned value, so this relies on
			// GetNodeFieldValue handing back a string rather than null.
			if( "itemTemplateId".Length > 0 && colValIdx.Length < 1 )
				return;

			// A fresh object is built for each row. Any field whose column is empty or
			// unrecognised below is never assigned, so it keeps whatever value a new ItemData
			// starts with.
			ItemData kItemData		  = new ItemData();

			// strType is reused as scratch space for every enum column. Each time it holds the
			// upper-cased text of the column currently being mapped, so it must be reassigned
			// before each chain.
			string strType = null;
			// Converts the id text, passing 0 as the helper's second argument. The resulting
			// integer becomes the dictionary key at the end, so two rows whose ids convert to the
			// same number collide there.
			kItemData.ItemTemplateId				= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"itemTemplateId",""), 0);
			// Upper-casing lets the comparison ignore case. For example, a cell reading
			// Star_Grade_3 becomes STAR_GRADE_3 and takes the third branch. Six grades are
			// recognised.
			strType = GetNodeFieldValue(node,"itemStarGrade","").ToUpper();
			if ( strType == "STAR_GRADE_1" )
			{
				kItemData.ItemStarGrade				= DataSheet.E_STARGRADE.STAR_GRADE_1;
			}
			else if ( strType == "STAR_GRADE_2" )
			{
				kItemData.ItemStarGrade				= DataSheet.E_STARGRADE.STAR_GRADE_2;
			}
			else if ( strType == "STAR_GRADE_3" )
			{
				kItemData.ItemStarGrade				= DataSheet.E_STARGRADE.STAR_GRADE_3;
			}
			else if ( strType == "STAR_GRADE_4" )
			{
				kItemData.ItemStarGrade				= DataSheet.E_STARGRADE.STAR_GRADE_4;
			}
			else if ( strType == "STAR_GRADE_5" )
			{
				kItemData.ItemStarGrade				= DataSheet.E_STARGRADE.STAR_GRADE_5;
			}
			else if ( strType == "STAR_GRADE_6" )
			{
				kItemData.ItemStarGrade				= DataSheet.E_STARGRADE.STAR_GRADE_6;
			}
			else
			{
				// Reached when the text matched none of the six grades. An empty cell also falls
				// through here but is not logged. Only a non-empty unknown value writes a line,
				// and ItemStarGrade stays unassigned in both cases.
				if( GetNodeFieldValue(node,"itemStarGrade","").Length > 0  )
				{
					// The logged value is a fresh read of the cell as written, not the upper-cased
					// copy in strType. After logging, parsing continues with the next column
					// rather than abandoning the row.
					ExceptionLog.LogString( "ItemData invalid colType: E_STARGRADE : " +  GetNodeFieldValue(node,"itemStarGrade","") + System.Environment.NewLine );
				}
			}
			// The equip slot accepts NONE plus four numbered slots. An explicit NONE assigns
			// E_ITEM_EQUIP_SLOT.NONE, whereas an empty cell assigns nothing and logs nothing, so
			// the two cases take different paths.
			strType = GetNodeFieldValue(node,"itemEquipSlot","").ToUpper();
			if ( strType == "NONE" )
			{
				kItemData.ItemEquipSlot				= DataSheet.E_ITEM_EQUIP_SLOT.NONE;
			}
			else if ( strType == "EQUIP_SLOT1" )
			{
				kItemData.ItemEquipSlot				= DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_SLOT1;
			}
			else if ( strType == "EQUIP_SLOT2" )
			{
				kItemData.ItemEquipSlot				= DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_SLOT2;
			}
			else if ( strType == "EQUIP_SLOT3" )
			{
				kItemData.ItemEquipSlot				= DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_SLOT3;
			}
			else if ( strType == "EQUIP_SLOT4" )
			{
				kItemData.ItemEquipSlot				= DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_SLOT4;
			}
			else
			{
				// Same rule as the grade column: empty means silently unassigned. Non-empty
				// unknown text, such as EQUIP_SLOT5, is logged with the E_ITEM_EQUIP_SLOT label
				// and ItemEquipSlot is left unassigned.
				if( GetNodeFieldValue(node,"itemEquipSlot","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_ITEM_EQUIP_SLOT : " +  GetNodeFieldValue(node,"itemEquipSlot","") + System.Environment.NewLine );
				}
			}
			// The icon path is copied as raw text with no case change and no check. An empty cell
			// stores whatever GetNodeFieldValue returns for it instead of leaving the field
			// unassigned.
			kItemData.ItemIconPath					= GetNodeFieldValue(node,"itemIconPath","");
			// Hero class recognises six spellings, HC_UNDEFINED included, matched exactly after
			// upper-casing. The cell must therefore carry the HC_ prefix; a value like DEFENDER
			// alone lands in the logging branch.
			strType = GetNodeFieldValue(node,"canEquipHeroClass","").ToUpper();
			if ( strType == "HC_UNDEFINED" )
			{
				kItemData.CanEquipHeroClass				= DataSheet.E_HERO_CLASS.HC_UNDEFINED;
			}
			else if ( strType == "HC_DEFENDER" )
			{
				kItemData.CanEquipHeroClass				= DataSheet.E_HERO_CLASS.HC_DEFENDER;
			}
			else if ( strType == "HC_FIGHTER" )
			{
				kItemData.CanEquipHeroClass				= DataSheet.E_HERO_CLASS.HC_FIGHTER;
			}
			else if ( strType == "HC_ASSASIN" )
			{
				kItemData.CanEquipHeroClass				= DataSheet.E_HERO_CLASS.HC_ASSASIN;
			}
			else if ( strType == "HC_HEALER" )
			{
				kItemData.CanEquipHeroClass				= DataSheet.E_HERO_CLASS.HC_HEALER;
			}
			else if ( strType == "HC_SUPPORTER" )
			{
				kItemData.CanEquipHeroClass				= DataSheet.E_HERO_CLASS.HC_SUPPORTER;
			}
			else
			{
				// Unmatched hero-class text is logged with the E_HERO_CLASS label, and
				// CanEquipHeroClass is not set.
				if( GetNodeFieldValue(node,"canEquipHeroClass","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_HERO_CLASS : " +  GetNodeFieldValue(node,"canEquipHeroClass","") + System.Environment.NewLine );
				}
			}
			// This is the first of six columns mapped through the same 29-spelling
			// E_BUFF_DEBUFF_TYPE chain: ItemEquipStat, AnotherStat1, AnotherStat2 and the three
			// ItemEquipBuffDebuffType fields. Enum members use mixed case, but the comparisons are
			// all-caps. A spelling added to one chain must be added to the other five, or it will
			// be accepted in one column and logged in the rest.
			strType = GetNodeFieldValue(node,"itemEquipStat","").ToUpper();
			if ( strType == "NONE" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.NONE;
			}
			else if ( strType == "MAXHP" )
			{
				// Worked case: a cell reading maxhp, MaxHP or MAXHP upper-cases to MAXHP and
				// selects MaxHP. Max_HP would match nothing and be logged.
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.MaxHP;
			}
			else if ( strType == "SPEED" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.Speed;
			}
			else if ( strType == "AGGRO" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.Aggro;
			}
			else if ( strType == "ATTACK" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.Attack;
			}
			else if ( strType == "DEFENCE" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.Defence;
			}
			else if ( strType == "CRITICALPROBPERCENT" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalProbPercent;
			}
			else if ( strType == "REGISTCRITICALPROB" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCriticalProb;
			}
			else if ( strType == "EVADEPROBPERCENT" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.EvadeProbPercent;
			}
			else if ( strType == "COUNTERPROBPERCENT" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.CounterProbPercent;
			}
			else if ( strType == "CONCENTRATION" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.Concentration;
			}
			else if ( strType == "DOUBLEATTACK" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.DoubleAttack;
			}
			else if ( strType == "REGISTDOT" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDOT;
			}
			else if ( strType == "REGISTDEBUFF" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDebuff;
			}
			else if ( strType == "REGISTCC" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCC;
			}
			else if ( strType == "REGISTDISTURB" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDisturb;
			}
			else if ( strType == "REGISTDISPEL" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDispel;
			}
			else if ( strType == "ADDPICKFRONTROW" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickFrontRow;
			}
			else if ( strType == "ADDPICKBACKROW" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickBackRow;
			}
			else if ( strType == "REDUCESKILLCOOLPERCENT" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;
			}
			else if ( strType == "FRONTROWADDDAMAGE" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;
			}
			else if ( strType == "BACKROWADDDAMAGE" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.BackRowAddDamage;
			}
			else if ( strType == "SOLOTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;
			}
			else if ( strType == "MANYTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;
			}
			else if ( strType == "PENETRATEADD" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.PenetrateAdd;
			}
			else if ( strType == "CRITICALATTACKBOOST" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;
			}
			else if ( strType == "NORMALATTACKEVADEADD" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;
			}
			else if ( strType == "SOLOTARGETADDHEAL" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;
			}
			else if ( strType == "MANYTARGETADDHEAL" )
			{
				kItemData.ItemEquipStat				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;
			}
			else
			{
				// Unmatched stat text is logged under the E_BUFF_DEBUFF_TYPE label. All six stat
				// columns write this same label followed by the raw cell value.
				if( GetNodeFieldValue(node,"itemEquipStat","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_BUFF_DEBUFF_TYPE : " +  GetNodeFieldValue(node,"itemEquipStat","") + System.Environment.NewLine );
				}
			}
			// This is the magnitude paired with ItemEquipStat. The two are read independently, so
			// a value is stored even when the stat column was empty or unrecognised.
			kItemData.ItemEquipVal					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"itemEquipVal",""), 0);
			// Unlike the integer reads, which pass 0 as the second argument, this flag passes true
			// to ToBool. How empty or unparsable text is resolved is decided inside that helper.
			kItemData.CanEnchantItem					= ExtensionHelper.ToBool(GetNodeFieldValue(node,"canEnchantItem",""), true);
			// The lookup key is the literal eachEchantAddValue, matching the property name as
			// written, and the value is converted like the other integers.
			kItemData.EachEchantAddValue					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"eachEchantAddValue",""), 0);
			// The five random-stat columns are kept as raw strings. No enum mapping, conversion or
			// logging happens for them at this point, so any content is accepted unchanged.
			kItemData.ItemEquipRandomStat1			= GetNodeFieldValue(node,"itemEquipRandomStat1","");
			kItemData.ItemEquipRandomStat2			= GetNodeFieldValue(node,"itemEquipRandomStat2","");
			kItemData.ItemEquipRandomStat3			= GetNodeFieldValue(node,"itemEquipRandomStat3","");
			kItemData.ItemEquipRandomStat4			= GetNodeFieldValue(node,"itemEquipRandomStat4","");
			kItemData.ItemEquipRandomStat5			= GetNodeFieldValue(node,"itemEquipRandomStat5","");
			// This is the second stat-type column, with the same chain and the same
			// empty-versus-unknown rule as ItemEquipStat. It is paired with AnotherVal1, read
			// right after the chain.
			strType = GetNodeFieldValue(node,"anotherStat1","").ToUpper();
			if ( strType == "NONE" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.NONE;
			}
			else if ( strType == "MAXHP" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.MaxHP;
			}
			else if ( strType == "SPEED" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.Speed;
			}
			else if ( strType == "AGGRO" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.Aggro;
			}
			else if ( strType == "ATTACK" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.Attack;
			}
			else if ( strType == "DEFENCE" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.Defence;
			}
			else if ( strType == "CRITICALPROBPERCENT" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalProbPercent;
			}
			else if ( strType == "REGISTCRITICALPROB" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCriticalProb;
			}
			else if ( strType == "EVADEPROBPERCENT" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.EvadeProbPercent;
			}
			else if ( strType == "COUNTERPROBPERCENT" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.CounterProbPercent;
			}
			else if ( strType == "CONCENTRATION" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.Concentration;
			}
			else if ( strType == "DOUBLEATTACK" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.DoubleAttack;
			}
			else if ( strType == "REGISTDOT" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDOT;
			}
			else if ( strType == "REGISTDEBUFF" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDebuff;
			}
			else if ( strType == "REGISTCC" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCC;
			}
			else if ( strType == "REGISTDISTURB" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDisturb;
			}
			else if ( strType == "REGISTDISPEL" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDispel;
			}
			else if ( strType == "ADDPICKFRONTROW" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickFrontRow;
			}
			else if ( strType == "ADDPICKBACKROW" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickBackRow;
			}
			else if ( strType == "REDUCESKILLCOOLPERCENT" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;
			}
			else if ( strType == "FRONTROWADDDAMAGE" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;
			}
			else if ( strType == "BACKROWADDDAMAGE" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.BackRowAddDamage;
			}
			else if ( strType == "SOLOTARGETADDDAMAGE" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;
			}
			else if ( strType == "MANYTARGETADDDAMAGE" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;
			}
			else if ( strType == "PENETRATEADD" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.PenetrateAdd;
			}
			else if ( strType == "CRITICALATTACKBOOST" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;
			}
			else if ( strType == "NORMALATTACKEVADEADD" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;
			}
			else if ( strType == "SOLOTARGETADDHEAL" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;
			}
			else if ( strType == "MANYTARGETADDHEAL" )
			{
				kItemData.AnotherStat1				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;
			}
			else
			{
				// An unknown AnotherStat1 value is logged and the field is left unassigned, while
				// AnotherVal1 below is still read.
				if( GetNodeFieldValue(node,"anotherStat1","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_BUFF_DEBUFF_TYPE : " +  GetNodeFieldValue(node,"anotherStat1","") + System.Environment.NewLine );
				}
			}
			// AnotherVal1 is converted whether or not AnotherStat1 was recognised, so the pair can
			// end up with a value but no assigned stat.
			kItemData.AnotherVal1					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"anotherVal1",""), 0);
			// AnotherStat2 runs the identical 29-spelling chain once more. Its value follows in
			// AnotherVal2.
			strType = GetNodeFieldValue(node,"anotherStat2","").ToUpper();
			if ( strType == "NONE" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.NONE;
			}
			else if ( strType == "MAXHP" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.MaxHP;
			}
			else if ( strType == "SPEED" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.Speed;
			}
			else if ( strType == "AGGRO" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.Aggro;
			}
			else if ( strType == "ATTACK" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.Attack;
			}
			else if ( strType == "DEFENCE" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.Defence;
			}
			else if ( strType == "CRITICALPROBPERCENT" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalProbPercent;
			}
			else if ( strType == "REGISTCRITICALPROB" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCriticalProb;
			}
			else if ( strType == "EVADEPROBPERCENT" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.EvadeProbPercent;
			}
			else if ( strType == "COUNTERPROBPERCENT" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.CounterProbPercent;
			}
			else if ( strType == "CONCENTRATION" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.Concentration;
			}
			else if ( strType == "DOUBLEATTACK" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.DoubleAttack;
			}
			else if ( strType == "REGISTDOT" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDOT;
			}
			else if ( strType == "REGISTDEBUFF" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDebuff;
			}
			else if ( strType == "REGISTCC" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCC;
			}
			else if ( strType == "REGISTDISTURB" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDisturb;
			}
			else if ( strType == "REGISTDISPEL" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDispel;
			}
			else if ( strType == "ADDPICKFRONTROW" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickFrontRow;
			}
			else if ( strType == "ADDPICKBACKROW" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickBackRow;
			}
			else if ( strType == "REDUCESKILLCOOLPERCENT" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;
			}
			else if ( strType == "FRONTROWADDDAMAGE" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;
			}
			else if ( strType == "BACKROWADDDAMAGE" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.BackRowAddDamage;
			}
			else if ( strType == "SOLOTARGETADDDAMAGE" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;
			}
			else if ( strType == "MANYTARGETADDDAMAGE" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;
			}
			else if ( strType == "PENETRATEADD" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.PenetrateAdd;
			}
			else if ( strType == "CRITICALATTACKBOOST" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;
			}
			else if ( strType == "NORMALATTACKEVADEADD" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;
			}
			else if ( strType == "SOLOTARGETADDHEAL" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;
			}
			else if ( strType == "MANYTARGETADDHEAL" )
			{
				kItemData.AnotherStat2				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;
			}
			else
			{
				// Same silent-on-empty, log-on-unknown rule for AnotherStat2.
				if( GetNodeFieldValue(node,"anotherStat2","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_BUFF_DEBUFF_TYPE : " +  GetNodeFieldValue(node,"anotherStat2","") + System.Environment.NewLine );
				}
			}
			// Converted independently of the stat above, with 0 passed as the second argument.
			kItemData.AnotherVal2					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"anotherVal2",""), 0);
			// The passive-skill column is stored as a plain integer. Nothing here checks it
			// against any other table.
			kItemData.ItemEquip3PassiveSkill					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"itemEquip3PassiveSkill",""), 0);
			// Three buff/debuff type-value pairs follow, and all use the identical chain. The
			// suffixes 2 and 3 appear only in the column and property names, not in the mapping.
			strType = GetNodeFieldValue(node,"itemEquipBuffDebuffType","").ToUpper();
			if ( strType == "NONE" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.NONE;
			}
			else if ( strType == "MAXHP" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.MaxHP;
			}
			else if ( strType == "SPEED" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.Speed;
			}
			else if ( strType == "AGGRO" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.Aggro;
			}
			else if ( strType == "ATTACK" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.Attack;
			}
			else if ( strType == "DEFENCE" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.Defence;
			}
			else if ( strType == "CRITICALPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalProbPercent;
			}
			else if ( strType == "REGISTCRITICALPROB" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCriticalProb;
			}
			else if ( strType == "EVADEPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.EvadeProbPercent;
			}
			else if ( strType == "COUNTERPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.CounterProbPercent;
			}
			else if ( strType == "CONCENTRATION" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.Concentration;
			}
			else if ( strType == "DOUBLEATTACK" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.DoubleAttack;
			}
			else if ( strType == "REGISTDOT" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDOT;
			}
			else if ( strType == "REGISTDEBUFF" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDebuff;
			}
			else if ( strType == "REGISTCC" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCC;
			}
			else if ( strType == "REGISTDISTURB" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDisturb;
			}
			else if ( strType == "REGISTDISPEL" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDispel;
			}
			else if ( strType == "ADDPICKFRONTROW" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickFrontRow;
			}
			else if ( strType == "ADDPICKBACKROW" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickBackRow;
			}
			else if ( strType == "REDUCESKILLCOOLPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;
			}
			else if ( strType == "FRONTROWADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;
			}
			else if ( strType == "BACKROWADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.BackRowAddDamage;
			}
			else if ( strType == "SOLOTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;
			}
			else if ( strType == "MANYTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;
			}
			else if ( strType == "PENETRATEADD" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.PenetrateAdd;
			}
			else if ( strType == "CRITICALATTACKBOOST" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;
			}
			else if ( strType == "NORMALATTACKEVADEADD" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;
			}
			else if ( strType == "SOLOTARGETADDHEAL" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;
			}
			else if ( strType == "MANYTARGETADDHEAL" )
			{
				kItemData.ItemEquipBuffDebuffType				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;
			}
			else
			{
				// An unknown first buff/debuff type is logged, and ItemEquipBuffDebuffType stays
				// unassigned.
				if( GetNodeFieldValue(node,"itemEquipBuffDebuffType","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_BUFF_DEBUFF_TYPE : " +  GetNodeFieldValue(node,"itemEquipBuffDebuffType","") + System.Environment.NewLine );
				}
			}
			// This is the value for the first buff/debuff pair, converted with 0 as the second
			// argument like the other integers.
			kItemData.ItemEquipBuffDebuffValue					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"itemEquipBuffDebuffValue",""), 0);
			// Second pair: same spellings, stored in ItemEquipBuffDebuffType2.
			strType = GetNodeFieldValue(node,"itemEquipBuffDebuffType2","").ToUpper();
			if ( strType == "NONE" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.NONE;
			}
			else if ( strType == "MAXHP" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.MaxHP;
			}
			else if ( strType == "SPEED" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.Speed;
			}
			else if ( strType == "AGGRO" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.Aggro;
			}
			else if ( strType == "ATTACK" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.Attack;
			}
			else if ( strType == "DEFENCE" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.Defence;
			}
			else if ( strType == "CRITICALPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalProbPercent;
			}
			else if ( strType == "REGISTCRITICALPROB" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCriticalProb;
			}
			else if ( strType == "EVADEPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.EvadeProbPercent;
			}
			else if ( strType == "COUNTERPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.CounterProbPercent;
			}
			else if ( strType == "CONCENTRATION" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.Concentration;
			}
			else if ( strType == "DOUBLEATTACK" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.DoubleAttack;
			}
			else if ( strType == "REGISTDOT" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDOT;
			}
			else if ( strType == "REGISTDEBUFF" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDebuff;
			}
			else if ( strType == "REGISTCC" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCC;
			}
			else if ( strType == "REGISTDISTURB" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDisturb;
			}
			else if ( strType == "REGISTDISPEL" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDispel;
			}
			else if ( strType == "ADDPICKFRONTROW" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickFrontRow;
			}
			else if ( strType == "ADDPICKBACKROW" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickBackRow;
			}
			else if ( strType == "REDUCESKILLCOOLPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;
			}
			else if ( strType == "FRONTROWADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;
			}
			else if ( strType == "BACKROWADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.BackRowAddDamage;
			}
			else if ( strType == "SOLOTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;
			}
			else if ( strType == "MANYTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;
			}
			else if ( strType == "PENETRATEADD" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.PenetrateAdd;
			}
			else if ( strType == "CRITICALATTACKBOOST" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;
			}
			else if ( strType == "NORMALATTACKEVADEADD" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;
			}
			else if ( strType == "SOLOTARGETADDHEAL" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;
			}
			else if ( strType == "MANYTARGETADDHEAL" )
			{
				kItemData.ItemEquipBuffDebuffType2				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;
			}
			else
			{
				// The logged text is the raw itemEquipBuffDebuffType2 cell, read once more for the
				// message.
				if( GetNodeFieldValue(node,"itemEquipBuffDebuffType2","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_BUFF_DEBUFF_TYPE : " +  GetNodeFieldValue(node,"itemEquipBuffDebuffType2","") + System.Environment.NewLine );
				}
			}
			// This is the value for the second pair, read regardless of whether its type matched.
			kItemData.ItemEquipBuffDebuffValue2					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"itemEquipBuffDebuffValue2",""), 0);
			// Third and last type column. After its value is read, the row is complete and only
			// the key check remains.
			strType = GetNodeFieldValue(node,"itemEquipBuffDebuffType3","").ToUpper();
			if ( strType == "NONE" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.NONE;
			}
			else if ( strType == "MAXHP" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.MaxHP;
			}
			else if ( strType == "SPEED" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.Speed;
			}
			else if ( strType == "AGGRO" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.Aggro;
			}
			else if ( strType == "ATTACK" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.Attack;
			}
			else if ( strType == "DEFENCE" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.Defence;
			}
			else if ( strType == "CRITICALPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalProbPercent;
			}
			else if ( strType == "REGISTCRITICALPROB" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCriticalProb;
			}
			else if ( strType == "EVADEPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.EvadeProbPercent;
			}
			else if ( strType == "COUNTERPROBPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.CounterProbPercent;
			}
			else if ( strType == "CONCENTRATION" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.Concentration;
			}
			else if ( strType == "DOUBLEATTACK" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.DoubleAttack;
			}
			else if ( strType == "REGISTDOT" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDOT;
			}
			else if ( strType == "REGISTDEBUFF" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDebuff;
			}
			else if ( strType == "REGISTCC" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistCC;
			}
			else if ( strType == "REGISTDISTURB" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDisturb;
			}
			else if ( strType == "REGISTDISPEL" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.RegistDispel;
			}
			else if ( strType == "ADDPICKFRONTROW" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickFrontRow;
			}
			else if ( strType == "ADDPICKBACKROW" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.AddPickBackRow;
			}
			else if ( strType == "REDUCESKILLCOOLPERCENT" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.ReduceSkillCoolPercent;
			}
			else if ( strType == "FRONTROWADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.FrontRowAddDamage;
			}
			else if ( strType == "BACKROWADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.BackRowAddDamage;
			}
			else if ( strType == "SOLOTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddDamage;
			}
			else if ( strType == "MANYTARGETADDDAMAGE" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddDamage;
			}
			else if ( strType == "PENETRATEADD" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.PenetrateAdd;
			}
			else if ( strType == "CRITICALATTACKBOOST" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.CriticalAttackBoost;
			}
			else if ( strType == "NORMALATTACKEVADEADD" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.NormalAttackEvadeAdd;
			}
			else if ( strType == "SOLOTARGETADDHEAL" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.SoloTargetAddHeal;
			}
			else if ( strType == "MANYTARGETADDHEAL" )
			{
				kItemData.ItemEquipBuffDebuffType3				= DataSheet.E_BUFF_DEBUFF_TYPE.ManyTargetAddHeal;
			}
			else
			{
				// Same empty-versus-unknown handling for the final type column.
				if( GetNodeFieldValue(node,"itemEquipBuffDebuffType3","").Length > 0  )
				{
					ExceptionLog.LogString( "ItemData invalid colType: E_BUFF_DEBUFF_TYPE : " +  GetNodeFieldValue(node,"itemEquipBuffDebuffType3","") + System.Environment.NewLine );
				}
			}
			// This is the last column read. Every assignment above has run by now, so the object
			// is as complete as the row allows.
			kItemData.ItemEquipBuffDebuffValue3					= ExtensionHelper.ToInt32(GetNodeFieldValue(node,"itemEquipBuffDebuffValue3",""), 0);
			// A duplicate id is reported with two log lines, the second carrying the repeated key.
			// The row is not discarded: execution still reaches AddVal below, and what happens to
			// the earlier entry is decided by that helper.
			if (mItemDataDictionary.ContainsKey(kItemData.ItemTemplateId))
			{
				ExceptionLog.LogString( "[ItemData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + System.Environment.NewLine);
				ExceptionLog.LogString( "itemTemplateId has duplicated key:" + kItemData.ItemTemplateId.ToString() + System.Environment.NewLine + System.Environment.NewLine);
			}
			// Insertion is the final step, so the dictionary only receives rows that got through
			// every read without throwing. The key is the converted id from the top of the method,
			// not the raw text.
			ExtensionHelper.AddVal<int, ItemData>(mItemDataDictionary, kItemData.ItemTemplateId, kItemData, null);

		}
		catch( System.Exception ex )
		{
			// Logs the exception object and swallows it. The partially filled kItemData is
			// discarded because it was never added, and the method returns normally to its caller.
			ExceptionLog.Log(ex);
		}
	}
}
