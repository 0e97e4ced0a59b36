/// <summary>
/// Rules of heroes read from the sheets.
/// </summary>
public static class HeroHelper
{
    // Star particles needed to evolve a hero of this grade.
    public static int GetEvolveNeedStarParticle(DataSheet.E_STARGRADE starGrade)
    {
        var need = SingletonFactory<DataSheet>.Ins().SystemConfig.EvolveNeedParticle;
        return PickEvolveFrom(starGrade, need.EvolveFrom1Star, need.EvolveFrom2Star, need.EvolveFrom3Star, need.EvolveFrom4Star, need.EvolveFrom5Star);
    }

    // Picks the setting of the grade a hero evolves from; a 6 star hero has no step.
    internal static int PickEvolveFrom(DataSheet.E_STARGRADE starGrade, int from1Star, int from2Star, int from3Star, int from4Star, int from5Star)
    {
        switch (starGrade)
        {
            case DataSheet.E_STARGRADE.STAR_GRADE_1: return from1Star;
            case DataSheet.E_STARGRADE.STAR_GRADE_2: return from2Star;
            case DataSheet.E_STARGRADE.STAR_GRADE_3: return from3Star;
            case DataSheet.E_STARGRADE.STAR_GRADE_4: return from4Star;
            case DataSheet.E_STARGRADE.STAR_GRADE_5: return from5Star;
        }
        return int.MaxValue;
    }

    public static string GetHeroDispName(DataSheet.HeroData heroData)
    {
        return SingletonFactory<DataSheet>.Ins().GetHeroDataDispString(heroData.HeroTemplateId);
    }

    // The class's name, the display string STR_HERO_CLASS_ and the class, e.g. STR_HERO_CLASS_HC_FIGHTER.
    public static string GetHeroClassString(DataSheet.E_HERO_CLASS heroClass)
    {
        E_DisplayString displayString;
        if (!System.Enum.TryParse("STR_HERO_CLASS_" + heroClass, out displayString))
        {
            return heroClass.ToString();
        }
        return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(displayString);
    }

    // The class's icon, e.g. "class_fighter".
    public static string GetHeroClassSpriteName(DataSheet.E_HERO_CLASS heroClass)
    {
        return "class_" + heroClass.ToString().Substring("HC_".Length).ToLower();
    }

    // The hero's small picture of the rank lists.
    public static string GetHeroMiniThumbnailPath(int heroTemplateId)
    {
        return "Art/HeroThumbnail/" + heroTemplateId;
    }

    // One hit of a damage the server sent whole: hit curCount of maxCount takes an equal share
    // and the last hit the rest; the HP shown falls from the live HP by the share and ends at the
    // server's result HP.
    public static void CaculateDamage(int totalDamage, ref int sendDamage, int resultHp, ref int sendHp, int liveHp, int curCount, int maxCount)
    {
        int hitCount = System.Math.Max(maxCount, 1);
        int share = totalDamage / hitCount;
        if (hitCount == 1 || curCount >= hitCount)
        {
            sendDamage = totalDamage - share * (hitCount - 1);
            sendHp = resultHp;
            return;
        }
        sendDamage = share;
        sendHp = System.Math.Max(resultHp, liveHp - share);
    }

    // Spawns the hero on the battle field: its model at the position's place plus the offset,
    // facing as the place does, with its animation, character and floating texts; the battle's
    // heroes then know it. A helper stands like the others. Null for a hero with no data.
    public static UnityEngine.GameObject InstantiateHeroForBattle(UnityEngine.Transform parent, HERO_POS heroPos, int heroTemplateId, int heroLevel, UnityEngine.Vector3 offset, bool isHelper)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        UnityEngine.GameObject hero = heroData == null ? null : UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate(heroData.HeroShapeName);
        if (hero == null)
        {
            return null;
        }
        hero.transform.parent = parent;
        HeroPosData heroPosData = HeroPosDirHelper.GetHeroPosData(heroPos);
        if (heroPosData != null)
        {
            hero.transform.position = heroPosData.WorldPos + offset;
            hero.transform.rotation = heroPosData.WorldRotation;
        }
        Unity3dHelper.Component<HeroAnimation>(hero).PlayAnimation(AniHelper.IDLE_STATE);
        new UnityEngine.GameObject("HUD").AddComponent<ShowFontHud>().transform.parent = hero.transform;
        Unity3dHelper.Component<BattleCharacter>(hero).SetHeroPos(heroPos);
        SingletonFactory<BattleHeroDataManager>.Ins().HeroSpawned(heroPos, hero);
        return hero;
    }

    public static bool IsWorldBoss(int heroTemplateId)
    {
        foreach (DataSheet.WorldBossData worldBossData in SingletonFactory<DataSheet>.Ins().GetWorldBossDataDictionary().Values)
        {
            if (worldBossData.HeroTemplateId == heroTemplateId)
            {
                return true;
            }
        }
        return false;
    }

    // A hero whose normal attack throws nothing strikes from near.
    public static bool IsNearNormalAttack(int heroTemplateId)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        return heroData == null || string.IsNullOrEmpty(heroData.NormalAttackRangeProjectile);
    }

    // The animations' sample rate: the sheet counts hits in frames of it.
    const float ANIMATION_FRAMES_PER_SECOND = 30f;

    // When the state playing now hits, in seconds from its start: its AnimationHit row's hit
    // frames (a row is named after its state).
    public static System.Collections.Generic.List<float> GetAfterHitTime(UnityEngine.Animator animator)
    {
        UnityEngine.AnimatorStateInfo state = animator.GetCurrentAnimatorStateInfo(0);
        System.Collections.Generic.List<float> hitTimes = new System.Collections.Generic.List<float>();
        foreach (DataSheet.AnimationHit hit in SingletonFactory<DataSheet>.Ins().GetAnimationHitDictionary().Values)
        {
            if (!state.IsName("Base Layer." + hit.AnimationName))
            {
                continue;
            }
            foreach (int frame in new[] { hit.Hit1Frame, hit.Hit2Frame, hit.Hit3Frame, hit.Hit4Frame, hit.Hit5Frame, hit.Hit6Frame, hit.Hit7Frame, hit.Hit8Frame, hit.Hit9Frame, hit.Hit10Frame })
            {
                if (frame > 0)
                {
                    hitTimes.Add(frame / ANIMATION_FRAMES_PER_SECOND);
                }
            }
        }
        return hitTimes;
    }
}
