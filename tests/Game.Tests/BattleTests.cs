/*
 * Drives the battle's client code through the engine's frame loop: each test spawns heroes, feeds
 * in server casts or play guide steps, then runs frames until the expected animation state,
 * floating text, HP, effect object or UI shows up. ReceiveCast builds a real
 * SC_CASTSKILL_ACTIVATEEFFECT packet and hands its bytes to the packet handler, so a cast passes
 * through parsing and queuing before it plays. Hero HP and slots are read back from the
 * BattleHeroDataManager singleton, texts from FloatingText components under the hero, and states
 * from the Animator's current hash. The constructor runs before every test: it resets the engine,
 * reloads the data sheets, sets back singleton fields that tests change, and adds a fresh
 * BattleStage.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The battle's scripts: the server's casts played on the heroes, the play guide and its scripts.
public class BattleTests
{
    public BattleTests()
    {
        Engine.Reset();
        Resources.RootPath = null;
        FirstInit.InitializeInOrder_DataSheet(true);
        SingletonFactory<AdminOption>.Ins().IsShowFont = true;
        // A talk an earlier test left open when its scene changed is gone with that scene.
        NpcUI.IsNpcUIOpened = false;
        // A plain battle: no play guide's map.
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_MapId = 0;
        // Tests find this object by its name, BattleStage, and read the speech balloon from under
        // it, so the name has to stay as it is.
        new GameObject("BattleStage").AddComponent<BattleStageManager>();
    }

    // A hero as the battle spawns it: its character, its floating texts and its HP.
    static GameObject SpawnHero(HERO_POS heroPos, int hp, Vector3 position)
    {
        // The ShowFontHud child is parented to the hero before the character is added; Texts later
        // searches the hero's children for FloatingText components.
        GameObject hero = new GameObject("Hero" + heroPos);
        hero.transform.position = position;
        new GameObject("Hud").AddComponent<ShowFontHud>().transform.parent = hero.transform;
        hero.AddComponent<BattleCharacter>().SetHeroPos(heroPos);
        SingletonFactory<BattleHeroDataManager>.Ins().HeroSpawned(heroPos, hero);
        // Current and max HP are both set to hp, so GetCurHpIfExist starts at hp (500 in the first
        // test, as its asserts check before the hit lands).
        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(heroPos, hp, hp);
        return hero;
    }

    /// <summary>
    /// Maps the arguments onto the packet's skillEffect fields; in these tests isMain false marks
    /// the passive effects that are shown together with the attack.
    /// </summary>
    static SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect Effect(int skillTemplateId, DataSheet.E_EFFECT_TYPE type, int skillEffectId, HERO_POS caster, HERO_POS target, int arg1, int arg2, int arg3, bool isMain = true)
    {
        return new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect { invokeSkillTemplateId = skillTemplateId, skillEffectType = (int)type, skillEffectId = skillEffectId, caster = (int)caster, target = (int)target, skillEffectArg1 = arg1, skillEffectArg2 = arg2, skillEffectArg3 = arg3, isMain = isMain };
    }

    // The server's cast, as the client receives it.
    static void ReceiveCast(HERO_POS caster, int skillTemplateId, SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect[] effects,
                            SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.addRoundSkillEffect[] addRounds = null, SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.delRoundSkillEffect[] delRounds = null)
    {
        // MakePacket fills the fixed 4096-byte buffer and returns how many bytes it wrote; only
        // that prefix is handed to HandleFrame.
        byte[] buffer = new byte[4096];
        // Round-effect arrays that are left out become empty lists, because the packet is always
        // built with both lists.
        int length = SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.MakePacket(buffer, (int)caster, skillTemplateId, false, 0, false, effects.ToList(),
            (addRounds ?? new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.addRoundSkillEffect[0]).ToList(), (delRounds ?? new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.delRoundSkillEffect[0]).ToList());
        PacketHandlerProcessor.Ins().HandleFrame(buffer.Take(length).ToArray());
    }

    static string[] Texts(GameObject hero)
    {
        // Texts come back in child order; tests that don't depend on that order sort them before
        // comparing.
        return hero.GetComponentsInChildren<FloatingText>().Select(text => text.Text).ToArray();
    }

    static int State(GameObject hero)
    {
        // The Animator's current state hash, which the tests compare with AniHelper's state
        // constants.
        return AniHelper.GetCurrentAniNameHash(hero.GetComponent<Animator>());
    }

    [Fact]
    public void The_servers_casts_play_in_order_with_the_passive_first_then_the_hit_then_a_stun_until_it_is_removed()
    {
        GameObject caster = SpawnHero(HERO_POS.USERHERO_1, 500, new Vector3(-2, 0, 0));
        GameObject target = SpawnHero(HERO_POS.ENEMYHERO_1, 500, new Vector3(2, 0, 0));
        Quaternion targetFacing = target.transform.rotation;
        // A passive heal (isMain false, 50 healed) and the basic attack. The asserts below show
        // that arg1 is the number floated over the target (120) and arg2 the HP it ends at (380).
        ReceiveCast(HERO_POS.USERHERO_1, 0, new[]
        {
            Effect(7004, DataSheet.E_EFFECT_TYPE.HEAL, 303, HERO_POS.USERHERO_1, HERO_POS.USERHERO_1, 50, 500, 500, false),
            Effect(0, DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK, 0, HERO_POS.USERHERO_1, HERO_POS.ENEMYHERO_1, 120, 380, 500),
        });
        // Sent before the first cast has played, so the client has to queue it. It strikes for 80,
        // down to 300, and adds round effect 302, which shows up as the stun icon and the
        // abnormality object.
        ReceiveCast(HERO_POS.USERHERO_1, 7003, new[] { Effect(7003, DataSheet.E_EFFECT_TYPE.DAMAGE, 301, HERO_POS.USERHERO_1, HERO_POS.ENEMYHERO_1, 80, 300, 500) },
            new[] { new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.addRoundSkillEffect((int)HERO_POS.USERHERO_1, (int)HERO_POS.ENEMYHERO_1, 7003, 302) });

        // The passive shown "attack after" comes first, then the swing; the hit waits for it.
        Assert.Equal(AniHelper.ATTACK_STATE, State(caster));
        Assert.True(Helpers.RunUntil(() => Texts(caster).Length == 2, 2000));
        // Sorted longest first, the caster's two texts are the passive's name, then its +50.
        Assert.Equal(new[] { "Second wind", "+50" }, Texts(caster).OrderBy(text => text.Length).Reverse().ToArray());
        // The enemy's HP has not moved yet: the damage is applied when the hit plays, not when the
        // packet is received.
        Assert.Equal(500, SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1));

        Assert.True(Helpers.RunUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1) == 380, 2000));
        Assert.Equal(AniHelper.HIT_STATE, State(target));
        Assert.NotNull(target.FindChild("Fx_Basic_Attack_01(Clone)"));
        // The hit turns the target away from its starting facing; it is back at that facing once
        // the next cast begins.
        Assert.NotEqual(targetFacing, target.transform.rotation);
        Assert.True(Helpers.RunUntil(() => Texts(target).Contains("120"), 1000));

        // The next cast plays once the first has ended: the caster casts, the target is struck
        // and stunned.
        Assert.True(Helpers.RunUntil(() => State(caster) == AniHelper.CASTING1_STATE, 3000));
        Assert.Equal(targetFacing, target.transform.rotation);
        Assert.True(Helpers.RunUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1) == 300, 2000));
        // The thunder effect is found by its clone name and sits at the target's position.
        Assert.Equal(target.transform.position, GameObject.Find("Fx_Thunder_Hit_01(Clone)").transform.position);
        Assert.NotNull(target.FindChildAndComponent<UITexture>("SkillEffectIcon_302").mainTexture);
        Assert.NotNull(target.FindChild("Abnormality_302"));
        Assert.Equal(AniHelper.STUN_STATE, State(target));

        // Runs the engine on before the removal arrives, to show that the stun holds until a
        // delRound removes it.
        Engine.Run(200);
        ReceiveCast(HERO_POS.USERHERO_1, 7003, new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect[0], null,
            new[] { new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.delRoundSkillEffect((int)HERO_POS.USERHERO_1, (int)HERO_POS.ENEMYHERO_1, 7003, 302) });
        // Removing round effect 302 takes away both the abnormality and the icon and returns the
        // target to idle.
        Assert.True(Helpers.RunUntil(() => target.FindChild("Abnormality_302") == null, 3000));
        Assert.Null(target.FindChild("SkillEffectIcon_302"));
        Assert.Equal(AniHelper.IDLE_STATE, State(target));
        Engine.Run(100);
    }

    [Fact]
    public void A_hit_repeated_shares_its_damage_over_the_hits_the_last_fells_the_hero_and_a_revival_raises_it()
    {
        SpawnHero(HERO_POS.USERHERO_2, 500, Vector3.zero);
        GameObject target = SpawnHero(HERO_POS.ENEMYHERO_2, 100, Vector3.one);
        // Built straight from a parsed tuple so that the hits can be driven by hand: 100 damage,
        // arg2 0 as the HP to end at, arg3 100 matching the hero's max.
        NormalAttackEffects hit = new NormalAttackEffects(new ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple
        {
            skillEffectType = (int)DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK, caster = (int)HERO_POS.USERHERO_2, target = (int)HERO_POS.ENEMYHERO_2,
            skillEffectArg1 = 100, skillEffectArg2 = 0, skillEffectArg3 = 100, isMain = true,
        });
        hit.SetMaxBehavioralCount(3);
        // The second count does not replace the first: the loop below ends finished after 3 hits,
        // not 5.
        hit.SetMaxBehavioralCount(5);
        int[] hps = new int[3];
        for (int i = 0; i < 3; i++)
        {
            Assert.False(hit.IsFinishedEffect);
            hit.BeginBehavioralEffectWork();
            hps[i] = SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_2);
        }
        // 100 is split over 3 hits. The first two take 33 each (100 to 67 to 34), and the last
        // sets the HP to arg2's 0, so it also takes the remainder.
        Assert.Equal(new[] { 67, 34, 0 }, hps);
        Assert.True(hit.IsFinishedEffect);
        // Finishing a hit that brought the hero to 0 plays the death state.
        hit.FinishedBehavioral();
        Assert.Equal(AniHelper.DEATH_STATE, State(target));

        // Revival arg1 of 40 is the HP the hero comes back with, and the hero goes from the death
        // state to idle.
        ReceiveCast(HERO_POS.USERHERO_2, 0, new[] { Effect(0, DataSheet.E_EFFECT_TYPE.REVIVE, 0, HERO_POS.USERHERO_2, HERO_POS.ENEMYHERO_2, 40, 100, 0) });
        Assert.Equal(40, SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_2));
        Assert.Equal(AniHelper.IDLE_STATE, State(target));
        Engine.Run(100);
    }

    [Fact]
    public void A_passive_shown_with_the_attack_waits_for_the_swing_an_evaded_hit_floats_no_number_and_an_immune_target_says_so()
    {
        GameObject caster = SpawnHero(HERO_POS.USERHERO_3, 500, Vector3.zero);
        GameObject target = SpawnHero(HERO_POS.ENEMYHERO_3, 500, Vector3.one);
        SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect evaded = Effect(0, DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK, 0, HERO_POS.USERHERO_3, HERO_POS.ENEMYHERO_3, 0, 500, 500);
        // An evaded attack floats no number on the target, even though it carries damage
        // arguments.
        evaded.isEvade = true;
        SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect resisted = Effect(7003, DataSheet.E_EFFECT_TYPE.STUN, 302, HERO_POS.USERHERO_3, HERO_POS.ENEMYHERO_3, 0, 0, 0, false);
        // An immune stun floats a message on the target instead of stunning it.
        resisted.isImmune = true;
        ReceiveCast(HERO_POS.USERHERO_3, 0, new[] { Effect(7005, DataSheet.E_EFFECT_TYPE.HEAL, 303, HERO_POS.USERHERO_3, HERO_POS.USERHERO_3, 30, 500, 500, false), evaded, resisted });
        // After a few frames the passive still shows nothing on the caster.
        Engine.Run(5);
        Assert.Empty(Texts(caster));
        Assert.True(Helpers.RunUntil(() => Texts(caster).Length == 2, 3000));
        // Sorted alphabetically, the caster's texts are the heal's +30 and the passive's name,
        // Drain.
        Assert.Equal(new[] { "+30", "Drain" }, Texts(caster).OrderBy(text => text).ToArray());
        Assert.True(Helpers.RunUntil(() => Texts(target).Length == 1, 1000));
        Assert.Equal("Immune to stun", Texts(target)[0]);
        // The evaded hit must not play a hit reaction; a target with no Animator also passes.
        Assert.True(target.GetComponent<Animator>() == null || State(target) != AniHelper.HIT_STATE);
        Engine.Run(100);
    }

    static DataSheet.PlayGuideActionScriptData Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE heroPos, DataSheet.E_ACTION_TYPE_PLAY_GUIDE actionType, DataSheet.E_HERO_POS_IN_PLAY_GUIDE target = DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_NONE, float eventTime = 0f)
    {
        return new DataSheet.PlayGuideActionScriptData { HeroPos = heroPos, HeroActionType = actionType, TargetPos1 = target, EventTime = eventTime };
    }

    /// <summary>
    /// Plays one guide step and fails with the action type's name if its callback does not come
    /// within the limit.
    /// </summary>
    static void PlayStep(DataSheet.PlayGuideActionScriptData step)
    {
        bool done = false;
        ActionSriptHandler.GetAction(step.HeroActionType).ProcessScript(step, () => done = true);
        Assert.True(Helpers.RunUntil(() => done, 5000), step.HeroActionType + " never called back");
    }

    [Fact]
    public void Each_hero_action_script_plays_on_its_hero_and_calls_back_when_done()
    {
        Transform stage = GameObject.Find("BattleStage").transform;
        UserBattleContext context = new UserBattleContext();
        // A battle context holding the knight's template at USERHERO_1 is set as current before
        // the heroes are instantiated.
        context.HeroList.Add(new UserBattleHeroData { HeroPos = HERO_POS.USERHERO_1, HeroTemplateId = 101 });
        SingletonFactory<PersistantFromLobby>.Ins().CurrentUserBattleContext = context;
        GameObject knight = HeroHelper.InstantiateHeroForBattle(stage, HERO_POS.USERHERO_1, 101, 0, Vector3.zero, false);
        GameObject priest = HeroHelper.InstantiateHeroForBattle(stage, HERO_POS.USERHERO_2, 102, 0, Vector3.zero, false);
        GameObject rogue = HeroHelper.InstantiateHeroForBattle(stage, HERO_POS.ENEMYHERO_1, 103, 0, Vector3.zero, false);
        // Zero was passed as the position, yet ENEMYHERO_1 ends up at (2, 0, 0), so its placement
        // follows the slot.
        Assert.Equal(new Vector3(2, 0, 0), rogue.transform.position);

        // A normal attack, with the step's line in a balloon over the hero.
        DataSheet.PlayGuideActionScriptData attack = Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_NORMAL_ATTAK, DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1);
        attack.DispScript = "Hya!";
        // A null callback is accepted here; the end of the attack is observed through the rogue's
        // hit state instead.
        ActionSriptHandler.GetAction(attack.HeroActionType).ProcessScript(attack, null);
        Assert.Equal(AniHelper.ATTACK_STATE, State(knight));
        Assert.Equal("Hya!", stage.gameObject.FindChild("LEFT_BALOON").FindChildAndComponent<UILabel>("Label").text);
        Assert.True(Helpers.RunUntil(() => State(rogue) == AniHelper.HIT_STATE, 3000));

        // A skill: the hero casts its first skill, which strikes and stuns.
        bool isCast = false;
        ActionSriptHandler.GetAction(DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_1).ProcessScript(Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_1, DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1), () => isCast = true);
        Assert.Equal(AniHelper.CASTING1_STATE, State(knight));
        Assert.True(Helpers.RunUntil(() => GameObject.Find("Fx_Thunder_Hit_01(Clone)") != null, 3000));
        Assert.NotNull(rogue.FindChild("Abnormality_302"));
        Assert.True(Helpers.RunUntil(() => isCast, 3000));
        // With a step time longer than the cast, the cast's end calls back and the step time adds
        // no second call.
        int callbacks = 0;
        // A step time of 5 outlasts the cast. The further Engine.Run(180) after the first callback
        // covers that step time, and the count still stays at one.
        ActionSriptHandler.GetAction(DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_1).ProcessScript(Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_ACTIVIE_SKILL_1, DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1, 5f), () => callbacks++);
        Assert.True(Helpers.RunUntil(() => callbacks == 1, 3000));
        Engine.Run(180);
        Assert.Equal(1, callbacks);

        DataSheet.PlayGuideActionScriptData run = Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_RUN, DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1, 0.5f);
        // The offset is applied to the target's place: ENEMYHERO_1 at (2, 0, 0) with -1 on x gives
        // the (1, 0, 0) asserted below.
        run.TargetPos1_offset = "-1,0,0";
        run.MoveTime = 0.5f;
        PlayStep(run);
        Assert.Equal(new Vector3(1, 0, 0), priest.transform.position);
        Assert.Equal(AniHelper.IDLE_STATE, State(priest));

        PlayStep(Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_STURN, eventTime: 0.2f));
        Assert.Equal(AniHelper.STUN_STATE, State(rogue));
        PlayStep(Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_WIN));
        Assert.Equal(AniHelper.IDLE_STATE, State(knight));

        DataSheet.PlayGuideActionScriptData turn = Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_JUST_SHOW_SCRIPT, eventTime: 0.6f);
        // The rotation offset turns the priest; its yaw is then asserted as 180 to one decimal
        // place.
        turn.HeroRotationOffset = "0,90,0";
        PlayStep(turn);
        Assert.Equal(180f, priest.transform.eulerAngles.y, 1);

        Vector3 knightPlace = knight.transform.position;
        // Swapping positions moves the priest onto the knight's spot and also swaps the slots: the
        // priest becomes the USERHERO_1 hero and the knight's character reports USERHERO_2.
        PlayStep(Step(DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1, DataSheet.E_ACTION_TYPE_PLAY_GUIDE.EAT_CHANGE_HERO_POS, DataSheet.E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_2));
        Assert.Equal(knightPlace, priest.transform.position);
        Assert.Same(priest, SingletonFactory<BattleHeroDataManager>.Ins().GetHero(HERO_POS.USERHERO_1));
        Assert.Equal(HERO_POS.USERHERO_2, knight.GetComponent<BattleCharacter>().HeroPos);
    }

    [Fact]
    public void A_play_guide_map_spawns_its_heroes_and_runs_its_events_in_order_up_to_the_lobby()
    {
        // Registers the program's scenes before entering the battle; this test ends up in the
        // lobby scene.
        Program.RegisterScenes();
        PersistantFromLobby lobby = SingletonFactory<PersistantFromLobby>.Ins();
        lobby.HoldingUserData.LastClearedMapId = 30;
        // Enters map 31 with map 30 recorded as the last cleared; the asserts that follow show it
        // playing as a play guide map with its own heroes.
        lobby.FromLobbyEnterGame(false, 31, SA.common.Datas.BattleDefine.BATTLETYPE.NORMAL_DUNGEON, false, 0, false, false);
        BattleHeroDataManager heroes = SingletonFactory<BattleHeroDataManager>.Ins();
        // Checks the name as well as the slot, so the wait ends only once the map's Rogue fills
        // ENEMYHERO_1.
        Assert.True(Helpers.RunUntil(() => heroes.GetHero(HERO_POS.ENEMYHERO_1) != null && heroes.GetHero(HERO_POS.ENEMYHERO_1).name == "Rogue(Clone)", 3000));
        GameObject knight = heroes.GetHero(HERO_POS.USERHERO_1);
        GameObject rogue = heroes.GetHero(HERO_POS.ENEMYHERO_1);
        Assert.Equal("Knight(Clone)", knight.name);
        Assert.Equal("Priest(Clone)", heroes.GetHero(HERO_POS.USERHERO_2).name);
        // The map places the knight at (-2, 0, 1) and gives enemy slot 1 template 103.
        Assert.Equal(new Vector3(-2, 0, 1), knight.transform.position);
        Assert.Equal(103, BattleStageManager.GetHeroTemplateId(HERO_POS.ENEMYHERO_1));

        // The hero action script: the knight attacks with its line, then the rogue is stunned.
        Assert.True(Helpers.RunUntil(() => State(knight) == AniHelper.ATTACK_STATE, 3000));
        Assert.Equal("Watch this!", GameObject.Find("BattleStage").FindChild("LEFT_BALOON").FindChildAndComponent<UILabel>("Label").text);
        // A trigger with nothing queued, checked meanwhile, calls back at once and leaves the guide's own events playing.
        int battleEndCalls = 0;
        SingletonFactory<PlayGuideEventManager>.Ins().CheckAndInvokeEvent(DataSheet.E_WHEN_PLAY_GUIDE_EVENT.EWP_BATTLE_END, () => battleEndCalls++);
        Assert.Equal(1, battleEndCalls);
        Assert.True(Helpers.RunUntil(() => State(rogue) == AniHelper.STUN_STATE, 5000));

        // The NPC's talk, until it is read.
        Assert.True(Helpers.RunUntil(() => GameObject.Find("NpcUI") != null, 3000));
        Assert.Equal("Too strong. Fall back!", GameObject.Find("NpcUI").FindChildAndComponent<UILabel>("Script_Label").text);
        Assert.Null(GameObject.Find("StarCollectingDirectUI"));
        GameObject.Find("NpcUI").FindChild("Next_btn").SendMessage("OnClick");

        // The stars collected: the first is lit, the two added light up.
        Assert.True(Helpers.RunUntil(() => GameObject.Find("StarCollectingDirectUI") != null, 3000));
        GameObject stars = GameObject.Find("StarCollectingDirectUI").FindChild("Star_Grid");
        Assert.Equal(new[] { "star_on", "star_off", "star_off" }, stars.GetComponentsInChildren<UISprite>().Select(star => star.spriteName));
        // Waits on the last star only, at child index 2.
        Assert.True(Helpers.RunUntil(() => stars.transform.GetChild(2).GetComponent<UISprite>().spriteName == "star_on", 3000));

        // The team runs away under the fade, then the guide goes to the lobby.
        Assert.True(Helpers.RunUntil(() => State(knight) == AniHelper.RUN_STATE, 3000));
        Assert.True(Helpers.RunUntil(() => GameObject.Find("LobbyUI") != null, 10000));
        // The guide's own run to the lobby did not call the battle end callback a second time.
        Assert.Equal(1, battleEndCalls);
        // Sets the map choice back to 0, the plain battle that the constructor also sets.
        lobby.UserSelected_MapId = 0;
    }
}
