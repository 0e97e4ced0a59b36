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
        new GameObject("BattleStage").AddComponent<BattleStageManager>();
    }

    // A hero as the battle spawns it: its character, its floating texts and its HP.
    static GameObject SpawnHero(HERO_POS heroPos, int hp, Vector3 position)
    {
        GameObject hero = new GameObject("Hero" + heroPos);
        hero.transform.position = position;
        new GameObject("Hud").AddComponent<ShowFontHud>().transform.parent = hero.transform;
        hero.AddComponent<BattleCharacter>().SetHeroPos(heroPos);
        SingletonFactory<BattleHeroDataManager>.Ins().HeroSpawned(heroPos, hero);
        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(heroPos, hp, hp);
        return hero;
    }

    static SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect Effect(int skillTemplateId, DataSheet.E_EFFECT_TYPE type, int skillEffectId, HERO_POS caster, HERO_POS target, int arg1, int arg2, int arg3, bool isMain = true)
    {
        return new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect { invokeSkillTemplateId = skillTemplateId, skillEffectType = (int)type, skillEffectId = skillEffectId, caster = (int)caster, target = (int)target, skillEffectArg1 = arg1, skillEffectArg2 = arg2, skillEffectArg3 = arg3, isMain = isMain };
    }

    // The server's cast, as the client receives it.
    static void ReceiveCast(HERO_POS caster, int skillTemplateId, SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect[] effects,
                            SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.addRoundSkillEffect[] addRounds = null, SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.delRoundSkillEffect[] delRounds = null)
    {
        byte[] buffer = new byte[4096];
        int length = SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.MakePacket(buffer, (int)caster, skillTemplateId, false, 0, false, effects.ToList(),
            (addRounds ?? new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.addRoundSkillEffect[0]).ToList(), (delRounds ?? new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.delRoundSkillEffect[0]).ToList());
        PacketHandlerProcessor.Ins().HandleFrame(buffer.Take(length).ToArray());
    }

    static string[] Texts(GameObject hero)
    {
        return hero.GetComponentsInChildren<FloatingText>().Select(text => text.Text).ToArray();
    }

    static int State(GameObject hero)
    {
        return AniHelper.GetCurrentAniNameHash(hero.GetComponent<Animator>());
    }

    [Fact]
    public void The_servers_casts_play_in_order_with_the_passive_first_then_the_hit_then_a_stun_until_it_is_removed()
    {
        GameObject caster = SpawnHero(HERO_POS.USERHERO_1, 500, new Vector3(-2, 0, 0));
        GameObject target = SpawnHero(HERO_POS.ENEMYHERO_1, 500, new Vector3(2, 0, 0));
        Quaternion targetFacing = target.transform.rotation;
        ReceiveCast(HERO_POS.USERHERO_1, 0, new[]
        {
            Effect(7004, DataSheet.E_EFFECT_TYPE.HEAL, 303, HERO_POS.USERHERO_1, HERO_POS.USERHERO_1, 50, 500, 500, false),
            Effect(0, DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK, 0, HERO_POS.USERHERO_1, HERO_POS.ENEMYHERO_1, 120, 380, 500),
        });
        ReceiveCast(HERO_POS.USERHERO_1, 7003, new[] { Effect(7003, DataSheet.E_EFFECT_TYPE.DAMAGE, 301, HERO_POS.USERHERO_1, HERO_POS.ENEMYHERO_1, 80, 300, 500) },
            new[] { new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.addRoundSkillEffect((int)HERO_POS.USERHERO_1, (int)HERO_POS.ENEMYHERO_1, 7003, 302) });

        // The passive shown "attack after" comes first, then the swing; the hit waits for it.
        Assert.Equal(AniHelper.ATTACK_STATE, State(caster));
        Assert.True(Helpers.RunUntil(() => Texts(caster).Length == 2, 2000));
        Assert.Equal(new[] { "Second wind", "+50" }, Texts(caster).OrderBy(text => text.Length).Reverse().ToArray());
        Assert.Equal(500, SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1));

        Assert.True(Helpers.RunUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1) == 380, 2000));
        Assert.Equal(AniHelper.HIT_STATE, State(target));
        Assert.NotNull(target.FindChild("Fx_Basic_Attack_01(Clone)"));
        Assert.NotEqual(targetFacing, target.transform.rotation);
        Assert.True(Helpers.RunUntil(() => Texts(target).Contains("120"), 1000));

        // The next cast plays once the first has ended: the caster casts, the target is struck
        // and stunned.
        Assert.True(Helpers.RunUntil(() => State(caster) == AniHelper.CASTING1_STATE, 3000));
        Assert.Equal(targetFacing, target.transform.rotation);
        Assert.True(Helpers.RunUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1) == 300, 2000));
        Assert.Equal(target.transform.position, GameObject.Find("Fx_Thunder_Hit_01(Clone)").transform.position);
        Assert.NotNull(target.FindChildAndComponent<UITexture>("SkillEffectIcon_302").mainTexture);
        Assert.NotNull(target.FindChild("Abnormality_302"));
        Assert.Equal(AniHelper.STUN_STATE, State(target));

        Engine.Run(200);
        ReceiveCast(HERO_POS.USERHERO_1, 7003, new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffect[0], null,
            new[] { new SendPacket.SC_CASTSKILL_ACTIVATEEFFECT.delRoundSkillEffect((int)HERO_POS.USERHERO_1, (int)HERO_POS.ENEMYHERO_1, 7003, 302) });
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
        NormalAttackEffects hit = new NormalAttackEffects(new ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT.skillEffectTuple
        {
            skillEffectType = (int)DataSheet.E_EFFECT_TYPE.NORMAL_ATTACK, caster = (int)HERO_POS.USERHERO_2, target = (int)HERO_POS.ENEMYHERO_2,
            skillEffectArg1 = 100, skillEffectArg2 = 0, skillEffectArg3 = 100, isMain = true,
        });
        hit.SetMaxBehavioralCount(3);
        hit.SetMaxBehavioralCount(5);
        int[] hps = new int[3];
        for (int i = 0; i < 3; i++)
        {
            Assert.False(hit.IsFinishedEffect);
            hit.BeginBehavioralEffectWork();
            hps[i] = SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_2);
        }
        Assert.Equal(new[] { 67, 34, 0 }, hps);
        Assert.True(hit.IsFinishedEffect);
        hit.FinishedBehavioral();
        Assert.Equal(AniHelper.DEATH_STATE, State(target));

        ReceiveCast(HERO_POS.USERHERO_2, 0, new[] { Effect(0, DataSheet.E_EFFECT_TYPE.REVIVE, 0, HERO_POS.USERHERO_2, HERO_POS.ENEMYHERO_2, 40, 100, 0) });
        Assert.Equal(40, SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_2));
        Assert.Equal(AniHelper.IDLE_STATE, State(target));
        Engine.Run(100);
    }
}
