/*
 * Builds in-memory lookup tables from XML sheet rows for image-text viewers, their script lines,
 * the string-sheet text for those lines, congratulation strings and hero-sorting exception data.
 * Each parse method takes one row node, checks its element name, skips rows whose key column is
 * empty, and fills a new record column by column, turning enum columns into values through
 * case-insensitive switches. It then logs any repeated key and hands the record to the dictionary
 * field for that kind. Lookups by id return null when missing, the OrNotNull variants return a
 * fresh empty record instead, and the dictionary getters return the stored dictionaries
 * themselves. String-sheet script rows write their text into script records that are already
 * stored, so ImageTextViewerScript rows must be parsed before StrSheet_ImageTextViewerScript rows.
 */
using System;
using System.Collections.Generic;
using System.Xml;


public partial class DataSheet : SingletonFactory<DataSheet>{
    

        //----------------------------------------------------------------------
        // ImageTextViewer
        //----------------------------------------------------------------------

        //----------------------------------------------------------------------
        // XMLからImageTextViewerを読み込み、データを格納する
        //----------------------------------------------------------------------
        public void ParseImageTextViewer(XmlNode node)
        {
            // A null node or a node with any other element name returns at once without touching
            // the dictionary, so this method can be called on a node of another kind with no
            // effect.
            if(node == null || node.Name != "ImageTextViewer"){ return; }
            // The whole row is read inside one try block. An exception from any column conversion
            // is logged by the catch and not rethrown. Because the dictionary add is the last
            // statement, a row that throws partway is never stored.
            try{

                //指定カラムが空の場合はデータがない行と判断してパースをスキップする
                string viewId = GetNodeFieldValue(node, "viewId", string.Empty);
                // The literal's length is always positive, so this test reduces to the viewId text
                // being empty. Such a row counts as blank and returns silently, with nothing
                // logged and nothing stored.
                if("viewId".Length > 0 && viewId.Length < 1) return;
    
                //初期化
                ImageTextViewer imageTextViewer = new ImageTextViewer();
    
                //ImageTextViewerのパース
                imageTextViewer.ViewId = GetNodeFieldValue(node, "viewId", string.Empty).ToInt32();
                // The cell text is upper-cased before matching, so "dialog" and "Dialog" both
                // select DIALOG. An empty cell matches no label and leaves ImageTextViewerType as
                // the new object set it, with no log line. A non-empty label that is not listed is
                // logged and also left unset, and parsing goes on.
                switch( GetNodeFieldValue(node, "imageTextViewerType", string.Empty).ToUpper() ){
					case "NOT_SHOW_IMAGE_VIEWER":
						imageTextViewer.ImageTextViewerType = E_VIEW_IMAGETEXT_TYPE.NOT_SHOW_IMAGE_VIEWER;
						break;
					case "STORY_EPISODE":
						imageTextViewer.ImageTextViewerType = E_VIEW_IMAGETEXT_TYPE.STORY_EPISODE;
						break;
					case "DIALOG":
						imageTextViewer.ImageTextViewerType = E_VIEW_IMAGETEXT_TYPE.DIALOG;
						break;
					default:
						// The length test keeps blank cells out of the log. Only text that is
						// present but matches none of the labels is reported, and the row is still
						// stored with this property unset.
						if( GetNodeFieldValue(node, "imageTextViewerType", string.Empty).Length > 0 ){
							ExceptionLog.LogString("ImageTextViewer invalid colType: E_VIEW_IMAGETEXT_TYPE : " + GetNodeFieldValue(node, "imageTextViewerType", string.Empty)  + Environment.NewLine );
						}
						break;
                }
                imageTextViewer.IsDrawBackUI = GetNodeFieldValue(node, "IsDrawBackUI", string.Empty).ToBool();
                // Each case label is an E_WHEN_WILL_DO member name written out by hand. A member
                // added to the enum without a matching case here is treated like any unknown
                // label: it is logged and ActionCondition keeps its default.
                switch( GetNodeFieldValue(node, "actionCondition", string.Empty).ToUpper() ){
					case "WHEN_ENTER_LOBBY":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.WHEN_ENTER_LOBBY;
						break;
					case "WHEN_RECEIVE_PACKET":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.WHEN_RECEIVE_PACKET;
						break;
					case "WHEN_FEVER_GAGE_FULL":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.WHEN_FEVER_GAGE_FULL;
						break;
					case "WHEN_MAP_BATTLE_END":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.WHEN_MAP_BATTLE_END;
						break;
					case "WHEN_FIRST_START_PLAY_GUIDE":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.WHEN_FIRST_START_PLAY_GUIDE;
						break;
					case "INVOKED_PLAY_GUIDE":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.INVOKED_PLAY_GUIDE;
						break;
					case "OPEN_DECK_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_DECK_UI;
						break;
					case "OPEN_FRIEND_SELECT_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_FRIEND_SELECT_UI;
						break;
					case "OPEN_WORLD_MAP_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_WORLD_MAP_UI;
						break;
					case "OPEN_SHOP_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_SHOP_UI;
						break;
					case "OPEN_CHALLENGE_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_CHALLENGE_UI;
						break;
					case "OPEN_FRIEND_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_FRIEND_UI;
						break;
					case "OPEN_CHARACTER_BOOK_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_CHARACTER_BOOK_UI;
						break;
					case "OPEN_KNIGHT_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_KNIGHT_UI;
						break;
					case "OPEN_ACHIEVEMENT_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_ACHIEVEMENT_UI;
						break;
					case "OPEN_INVENTORY_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_INVENTORY_UI;
						break;
					case "OPEN_MESSAGE_UI":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.OPEN_MESSAGE_UI;
						break;
					case "WWD_LOBBY_RESULT_BACK_BUTTON":
						imageTextViewer.ActionCondition = E_WHEN_WILL_DO.WWD_LOBBY_RESULT_BACK_BUTTON;
						break;
					default:
						if( GetNodeFieldValue(node, "actionCondition", string.Empty).Length > 0 ){
							ExceptionLog.LogString("ImageTextViewer invalid colType: E_WHEN_WILL_DO : " + GetNodeFieldValue(node, "actionCondition", string.Empty)  + Environment.NewLine );
						}
						break;
                }
                // The parameter is read whatever condition was chosen, so a value is stored even
                // when the actionCondition cell was blank or unrecognised. Nothing here checks
                // that the two columns agree.
                imageTextViewer.ActionConditionParam = GetNodeFieldValue(node, "actionConditionParam", string.Empty).ToInt32();
                // The script ids in this list are stored as read. Nothing here checks them against
                // mImageTextViewerScriptDictionary, so the script rows may be parsed before or
                // after this viewer row.
                imageTextViewer.ImageTextViewScriptIdList = GetInt32ListNodeFieldValue(node, "imageTextViewScriptIdList");
                // Stored as a plain integer with no check that a viewer with this id exists,
                // because rows are parsed one at a time and a later row may supply it.
                imageTextViewer.ContinueImageTextViewerId = GetNodeFieldValue(node, "continueImageTextViewerId", string.Empty).ToInt32();
                imageTextViewer.ShowLobbyUI = GetNodeFieldValue(node, "showLobbyUI", string.Empty).ToBool();
                // Example: a bgmType cell of "lobby_bgm" upper-cases to "LOBBY_BGM" and selects
                // E_BGM_TYPE.LOBBY_BGM. A blank cell leaves BgmType as the new object set it. Note
                // that NONE and NOT_CHANGE_BGM are separate labels, so a blank cell does not mean
                // either of them here.
                switch( GetNodeFieldValue(node, "bgmType", string.Empty).ToUpper() ){
					case "NONE":
						imageTextViewer.BgmType = E_BGM_TYPE.NONE;
						break;
					case "NOT_CHANGE_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.NOT_CHANGE_BGM;
						break;
					case "BATTLE_DARK_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.BATTLE_DARK_BGM;
						break;
					case "BATTLE_LIGHT_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.BATTLE_LIGHT_BGM;
						break;
					case "WORLD_BOSS_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.WORLD_BOSS_BGM;
						break;
					case "INTRO_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.INTRO_BGM;
						break;
					case "LOBBY_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.LOBBY_BGM;
						break;
					case "BATTLE_WIN_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.BATTLE_WIN_BGM;
						break;
					case "BATTLE_LOSE_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.BATTLE_LOSE_BGM;
						break;
					case "BATTLE_RESULT_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.BATTLE_RESULT_BGM;
						break;
					case "HERO_SUMMON_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.HERO_SUMMON_BGM;
						break;
					case "TOWER_BATTLE_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.TOWER_BATTLE_BGM;
						break;
					case "PVP_BATTLE_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.PVP_BATTLE_BGM;
						break;
					case "GOLD_DUNGEON_BGM":
						imageTextViewer.BgmType = E_BGM_TYPE.GOLD_DUNGEON_BGM;
						break;
					default:
						if( GetNodeFieldValue(node, "bgmType", string.Empty).Length > 0 ){
							ExceptionLog.LogString("ImageTextViewer invalid colType: E_BGM_TYPE : " + GetNodeFieldValue(node, "bgmType", string.Empty)  + Environment.NewLine );
						}
						break;
                }
                // Read under the column key heroSotingExceptionDataId exactly as spelled. The
                // integer is stored without a lookup in mHeroSortingExceptionDataDictionary.
                imageTextViewer.HeroSotingExceptionDataId = GetNodeFieldValue(node, "heroSotingExceptionDataId", string.Empty).ToInt32();

                //エラーデータ確認
                if(mImageTextViewerDictionary.ContainsKey(imageTextViewer.ViewId)){
                    // A repeated viewId is reported in two log lines, but the row is not skipped.
                    // It still reaches AddVal below, and how AddVal handles an existing key
                    // decides which record is kept.
                    ExceptionLog.LogString("[ImageTextViewer] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                    ExceptionLog.LogString("viewId has duplicated key:" + imageTextViewer.ViewId + Environment.NewLine + Environment.NewLine);
                }

                // Adding is the final step, so only rows that passed the name check, had a
                // non-empty key and threw nothing get here.
                mImageTextViewerDictionary.AddVal(imageTextViewer.ViewId, imageTextViewer);
            } catch(Exception ex){ ExceptionLog.Log(ex); }
        }


        //----------------------------------------------------------------------
        // IDでデータを返す
        //----------------------------------------------------------------------
        public ImageTextViewer GetImageTextViewer(int viewId)
        {
            ImageTextViewer imageTextViewer = null;
            // TryGetValue sets the out variable to the type's default, null, when the id is
            // absent, so a missing id returns null rather than throwing.
            mImageTextViewerDictionary.TryGetValue(viewId, out imageTextViewer);
            return imageTextViewer;
        }
        public ImageTextViewer GetImageTextViewerOrNotNull(int viewId)
        {
            // The substitute is a new, empty record on every call and is never stored. Changes
            // made to it are lost, and a caller cannot tell a missing id from a stored record with
            // default values.
            return GetImageTextViewer(viewId) ?? new ImageTextViewer();
        }
        public Dictionary<int, ImageTextViewer> GetImageTextViewerDictionary()
        {
            // Returns the stored dictionary itself, not a copy. Adding, removing or editing
            // entries through the result changes what every later lookup in this class sees.
            return mImageTextViewerDictionary;
        }

        //----------------------------------------------------------------------
        // ImageTextViewerScript
        //----------------------------------------------------------------------

        //----------------------------------------------------------------------
        // XMLからImageTextViewerScriptを読み込み、データを格納する
        //----------------------------------------------------------------------
        public void ParseImageTextViewerScript(XmlNode node)
        {
            // As with viewer rows, null or differently named nodes return without effect. Only
            // ImageTextViewerScript elements are parsed.
            if(node == null || node.Name != "ImageTextViewerScript"){ return; }
            try{

                //指定カラムが空の場合はデータがない行と判断してパースをスキップする
                string scriptId = GetNodeFieldValue(node, "scriptId", string.Empty);
                // The literal's length is always positive, so a row whose scriptId text is empty
                // is treated as blank and dropped without a log line.
                if("scriptId".Length > 0 && scriptId.Length < 1) return;
    
                //初期化
                ImageTextViewerScript imageTextViewerScript = new ImageTextViewerScript();
    
                //ImageTextViewerScriptのパース
                imageTextViewerScript.ScriptId = GetNodeFieldValue(node, "scriptId", string.Empty).ToInt32();
                // The owning viewer id is stored as read and not checked against
                // mImageTextViewerDictionary, so script rows do not depend on viewer rows being
                // parsed first.
                imageTextViewerScript.ViewId = GetNodeFieldValue(node, "viewId", string.Empty).ToInt32();
                // Matching is on the upper-cased cell text against the labels exactly as spelled
                // below. For example "e_popori_sad" selects E_POPORI_SAD, while a label with any
                // other spelling falls to the default branch and is logged.
                switch( GetNodeFieldValue(node, "npcLookAndSound", string.Empty).ToUpper() ){
					case "NONE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.NONE;
						break;
					case "E_ARIN_ANGRY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_ANGRY;
						break;
					case "E_ARIN_BIG_SMILE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_BIG_SMILE;
						break;
					case "E_ARIN_DECIDE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_DECIDE;
						break;
					case "E_ARIN_DEFAULT":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_DEFAULT;
						break;
					case "E_ARIN_HELP":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_HELP;
						break;
					case "E_ARIN_SMILE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_SMILE;
						break;
					case "E_ARIN_SUPRISE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_SUPRISE;
						break;
					case "E_ARIN_TEASE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_TEASE;
						break;
					case "E_ARIN_CRY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_CRY;
						break;
					case "E_ARIN_WORRY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_WORRY;
						break;
					case "E_CATHERINE_ANGRY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_ANGRY;
						break;
					case "E_CATHERINE_BIG_SMILE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_BIG_SMILE;
						break;
					case "E_CATHERINE_NORMAL":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_NORMAL;
						break;
					case "E_CATHERINE_DEFAULT":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_DEFAULT;
						break;
					case "E_CATHERINE_SMILE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_SMILE;
						break;
					case "E_CATHERINE_TEASE":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_TEASE;
						break;
					case "E_CATHERINE_WORRY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_WORRY;
						break;
					case "E_POPORI_CRY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_CRY;
						break;
					case "E_POPORI_DEFAULT":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_DEFAULT;
						break;
					case "E_POPORI_UGLY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_UGLY;
						break;
					case "E_POPORI_SAD":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_SAD;
						break;
					case "E_POPORI_HAPPY":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_HAPPY;
						break;
					case "E_MINISTER_BEFORE_DEFAULT":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_DEFAULT;
						break;
					case "E_MINISTER_BEFORE_EVIL":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_EVIL;
						break;
					case "E_MINISTER_AFTER_DEFAULT":
						imageTextViewerScript.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_AFTER_DEFAULT;
						break;
					default:
						if( GetNodeFieldValue(node, "npcLookAndSound", string.Empty).Length > 0 ){
							ExceptionLog.LogString("ImageTextViewerScript invalid colType: E_NPC_LOOK_AND_SOUND : " + GetNodeFieldValue(node, "npcLookAndSound", string.Empty)  + Environment.NewLine );
						}
						break;
                }
                // Only WHITE and BLACK are recognised. A blank cell leaves NpcBasicColor as the
                // new object set it, and any other text is logged and also left unset.
                switch( GetNodeFieldValue(node, "npcBasicColor", string.Empty).ToUpper() ){
					case "WHITE":
						imageTextViewerScript.NpcBasicColor = E_NPC_BASIC_COLOR.WHITE;
						break;
					case "BLACK":
						imageTextViewerScript.NpcBasicColor = E_NPC_BASIC_COLOR.BLACK;
						break;
					default:
						if( GetNodeFieldValue(node, "npcBasicColor", string.Empty).Length > 0 ){
							ExceptionLog.LogString("ImageTextViewerScript invalid colType: E_NPC_BASIC_COLOR : " + GetNodeFieldValue(node, "npcBasicColor", string.Empty)  + Environment.NewLine );
						}
						break;
                }
                // Both paths are kept as raw strings, with string.Empty passed as the fallback.
                // Nothing here checks that an image or sound exists at the path.
                imageTextViewerScript.StoryImagePath = GetNodeFieldValue(node, "storyImagePath", string.Empty);
                imageTextViewerScript.StorySoundPath = GetNodeFieldValue(node, "storySoundPath", string.Empty);
                switch( GetNodeFieldValue(node, "location", string.Empty).ToUpper() ){
					case "LEFT":
						imageTextViewerScript.Location = E_VIEW_IMAGETEXT_LOCATION.LEFT;
						break;
					case "CENTER":
						imageTextViewerScript.Location = E_VIEW_IMAGETEXT_LOCATION.CENTER;
						break;
					case "RIGHT":
						imageTextViewerScript.Location = E_VIEW_IMAGETEXT_LOCATION.RIGHT;
						break;
					default:
						if( GetNodeFieldValue(node, "location", string.Empty).Length > 0 ){
							ExceptionLog.LogString("ImageTextViewerScript invalid colType: E_VIEW_IMAGETEXT_LOCATION : " + GetNodeFieldValue(node, "location", string.Empty)  + Environment.NewLine );
						}
						break;
                }
                // This text is provisional. ParseStrSheet_ImageTextViewerScript later overwrites
                // DispScript on this stored record when a string-sheet row with the same scriptId
                // arrives.
                imageTextViewerScript.DispScript = GetNodeFieldValue(node, "dispScript", string.Empty);

                // The chosen action is stored only as an enum value. Acting on it, for example
                // moving to another scene, is left to whatever reads the record.
                switch( GetNodeFieldValue(node, "nextAction", string.Empty).ToUpper() ){
					case "SHOW_NEXT_SCRIPT":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.SHOW_NEXT_SCRIPT;
						break;
					case "GO_PLAY_GUIDE_STAGE":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.GO_PLAY_GUIDE_STAGE;
						break;
					case "INDICATE_AUTO_BUTTON_ON_EXECUTE":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_AUTO_BUTTON_ON_EXECUTE;
						break;
					case "INDICATE_AUTO_BUTTON_OFF_EXECUTE":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_AUTO_BUTTON_OFF_EXECUTE;
						break;
					case "INDICATE_ULTIMATE_SKILL_BUTTON_ON_EXECUTE":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_ULTIMATE_SKILL_BUTTON_ON_EXECUTE;
						break;
					case "INDICATE_ULTIMATE_SKILL_BUTTON_OFF_EXECUTE":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_ULTIMATE_SKILL_BUTTON_OFF_EXECUTE;
						break;
					case "GO_LOBBY_SCENE_AND_PROLOGUE_END":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.GO_LOBBY_SCENE_AND_PROLOGUE_END;
						break;
					case "INDICATE_BUTTON":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.INDICATE_BUTTON;
						break;
					case "GO_SHOP_SPWAN_HERO_TAB":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.GO_SHOP_SPWAN_HERO_TAB;
						break;
					case "GO_DECK_UI":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.GO_DECK_UI;
						break;
					case "GO_EVOLVE_INFO_UI":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.GO_EVOLVE_INFO_UI;
						break;
					case "SHOW_CONGRATULATION_POPUP":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.SHOW_CONGRATULATION_POPUP;
						break;
					case "GO_LOBBY_SCENE":
						imageTextViewerScript.NextAction = E_VIEW_IMAGETEXT_NEXT_ACTION.GO_LOBBY_SCENE;
						break;
					default:
						if( GetNodeFieldValue(node, "nextAction", string.Empty).Length > 0 ){
							ExceptionLog.LogString("ImageTextViewerScript invalid colType: E_VIEW_IMAGETEXT_NEXT_ACTION : " + GetNodeFieldValue(node, "nextAction", string.Empty)  + Environment.NewLine );
						}
						break;
                }
                // IndicateId and Argument are read whatever NextAction was chosen, so both are
                // stored even for actions that may not use them.
                imageTextViewerScript.IndicateId = GetNodeFieldValue(node, "indicateId", string.Empty).ToInt32();
                imageTextViewerScript.Argument = GetNodeFieldValue(node, "argument", string.Empty).ToInt32();
              
                //エラーデータ確認
                if(mImageTextViewerScriptDictionary.ContainsKey(imageTextViewerScript.ScriptId)){
                    // A repeated scriptId is logged but the record still goes to AddVal below. If
                    // ParseStrSheet_ImageTextViewerScript runs afterwards, it writes into
                    // whichever record the dictionary then holds.
                    ExceptionLog.LogString("[ImageTextViewerScript] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                    ExceptionLog.LogString("scriptId has duplicated key:" + imageTextViewerScript.ScriptId + Environment.NewLine + Environment.NewLine);
                }

                // Storing here is what lets later string-sheet rows find this record by scriptId
                // and replace its DispScript.
                mImageTextViewerScriptDictionary.AddVal(imageTextViewerScript.ScriptId, imageTextViewerScript);
            } catch(Exception ex){ ExceptionLog.Log(ex); }
        }


        //----------------------------------------------------------------------
        // IDでデータを返す
        //----------------------------------------------------------------------
        public ImageTextViewerScript GetImageTextViewerScript(int scriptId)
        {
            ImageTextViewerScript imageTextViewerScript = null;
            mImageTextViewerScriptDictionary.TryGetValue(scriptId, out imageTextViewerScript);
            return imageTextViewerScript;
        }
        public ImageTextViewerScript GetImageTextViewerScriptOrNotNull(int scriptId)
        {
            return GetImageTextViewerScript(scriptId) ?? new ImageTextViewerScript();
        }
        public Dictionary<int, ImageTextViewerScript> GetImageTextViewerScriptDictionary()
        {
            return mImageTextViewerScriptDictionary;
        }
        //----------------------------------------------------------------------
        // StrSheet_ImageTextViewerScript
        //----------------------------------------------------------------------

        //----------------------------------------------------------------------
        // XMLからStrSheet_ImageTextViewerScriptを読み込み、データを格納する
        //----------------------------------------------------------------------
        public void ParseStrSheet_ImageTextViewerScript(XmlNode node)
        {
            // Only StrSheet_ImageTextViewerScript elements pass this check. Other nodes and null
            // return with no change to either script dictionary.
            if(node == null || node.Name != "StrSheet_ImageTextViewerScript"){ return; }
            try{

                //指定カラムが空の場合はデータがない行と判断してパースをスキップする
                string scriptId = GetNodeFieldValue(node, "scriptId", string.Empty);
                // As in the other parsers, the constant literal test reduces to an empty scriptId,
                // and such rows return before anything is read or written.
                if("scriptId".Length > 0 && scriptId.Length < 1) return;
    
                //初期化
                StrSheet_ImageTextViewerScript strSheet_ImageTextViewerScript = new StrSheet_ImageTextViewerScript();
    
                //StrSheet_ImageTextViewerScriptのパース
                strSheet_ImageTextViewerScript.ScriptId = GetNodeFieldValue(node, "scriptId", string.Empty).ToInt32();
                // The display text is copied as read. No trimming or conversion takes place, so an
                // empty cell yields whatever GetNodeFieldValue returns for it with string.Empty as
                // the fallback.
                strSheet_ImageTextViewerScript.DispScript = GetNodeFieldValue(node, "dispScript", string.Empty);

                // The base script record must already be in mImageTextViewerScriptDictionary. If
                // it is not, the row is logged as an invalid key and returns, so it is stored
                // nowhere. For example, a string row with scriptId 7 parsed before script row 7 is
                // lost, not deferred.
                if(mImageTextViewerScriptDictionary.ContainsKey(strSheet_ImageTextViewerScript.ScriptId)){
                    // The overwrite comes before the duplicate check below. When two string rows
                    // share a scriptId, both write in turn, and the later row's text ends up on
                    // the script record.
                    mImageTextViewerScriptDictionary[strSheet_ImageTextViewerScript.ScriptId].DispScript = strSheet_ImageTextViewerScript.DispScript;
                } else {
                    ExceptionLog.LogString("[StrSheet_ImageTextViewerScript] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                    ExceptionLog.LogString("scriptId has invalid key:" + strSheet_ImageTextViewerScript.ScriptId + Environment.NewLine + Environment.NewLine);
                    return;
                }
    
                //エラーデータ確認
                if(mStrSheet_ImageTextViewerScriptDictionary.ContainsKey(strSheet_ImageTextViewerScript.ScriptId)){
                    // Here a duplicate has already changed the script record's text above. The log
                    // only reports it, and the row is still passed to AddVal.
                    ExceptionLog.LogString("[StrSheet_ImageTextViewerScript] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                    ExceptionLog.LogString("scriptId has duplicated key:" + strSheet_ImageTextViewerScript.ScriptId + Environment.NewLine + Environment.NewLine);
                }

                // The string row is kept in its own dictionary as well, so its text can be read
                // either through GetStrSheet_ImageTextViewerScript or through the script record's
                // DispScript.
                mStrSheet_ImageTextViewerScriptDictionary.AddVal(strSheet_ImageTextViewerScript.ScriptId, strSheet_ImageTextViewerScript);
            } catch(Exception ex){ ExceptionLog.Log(ex); }
        }


        //----------------------------------------------------------------------
        // IDでデータを返す
        //----------------------------------------------------------------------
        public StrSheet_ImageTextViewerScript GetStrSheet_ImageTextViewerScript(int scriptId)
        {
            StrSheet_ImageTextViewerScript strSheet_ImageTextViewerScript = null;
            // A missing scriptId yields null. This dictionary holds only rows that found a
            // matching script record, so an id present in the script dictionary may still be
            // absent here.
            mStrSheet_ImageTextViewerScriptDictionary.TryGetValue(scriptId, out strSheet_ImageTextViewerScript);
            return strSheet_ImageTextViewerScript;
        }
        public StrSheet_ImageTextViewerScript GetStrSheet_ImageTextViewerScriptOrNotNull(int scriptId)
        {
            // Returns a fresh empty record for a missing id. The new object is not added to the
            // dictionary.
            return GetStrSheet_ImageTextViewerScript(scriptId) ?? new StrSheet_ImageTextViewerScript();
        }
        public Dictionary<int, StrSheet_ImageTextViewerScript> GetStrSheet_ImageTextViewerScriptDictionary()
        {
            // Hands out the live dictionary, so changes through it affect later lookups. They do
            // not change the DispScript already copied onto script records.
            return mStrSheet_ImageTextViewerScriptDictionary;
        }

        //----------------------------------------------------------------------
        // StrSheet_Congratulation
        //----------------------------------------------------------------------

        //----------------------------------------------------------------------
        // XMLからStrSheet_Congratulationを読み込み、データを格納する
        //----------------------------------------------------------------------
        public void ParseStrSheet_Congratulation(XmlNode node)
        {
            // Null or any element not named StrSheet_Congratulation returns without effect.
            if(node == null || node.Name != "StrSheet_Congratulation"){ return; }
            try{

                //指定カラムが空の場合はデータがない行と判断してパースをスキップする
                string congratulationId = GetNodeFieldValue(node, "congratulationId", string.Empty);
                // A row with an empty congratulationId is treated as blank and skipped silently,
                // because the literal's length is always positive.
                if("congratulationId".Length > 0 && congratulationId.Length < 1) return;
    
                //初期化
                StrSheet_Congratulation strSheet_Congratulation = new StrSheet_Congratulation();
    
                //StrSheet_Congratulationのパース
                strSheet_Congratulation.CongratulationId = GetNodeFieldValue(node, "congratulationId", string.Empty).ToInt32();
                // The text is stored as read. Unlike the script string sheet, these rows are not
                // merged into any other record.
                strSheet_Congratulation.CongratulationDispStr = GetNodeFieldValue(node, "congratulationDispStr", string.Empty);
              
                //エラーデータ確認
                if(mStrSheet_CongratulationDictionary.ContainsKey(strSheet_Congratulation.CongratulationId)){
                    // A duplicate congratulationId is logged in two lines, and the record still
                    // goes to AddVal.
                    ExceptionLog.LogString("[StrSheet_Congratulation] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                    ExceptionLog.LogString("congratulationId has duplicated key:" + strSheet_Congratulation.CongratulationId + Environment.NewLine + Environment.NewLine);
                }

                // Reached only for rows that were named correctly, had a non-empty key and threw
                // nothing above.
                mStrSheet_CongratulationDictionary.AddVal(strSheet_Congratulation.CongratulationId, strSheet_Congratulation);
            } catch(Exception ex){ ExceptionLog.Log(ex); }
        }


        //----------------------------------------------------------------------
        // IDでデータを返す
        //----------------------------------------------------------------------
        public StrSheet_Congratulation GetStrSheet_Congratulation(int congratulationId)
        {
            StrSheet_Congratulation strSheet_Congratulation = null;
            // TryGetValue leaves the result null when the id is absent, so callers must handle a
            // null return or use the OrNotNull variant.
            mStrSheet_CongratulationDictionary.TryGetValue(congratulationId, out strSheet_Congratulation);
            return strSheet_Congratulation;
        }
        public StrSheet_Congratulation GetStrSheet_CongratulationOrNotNull(int congratulationId)
        {
            // A missing id gives a new, unstored default record, so callers cannot tell a missing
            // id from a stored empty one.
            return GetStrSheet_Congratulation(congratulationId) ?? new StrSheet_Congratulation();
        }
        public Dictionary<int, StrSheet_Congratulation> GetStrSheet_CongratulationDictionary()
        {
            // Returns the stored dictionary itself, not a copy.
            return mStrSheet_CongratulationDictionary;
        }

        //----------------------------------------------------------------------
        // HeroSortingExceptionData
        //----------------------------------------------------------------------

        //----------------------------------------------------------------------
        // XMLからHeroSortingExceptionDataを読み込み、データを格納する
        //----------------------------------------------------------------------
        public void ParseHeroSortingExceptionData(XmlNode node)
        {
            // Only HeroSortingExceptionData elements are parsed. Null or other nodes return at
            // once.
            if(node == null || node.Name != "HeroSortingExceptionData"){ return; }
            try{

                //指定カラムが空の場合はデータがない行と判断してパースをスキップする
                string sortingId = GetNodeFieldValue(node, "sortingId", string.Empty);
                // Rows with an empty sortingId are treated as blank and return before a record is
                // created.
                if("sortingId".Length > 0 && sortingId.Length < 1) return;
    
                //初期化
                HeroSortingExceptionData heroSortingExceptionData = new HeroSortingExceptionData();
    
                //HeroSortingExceptionDataのパース
                heroSortingExceptionData.SortingId = GetNodeFieldValue(node, "sortingId", string.Empty).ToInt32();
                // The normal and material hero lists are read from separate columns and stored as
                // given, with no check that the ids refer to existing heroes.
                heroSortingExceptionData.SortingExceptionNormalHeroList = GetInt32ListNodeFieldValue(node, "sortingExceptionNormalHeroList");
                heroSortingExceptionData.SortingExceptionMaterialHeroList = GetInt32ListNodeFieldValue(node, "sortingExceptionMaterialHeroList");
                // Only EPH_NONE and EPH_PICK_CAN_USE_EXE_PORTION_HERO are recognised, after
                // upper-casing the cell. A blank cell leaves SortingExceptionPickOneHero as the
                // new object set it, and any other text is logged.
                switch( GetNodeFieldValue(node, "sortingExceptionPickOneHero", string.Empty).ToUpper() ){
					case "EPH_NONE":
						heroSortingExceptionData.SortingExceptionPickOneHero = E_PICK_ONE_HERO.EPH_NONE;
						break;
					case "EPH_PICK_CAN_USE_EXE_PORTION_HERO":
						heroSortingExceptionData.SortingExceptionPickOneHero = E_PICK_ONE_HERO.EPH_PICK_CAN_USE_EXE_PORTION_HERO;
						break;
					default:
						if( GetNodeFieldValue(node, "sortingExceptionPickOneHero", string.Empty).Length > 0 ){
							ExceptionLog.LogString("HeroSortingExceptionData invalid colType: E_PICK_ONE_HERO : " + GetNodeFieldValue(node, "sortingExceptionPickOneHero", string.Empty)  + Environment.NewLine );
						}
						break;
                }

                //エラーデータ確認
                if(mHeroSortingExceptionDataDictionary.ContainsKey(heroSortingExceptionData.SortingId)){
                    // A repeated sortingId is logged but not rejected, and the row still goes to
                    // AddVal.
                    ExceptionLog.LogString("[HeroSortingExceptionData] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                    ExceptionLog.LogString("sortingId has duplicated key:" + heroSortingExceptionData.SortingId + Environment.NewLine + Environment.NewLine);
                }

                // The record is stored under SortingId as the final step of the try block.
                mHeroSortingExceptionDataDictionary.AddVal(heroSortingExceptionData.SortingId, heroSortingExceptionData);
            } catch(Exception ex){ ExceptionLog.Log(ex); }
        }


        //----------------------------------------------------------------------
        // IDでデータを返す
        //----------------------------------------------------------------------
        public HeroSortingExceptionData GetHeroSortingExceptionData(int sortingId)
        {
            HeroSortingExceptionData heroSortingExceptionData = null;
            // A missing sortingId leaves the local null, which is returned as is.
            mHeroSortingExceptionDataDictionary.TryGetValue(sortingId, out heroSortingExceptionData);
            return heroSortingExceptionData;
        }
        public HeroSortingExceptionData GetHeroSortingExceptionDataOrNotNull(int sortingId)
        {
            // Substitutes a fresh empty record for a missing id. The new object is not stored, so
            // edits to it do not persist.
            return GetHeroSortingExceptionData(sortingId) ?? new HeroSortingExceptionData();
        }
        public Dictionary<int, HeroSortingExceptionData> GetHeroSortingExceptionDataDictionary()
        {
            // Returns the live dictionary, so changes made through it are seen by every later
            // lookup in this class.
            return mHeroSortingExceptionDataDictionary;
        }

}
