using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tools: the data verifiers over the sheets and views, and the asset-bundle test scene.
public class ToolsTests : IDisposable
{
    public ToolsTests()
    {
        Engine.Reset();
        Resources.RootPath = null;
        FirstInit.InitializeInOrder_DataSheet(true);
    }

    public void Dispose()
    {
        Resources.RootPath = null;
    }

    static void Check(bool expected, Func<bool> check, string logged)
    {
        bool result = true;
        var lines = Helpers.Logged(() => result = check());
        Assert.Equal(expected, result);
        if (logged != null)
        {
            Assert.Contains(lines, line => line.Contains(logged));
        }
    }

    [Fact]
    public void The_verifiers_pass_the_shipped_sheets_and_views()
    {
        Check(true, DataVerifierAtlasConfig.CheckAtlasConfig, null);
        Check(true, DataVerifierBattleStartAni.CheckBattleStartAniScript, null);
        Check(true, DataVerifierCharacterVoice.CheckCharacterVoice, null);
        Check(true, DataVerifierGoldDungeon.CheckGoldDungeonData, null);
        Check(true, DataVerifierItemIcon.CheckItemIcon, null);
        Check(true, DataVerifierLabelLocalize.CheckVerifierLabelLocalize, null);
        DataSheet.ImageTextViewer viewer = SingletonFactory<DataSheet>.Ins().GetImageTextViewer(1);
        viewer.ImageTextViewScriptIdList.Add(99);
        Check(true, DataVerifierImageTextViewer.CheckImageTextViewScriptIds, null);
        Assert.Equal(new[] { 11, 12 }, viewer.ImageTextViewScriptIdList);
    }

    [Fact]
    public void Each_verifier_fails_and_logs_the_fault_it_looks_for()
    {
        DataSheet sheet = SingletonFactory<DataSheet>.Ins();
        sheet.GetItemData(2001).ItemIconPath = "Art/Icon/Missing";
        Check(false, DataVerifierItemIcon.CheckItemIcon, "Art/Icon/Missing resource not exist");
        sheet.GetGoldDungeon(41).MapPrefabList.Add("Art/Map/Missing");
        Check(false, DataVerifierGoldDungeon.CheckGoldDungeonData, "Art/Map/Missing Back Prefab Is null!!");
        sheet.GetShop(301).ShopIconSpriteName = "shop_missing";
        Check(false, DataVerifierAtlasConfig.CheckAtlasConfig, "ShopIconSpriteName shop_missing Is Not Contains ShopAtlas!");
        DataSheet.CharacterVoice voice = new DataSheet.CharacterVoice { LaughterSound1 = "Sound/Missing" };
        sheet.GetCharacterVoiceDictionary()[voice.VoiceType] = voice;
        Check(false, DataVerifierCharacterVoice.CheckCharacterVoice, "Sound/Missing sound not exist");

        string root = Path.Combine(Path.GetTempPath(), "views-" + Guid.NewGuid());
        Directory.CreateDirectory(root);
        File.WriteAllText(Path.Combine(root, "Plain.prefab"), "<GameObject name=\"Plain\"><GameObject name=\"Title\"><Component type=\"UILabel\"/></GameObject></GameObject>");
        File.WriteAllText(Path.Combine(root, "Keyed.prefab"), "<GameObject name=\"Keyed\"><Component type=\"UILabel\"/><Component type=\"UILabelToLocalize\" localizeKey=\"NO_SUCH_KEY\" IsUseDisplayStringSheet=\"true\"/></GameObject>");
        Resources.RootPath = root;
        Check(false, DataVerifierLabelLocalize.CheckVerifierLabelLocalize, "Plain/Title Label is Not Has labelToLocalize Comp");
        Check(false, DataVerifierLabelLocalize.CheckVerifierLabelLocalize, "Keyed Label Has Empty DisplayString. Used Key NO_SUCH_KEY");
        Directory.Delete(root, true);
    }

    [Fact]
    public void The_asset_bundle_test_scene_reports_the_preload_and_loads_the_heroes()
    {
        GameObject scene = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Art/UI/AssetBundleTestUI"));
        UILabel label = scene.FindChildAndComponent<UILabel>("12_Label");
        scene.FindChild("60_DownLoadTest_btn").SendMessage("OnClick");
        Assert.Equal("ComplateDownload", label.text);
        scene.FindChild("70_LoadTest_btn").SendMessage("OnClick");
        Assert.NotNull(GameObject.Find("Knight(Clone)"));
        Assert.NotNull(GameObject.Find("Rogue(Clone)"));
    }
}
