/*
 * Tests for the tools: the data verifiers over the loaded sheet and view prefabs, the asset-bundle
 * test scene, the effect preview and the host's click command. Each verifier first runs on the
 * shipped data and must pass. It then runs again after the test plants one fault in the sheet, or
 * points Resources at temporary prefab files, and must fail. Check runs a verifier while
 * collecting its log output, so a failure can be matched to its message. The preview test steps
 * the engine frame by frame to time hit effects against the sheet's hit frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tools: the data verifiers over the sheets and views, the asset-bundle test scene and the
// effect preview.
public class ToolsTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with a reset engine, no
    /// Resources root override and a freshly initialized sheet, and faults planted by one test
    /// never reach another.
    /// </summary>
    public ToolsTests()
    {
        Engine.Reset();
        Resources.RootPath = null;
        FirstInit.InitializeInOrder_DataSheet(true);
    }

    /// <summary>
    /// This runs even when an assertion throws, so a test that redirected Resources to a temp
    /// folder does not leave that path set.
    /// </summary>
    public void Dispose()
    {
        Resources.RootPath = null;
    }

    /// <summary>
    /// A null logged skips the log assertion, which lets passing runs require no message at all.
    /// </summary>
    static void Check(bool expected, Func<bool> check, string logged)
    {
        bool result = true;
        var lines = Helpers.Logged(() => result = check());
        Assert.Equal(expected, result);
        if (logged != null)
        {
            // The match is a substring, so the expected text only needs to appear somewhere within
            // one logged line.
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
        // Script id 99 is appended to viewer 1. The verifier still returns true, and the list
        // reads 11, 12 afterwards, so this check drops the unknown id instead of reporting it.
        DataSheet.ImageTextViewer viewer = SingletonFactory<DataSheet>.Ins().GetImageTextViewer(1);
        viewer.ImageTextViewScriptIdList.Add(99);
        Check(true, DataVerifierImageTextViewer.CheckImageTextViewScriptIds, null);
        Assert.Equal(new[] { 11, 12 }, viewer.ImageTextViewScriptIdList);
    }

    [Fact]
    public void Each_verifier_fails_and_logs_the_fault_it_looks_for()
    {
        // Faults pile up within this test, but each verifier only reads its own kind of data, so
        // each call fails on the fault planted just before it.
        DataSheet sheet = SingletonFactory<DataSheet>.Ins();
        sheet.GetItemData(2001).ItemIconPath = "Art/Icon/Missing";
        Check(false, DataVerifierItemIcon.CheckItemIcon, "Art/Icon/Missing resource not exist");
        sheet.GetGoldDungeon(41).MapPrefabList.Add("Art/Map/Missing");
        Check(false, DataVerifierGoldDungeon.CheckGoldDungeonData, "Art/Map/Missing Back Prefab Is null!!");
        sheet.GetShop(301).ShopIconSpriteName = "shop_missing";
        Check(false, DataVerifierAtlasConfig.CheckAtlasConfig, "ShopIconSpriteName shop_missing Is Not Contains ShopAtlas!");
        DataSheet.CharacterVoice voice = new DataSheet.CharacterVoice { LaughterSound1 = "Sound/Missing" };
        // The new voice is stored under its own VoiceType key, replacing any entry that already
        // had that key.
        sheet.GetCharacterVoiceDictionary()[voice.VoiceType] = voice;
        Check(false, DataVerifierCharacterVoice.CheckCharacterVoice, "Sound/Missing sound not exist");

        // The Guid keeps parallel or repeated runs from sharing a folder. Plain has a UILabel
        // child with no localize component, and Keyed has a localize key with no display string.
        string root = Path.Combine(Path.GetTempPath(), "views-" + Guid.NewGuid());
        Directory.CreateDirectory(root);
        File.WriteAllText(Path.Combine(root, "Plain.prefab"), "<GameObject name=\"Plain\"><GameObject name=\"Title\"><Component type=\"UILabel\"/></GameObject></GameObject>");
        File.WriteAllText(Path.Combine(root, "Keyed.prefab"), "<GameObject name=\"Keyed\"><Component type=\"UILabel\"/><Component type=\"UILabelToLocalize\" localizeKey=\"NO_SUCH_KEY\" IsUseDisplayStringSheet=\"true\"/></GameObject>");
        Resources.RootPath = root;
        // Both calls run the same verifier, and each asserts a different line of its log.
        Check(false, DataVerifierLabelLocalize.CheckVerifierLabelLocalize, "Plain/Title Label is Not Has labelToLocalize Comp");
        Check(false, DataVerifierLabelLocalize.CheckVerifierLabelLocalize, "Keyed Label Has Empty DisplayString. Used Key NO_SUCH_KEY");
        Directory.Delete(root, true);
    }

    [Fact]
    public void The_asset_bundle_test_scene_reports_the_preload_and_loads_the_heroes()
    {
        GameObject scene = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Art/UI/AssetBundleTestUI"));
        UILabel label = scene.FindChildAndComponent<UILabel>("12_Label");
        // SendMessage calls each OnClick on the button's components, which drives the scene much
        // as a real click would.
        scene.FindChild("60_DownLoadTest_btn").SendMessage("OnClick");
        Assert.Equal("ComplateDownload", label.text);
        scene.FindChild("70_LoadTest_btn").SendMessage("OnClick");
        Assert.NotNull(GameObject.Find("Knight(Clone)"));
        Assert.NotNull(GameObject.Find("Rogue(Clone)"));
    }

    [Fact]
    public void The_effect_preview_places_the_hero_plays_a_skill_with_its_cast_and_hits_on_dummy_enemies_and_stops()
    {
        // With this flag set, the new hero is placed on the left at x = -3.
        SingletonFactory<EffectEditorToolHelper>.Ins().IsHeroCreatedLeft = true;
        GameObject hero = new GameObject("Preview");
        hero.AddComponent<Animator>();
        CharacterAnimator preview = hero.AddComponent<CharacterAnimator>();
        preview.HeroTemplateId = 101;
        Assert.Equal(new Vector3(-3, 0, 0), hero.transform.position);

        // Each call adds a numbered enemy, and the second one lands at (3, 0, -1).
        preview.CreateTarget();
        preview.CreateTarget();
        Assert.Equal(new[] { "Enemy 1", "Enemy 2" }, preview.targets.Select(target => target.name));
        Assert.Equal(new Vector3(3, 0, -1), preview.targets[1].transform.position);

        // The hero's Casting1 skill (7003), chosen as the Inspector does: its cast shows on the
        // hero, then its hit on each enemy.
        Program.Run("set Preview selectedAni Casting1", Console.Out);
        preview.StartAnimation(7003);
        Assert.Equal(AniHelper.CASTING1_STATE, AniHelper.GetCurrentAniNameHash(hero.GetComponent<Animator>()));
        Assert.NotNull(hero.FindChild("Effect"));
        // Casting1 hits at the sheet's frame 18 (0.6 s).
        Engine.Run(16);
        Assert.All(preview.targets, target => Assert.Null(target.FindChild("Fx_Thunder_Hit_01(Clone)")));
        Engine.Run(3);
        Assert.All(preview.targets, target => Assert.NotNull(target.FindChild("Fx_Thunder_Hit_01(Clone)")));
        Assert.All(preview.targets, target => Assert.Equal(AniHelper.HIT_STATE, AniHelper.GetCurrentAniNameHash(target.GetComponent<Animator>())));

        preview.StopAnimation();
        Assert.Null(hero.FindChild("Effect"));
        Assert.Equal(AniHelper.IDLE_STATE, AniHelper.GetCurrentAniNameHash(hero.GetComponent<Animator>()));
        GameObject first = preview.targets[0];
        preview.RemoveTarget();
        // Unity destroys objects at the end of a frame, so this frame is needed before the
        // destroyed enemy compares equal to null.
        Engine.Frame();
        Assert.Empty(preview.targets);
        Assert.True(first == null);
    }

    [Fact]
    public void The_host_reaches_the_window_opened_last_and_the_nth_of_same_named_rows()
    {
        // Both windows share a name. The upper one is created second, so it counts as the window
        // opened last.
        GameObject lower = new GameObject("Window");
        GameObject upper = new GameObject("Window");
        GameObject clicked = null;
        foreach (GameObject window in new[] { lower, upper })
            for (int i = 0; i < 2; i++)
            {
                GameObject button = new GameObject("Button");
                button.transform.parent = new GameObject("Row") { transform = { parent = window.transform } }.transform;
                UIEventListener.Get(button).onClick = sender => clicked = sender;
            }
        // The index is 1-based: Row[2] selects the second Row, while a bare Row selects the first.
        Program.Run("click Window/Row[2]/Button", Console.Out);
        Assert.Same(upper.transform.GetChild(1).GetChild(0).gameObject, clicked);
        Program.Run("click Window/Row/Button", Console.Out);
        Assert.Same(upper.transform.GetChild(0).GetChild(0).gameObject, clicked);
    }
}
