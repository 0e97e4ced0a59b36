using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle's heroes by position: the object spawned there and the HP the server last sent.
/// </summary>
public class BattleHeroDataManager : SingletonFactory<BattleHeroDataManager>
{
    class HeroHp
    {
        public int CurHp;
        public int MaxHp;
    }

    private Dictionary<HERO_POS, GameObject> mHeroes = new Dictionary<HERO_POS, GameObject>();
    private Dictionary<HERO_POS, HeroHp> mHeroHps = new Dictionary<HERO_POS, HeroHp>();

    public void HeroSpawned(HERO_POS heroPos, GameObject heroObject)
    {
        mHeroes[heroPos] = heroObject;
    }

    public GameObject GetHero(HERO_POS heroPos)
    {
        return mHeroes.GetVal(heroPos);
    }

    public void setHeroHpInfo(HERO_POS heroPos, int curHp, int maxHp)
    {
        mHeroHps[heroPos] = new HeroHp { CurHp = curHp, MaxHp = maxHp };
    }

    // 0 for a position with no HP yet.
    public int GetCurHpIfExist(HERO_POS heroPos)
    {
        HeroHp hp = mHeroHps.GetVal(heroPos);
        return hp == null ? 0 : hp.CurHp;
    }

    public int GetMaxHp(HERO_POS heroPos)
    {
        HeroHp hp = mHeroHps.GetVal(heroPos);
        return hp == null ? 0 : hp.MaxHp;
    }

    // A hero is dead once the HP the server sent is down to 0; one with no HP yet is not.
    public bool IsHeroDead(HERO_POS heroPos)
    {
        HeroHp hp = mHeroHps.GetVal(heroPos);
        return hp != null && hp.CurHp <= 0;
    }

    // Where the current world boss stands: the enemy position whose hero is the boss's.
    public HERO_POS GetWorldBossHeroPos()
    {
        DataSheet.WorldBossData worldBossData = SingletonFactory<DataSheet>.Ins().GetWorldBossData(SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossTemplateId);
        for (HERO_POS heroPos = HERO_POS.ENEMYHERO_1; worldBossData != null && heroPos <= HERO_POS.ENEMYHERO_5; heroPos++)
        {
            if (BattleStageManager.GetHeroTemplateId(heroPos) == worldBossData.HeroTemplateId)
            {
                return heroPos;
            }
        }
        return HERO_POS.INVALID_HERO_POS;
    }

    // The hero's HP ratio, or the given ratio while its HP is not known.
    public float CaculateHeroHealth(HERO_POS heroPos, float currentRatio)
    {
        HeroHp hp = mHeroHps.GetVal(heroPos);
        if (hp == null || hp.MaxHp <= 0)
        {
            return currentRatio;
        }
        return Mathf.Clamp01((float)hp.CurHp / hp.MaxHp);
    }
}
