public partial class DataSheet : SingletonFactory<DataSheet> {
    public partial class _Tree_SystemConfig
    {
        /// <summary>
        /// Returns the stored message subtree as is. Like every getter in this part, it does no
        /// parsing and no null check, so callers see whatever the field holds when they read it.
        /// </summary>
        public _Tree_SystemConfig._Tree_Message Message
        {
            get
            {
                return this.mMessage;
            }
        }


        /// <summary>
        /// Fills the stackable-item settings from an element named "StackableItem". Each value is
        /// looked up by name with GetNodeFieldValue and then converted, with the trailing literal
        /// (5, 5, 1006, 1033) given to the converter as its default. A null node or a node with any
        /// other name is skipped without logging, so a caller can offer each child of a larger
        /// config element to every Parse method in turn.
        /// </summary>
        public void ParseStackableItem(System.Xml.XmlNode node)
        {
            // The name test uses string inequality, which is exact and case-sensitive, so
            // "stackableItem" would be skipped.
            if (node == null || node.Name != "StackableItem") return;
            // Any exception is logged and swallowed, not rethrown. Fields assigned before the
            // failing line keep their new values and later ones keep their old values, so one bad
            // entry can leave this subtree partly updated.
            try
            {
                // The lookup gets string.Empty as its own fallback, and the integer default goes
                // to ToInt32 instead. String settings, such as those in ParseIOSConfig, pass their
                // default straight to the lookup.
                this.mStackableItem.FirstWideHeal = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "firstWideHeal", string.Empty), 5);
                this.mStackableItem.FirstWideAttack = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "firstWideAttack", string.Empty), 5);
                this.mStackableItem.WideHealSkillTemplateId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "wideHealSkillTemplateId", string.Empty), 1006);
                this.mStackableItem.WideAttackSkillTemplateId = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "wideAttackSkillTemplateId", string.Empty), 1033);

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        /// <summary>
        /// The XML defaults are applied only inside ParseStackableItem, so reading this before that
        /// call yields whatever the field held beforehand.
        /// </summary>
        public _Tree_SystemConfig._Tree_StackableItem StackableItem
        {
            get
            {
                return this.mStackableItem;
            }
        }


        /// <summary>
        /// Reads one integer with a conversion default of 70. The parsed value is stored as is,
        /// with no clamping to a range.
        /// </summary>
        public void ParsePickFrontRow(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "PickFrontRow") return;
            try
            {
                this.mPickFrontRow.FrontRowTargetProb = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "frontRowTargetProb", string.Empty), 70);

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_PickFrontRow PickFrontRow
        {
            get
            {
                return this.mPickFrontRow;
            }
        }


        /// <summary>
        /// Both settings are plain strings, so their defaults go directly to GetNodeFieldValue and
        /// no type conversion is involved. The try block still guards the lookups themselves.
        /// </summary>
        public void ParseIOSConfig(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "IOSConfig") return;
            try
            {
                this.mIOSConfig.AccessGroup = DataSheet.GetNodeFieldValue(node, "accessGroup", "TEAMID0000.com.miririo");
                this.mIOSConfig.BundleIdentifier = DataSheet.GetNodeFieldValue(node, "bundleIdentifier", "com.miririo.MMProject");

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_IOSConfig IOSConfig
        {
            get
            {
                return this.mIOSConfig;
            }
        }


        public void ParseAssetBundleConfig(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "AssetBundleConfig") return;
            try
            {
                // Converted with ToInt32, so the stored size is limited to the int range, which
                // the default fits within.
                this.mAssetBundleConfig.MaxCacheSize = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "maxCacheSize", string.Empty), 314572800);

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_AssetBundleConfig AssetBundleConfig
        {
            get
            {
                return this.mAssetBundleConfig;
            }
        }


        /// <summary>
        /// Reads one float through ToFloat with 0.5f as its default and stores it unchanged.
        /// </summary>
        public void ParseBattleBeginConfig(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "BattleBeginConfig") return;
            try
            {
                this.mBattleBeginConfig.WaitBattleBegin = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "waitBattleBegin", string.Empty), 0.5f);

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_BattleBeginConfig BattleBeginConfig
        {
            get
            {
                return this.mBattleBeginConfig;
            }
        }


        /// <summary>
        /// Reads four long values through ToInt64, each with its own long default. The plain
        /// settings and the Debug settings are separate fields, and nothing in this method chooses
        /// between them.
        /// </summary>
        public void ParseManagerCheckTimer(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "ManagerCheckTimer") return;
            try
            {
                // The assignments run in this order, so a conversion failure here leaves all four
                // earlier values in place, while a failure on the last line keeps the first three
                // new values.
                this.mManagerCheckTimer.BasicChecker = ExtensionHelper.ToInt64(DataSheet.GetNodeFieldValue(node, "basicChecker", string.Empty), 60000L);
                this.mManagerCheckTimer.BasicCheckerDebug = ExtensionHelper.ToInt64(DataSheet.GetNodeFieldValue(node, "basicCheckerDebug", string.Empty), 600000L);
                this.mManagerCheckTimer.PvpChecker = ExtensionHelper.ToInt64(DataSheet.GetNodeFieldValue(node, "pvpChecker", string.Empty), 600000L);
                this.mManagerCheckTimer.PvpCheckerDebug = ExtensionHelper.ToInt64(DataSheet.GetNodeFieldValue(node, "pvpCheckerDebug", string.Empty), 60000L);

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_ManagerCheckTimer ManagerCheckTimer
        {
            get
            {
                return this.mManagerCheckTimer;
            }
        }


        /// <summary>
        /// Reads three integer settings and one integer list from the "SceneChanger" element. The
        /// list is handled by a separate helper.
        /// </summary>
        public void ParseSceneChanger(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "SceneChanger") return;
            try
            {
                this.mSceneChanger.ShowTipScene = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "showTipScene", string.Empty), 0);
                this.mSceneChanger.ShowHeroScene = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "showHeroScene", string.Empty), 50);
                this.mSceneChanger.ShowGuideScene = ExtensionHelper.ToInt32(DataSheet.GetNodeFieldValue(node, "showGuideScene", string.Empty), 50);
                // GetInt32ListNodeFieldValue takes no default argument, so the result for an
                // absent heroList depends on that helper alone. Because this line runs last, an
                // exception on an earlier line leaves the previous list in place.
                this.mSceneChanger.HeroList = DataSheet.GetInt32ListNodeFieldValue(node, "heroList");

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_SceneChanger SceneChanger
        {
            get
            {
                return this.mSceneChanger;
            }
        }


        /// <summary>
        /// Reads seven booleans, one per battle mode, through ToBool. Only CanRunNormalDungeon
        /// defaults to true; the other six default to false.
        /// </summary>
        public void ParseSecondWaveHeroMove(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "SecondWaveHeroMove") return;
            try
            {
                this.mSecondWaveHeroMove.CanRunNormalDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canRunNormalDungeon", string.Empty), true);
                this.mSecondWaveHeroMove.CanRunTower = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canRunTower", string.Empty), false);
                this.mSecondWaveHeroMove.CanRunInstanceDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canRunInstanceDungeon", string.Empty), false);
                this.mSecondWaveHeroMove.CanRunGoldDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canRunGoldDungeon", string.Empty), false);
                this.mSecondWaveHeroMove.CanRunWorldBoss = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canRunWorldBoss", string.Empty), false);
                this.mSecondWaveHeroMove.CanRunPvP = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canRunPvP", string.Empty), false);
                this.mSecondWaveHeroMove.CanRunHeroPieceDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canRunHeroPieceDungeon", string.Empty), false);

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_SecondWaveHeroMove SecondWaveHeroMove
        {
            get
            {
                return this.mSecondWaveHeroMove;
            }
        }


        /// <summary>
        /// Covers the same seven modes as ParseSecondWaveHeroMove, but the defaults are reversed:
        /// all are true except CanShowGoldDungeon. The two sets of flags are stored separately, and
        /// nothing here links them.
        /// </summary>
        public void ParseShowBattleProgress(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "ShowBattleProgress") return;
            try
            {
                this.mShowBattleProgress.CanShowNormalDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canShowNormalDungeon", string.Empty), true);
                this.mShowBattleProgress.CanShowTower = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canShowTower", string.Empty), true);
                this.mShowBattleProgress.CanShowInstanceDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canShowInstanceDungeon", string.Empty), true);
                this.mShowBattleProgress.CanShowGoldDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canShowGoldDungeon", string.Empty), false);
                this.mShowBattleProgress.CanShowWorldBoss = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canShowWorldBoss", string.Empty), true);
                this.mShowBattleProgress.CanShowPvP = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canShowPvP", string.Empty), true);
                this.mShowBattleProgress.CanShowHeroPieceDungeon = ExtensionHelper.ToBool(DataSheet.GetNodeFieldValue(node, "canShowHeroPieceDungeon", string.Empty), true);

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_ShowBattleProgress ShowBattleProgress
        {
            get
            {
                return this.mShowBattleProgress;
            }
        }


        /// <summary>
        /// Reads a float multiplier with a default of 0.6f and a string name with a default of
        /// "easeOutCirc".
        /// </summary>
        public void ParseHeroMove(System.Xml.XmlNode node)
        {
            if (node == null || node.Name != "HeroMove") return;
            try
            {
                this.mHeroMove.NormalAttackTimeMulti = ExtensionHelper.ToFloat(DataSheet.GetNodeFieldValue(node, "normalAttackTimeMulti", string.Empty), 0.6f);
                // The string is stored exactly as read, with no check against any known set of
                // names. Code that reads HeroMoveTo therefore has to handle values it does not
                // recognise.
                this.mHeroMove.HeroMoveTo = DataSheet.GetNodeFieldValue(node, "heroMoveTo", "easeOutCirc");

            }catch (System.Exception _exc){
                ExceptionLog.Log(_exc);}
        }
        public _Tree_SystemConfig._Tree_HeroMove HeroMove
        {
            get
            {
                return this.mHeroMove;
            }
        }
    }
}
