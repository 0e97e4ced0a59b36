/*
 * Game-rule calculations for the server: they turn accumulated user experience, hero experience
 * and VIP points into levels, look up per-star-grade hero caps, test VIP benefits, scale hero
 * stats, compute PvP point changes, and price shop items and tower jumps. Rule values come from
 * SingletonFactory<DataSheet>.Ins(), plus HeroEnchantStatManager for enchant percentages and
 * UISettingConfig for sprite names, and the class keeps no state of its own. The level conversions
 * first clamp values at or beyond the top level, then scan sheet rows from level 1 upward and take
 * the first inclusive begin..end range that holds the value. The VIP checks derive a level from
 * points first, then search benefit rows by type and sometimes by resource. The PvP path runs in
 * order: an Elo delta, a win/loss streak update, grade-based adjustments, then a streak bonus.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MobileServerMain;
using SA.common.Datas.BattleDefine;

public static class SharedFormula
{
    /// <summary>
    /// Ranks at or above UserRankMax earn nothing more; every rank below it can still gain
    /// experience.
    /// </summary>
    public static bool UserRankCanEarnExp(int userRank)
    {
        return userRank < SingletonFactory<DataSheet>.Ins().SystemConfig.ExpLevelUpEnchantMerge.UserRankMax;
    }

    /// <summary>
    /// 경험치로 레벨을 계산
    /// </summary>
    public static bool CalculateUserRankFromExp(ref long userExp, ref int userRank)
    {
        int maxLevel = SingletonFactory<DataSheet>.Ins().SystemConfig.ExpLevelUpEnchantMerge.UserRankMax;
        DataSheet.UserExpRank maxLevelExpRow = SingletonFactory<DataSheet>.Ins().GetUserExpRank(maxLevel);
        long maxLevelExpBegin = maxLevelExpRow.ExpBegin;
        // Example: if the top rank begins at 5000, exp 7200 is rewritten to 5000 and the rank to
        // UserRankMax; the caller's variables change because both are ref.
        if (userExp >= maxLevelExpBegin)
        {
            //지금 레벨이 최대값.
            userExp = maxLevelExpBegin;
            userRank = maxLevel;

            return true;
        }

        //레벨 작음
        userRank = 1;
        // Ranks are scanned from 1 upward and missing rows are skipped. The first row whose
        // inclusive ExpBegin..ExpEnd range holds the exp wins, so a value present in two
        // neighbouring rows goes to the lower rank.
        for (int rank = 1; rank <= SingletonFactory<DataSheet>.Ins().SystemConfig.ExpLevelUpEnchantMerge.UserRankMax; ++rank)
        {
            DataSheet.UserExpRank expRow = SingletonFactory<DataSheet>.Ins().GetUserExpRank(rank);
            if (expRow == null)
                continue;

            if (expRow.ExpBegin <= userExp && userExp <= expRow.ExpEnd)
            {
                // The rank comes from the row's own UserRank column, not from the loop counter.
                userRank = expRow.UserRank;

                return true;
            }
        }

        // Reached when no row covers the exp, for instance a value below rank 1's ExpBegin;
        // userRank is left at 1 and the caller gets false.
        return false;
    }


    /// <summary>
    /// 영웅 최대 레벨까지 왔는지. 성급에 따라 최대 레벨이 다르게 때문에 특정 레벨이 상한이 아님. 
    /// 시트에 따라 최대 레벨은 바뀔 수 있음. 
    /// </summary>
    public static bool HeroCanEarnExp(DataSheet.E_STARGRADE starGrade, int heroLevel)
    {
        // The cap depends on star grade. When the grade has no config row the cap is 1, so no hero
        // at level 1 or above can earn exp.
        int heroMaxLevel = SharedFormula.GetHeroMaxLevel(starGrade);
        return heroLevel < heroMaxLevel;
    }

    /// <summary>
    /// 영웅 경험치에 의해 레벨 갱신
    /// </summary>
    public static bool GetExpCalculateNewLevel(DataSheet.E_STARGRADE starGrade, long getExp, long currentExp, int currentLevel, ref long newExp, ref int newLevel)
    {
        // The gain is added before conversion, so newExp may be reduced afterwards when
        // CalculateHeroLevelFromExp clamps it at the top level's ExpEnd.
        newExp = currentExp + getExp;
        // newLevel keeps currentLevel only when the conversion fails before its scan (no config
        // row, or no exp data for the max level); a scan that finds nothing leaves it at 1.
        newLevel = currentLevel;

        if (false == SharedFormula.CalculateHeroLevelFromExp(starGrade, ref newExp, ref newLevel))
            return false;

        return true;
    }

    /// <summary>
    /// 성급에 맞는 최대 레벨까지 영웅 경험치로 레벨을 계산. 최대 레벨 경험치를 넘으면 최대값으로 맞춤.
    /// 레벨 1에서 시작해서 차례로 구간을 확인함.
    /// </summary>
    public static bool CalculateHeroLevelFromExp(DataSheet.E_STARGRADE starGrade, ref long heroExp, ref int heroLevel)
    {
        // 현재 영웅이 도달할 수 있는 최대 레벨을 구한다. 
        DataSheet.HeroLevelEnachntConfigData heroLevelEnachntConfigData = SingletonFactory<DataSheet>.Ins().GetHeroLevelEnachntConfigData(starGrade);
        // Without a config row for the grade there is no max level, so the method fails and leaves
        // both ref values unchanged.
        if (null == heroLevelEnachntConfigData)
            return false;
        int maxLevel = heroLevelEnachntConfigData.MaxLevel;

        // 현재 영웅의 최대레벨 exp를 구한다.
        long maxLevelExpBegin = 0L;
        long maxLevelExpEnd = 0L;
        // Failing here also covers a missing HeroExpLevel row for the max level. The top level's
        // ExpEnd becomes the cap below: with max level 30 ending at 90000, exp 95000 is rewritten
        // to 90000 and the level set to 30.
        if( false == TryGetHeroExp(starGrade, maxLevel, ref maxLevelExpBegin, ref maxLevelExpEnd) )
        {
            // 최대 레벨의 값을 가져오다 실패하면 오류
            return false;
        }

        // 경험치가 최대레벨 exp 이상인 경우
        if (heroExp >= maxLevelExpEnd)
        {
            // 지금 레벨이 최대값.
            heroExp = maxLevelExpEnd;
            heroLevel = maxLevel;

            return true;
        }

        // 경험치가 최대레벨 exp보다 작으면 
        heroLevel = 1;
        // 영웅의 1~MaxLevel 값을 돌면서 경험치가 속한 구간을 찾는다.
        for (int level = 1; level <= maxLevel; ++level)
        {
            // 영웅의 level 값을 가져온다.
            long levelExpBegin = 0L;
            long levelExpEnd = 0L;
            // Levels without exp data are skipped rather than ending the scan.
            if (false == TryGetHeroExp(starGrade, level, ref levelExpBegin, ref levelExpEnd))
                continue;

            // 경험치가 level 구간 사이인지 확인한 후
            if (levelExpBegin <= heroExp && heroExp <= levelExpEnd)
            {
                // 인덱스 확정.
                heroLevel = level;

                // The first inclusive match wins, so a boundary value present in two adjacent
                // ranges goes to the lower level. Exp below level 1's begin matches nothing, and
                // the method returns false with heroLevel at 1.
                return true;
            }           
        }

        // 유효하지 않은 레벨
        return false;
    }

    public static int GetHeroMaxEnchant(DataSheet.E_STARGRADE starGrade)
    {
        DataSheet.HeroLevelEnachntConfigData heroLevelEnachntConfigData = SingletonFactory<DataSheet>.Ins().GetHeroLevelEnachntConfigData(starGrade);
        // A grade with no config row gets 0 as its enchant cap.
        if (null == heroLevelEnachntConfigData)
            return 0;

        return heroLevelEnachntConfigData.MaxEnchant;
    }

    public static bool CanHeroTranscendStarGrade(DataSheet.E_STARGRADE starGrade)
    {
        // Compares the enum's underlying values, so every grade at or above the configured one can
        // transcend.
        return starGrade >= SingletonFactory<DataSheet>.Ins().SystemConfig.ExpLevelUpEnchantMerge.CanTranscendMoreThanStarGrade;
    }

    public static int GetHeroMaxTranscendEnchant(DataSheet.E_STARGRADE starGrade)
    {
        // Grades below the transcend threshold fall back to the ordinary enchant cap, so callers
        // can use this for any grade.
        if (false == SharedFormula.CanHeroTranscendStarGrade(starGrade))
            return SharedFormula.GetHeroMaxEnchant(starGrade);

        DataSheet.HeroLevelEnachntConfigData heroLevelEnachntConfigData = SingletonFactory<DataSheet>.Ins().GetHeroLevelEnachntConfigData(starGrade);
        // A missing config row gives 1 here, whereas GetHeroMaxEnchant gives 0 for the same case.
        if (null == heroLevelEnachntConfigData)
            return 1;

        return heroLevelEnachntConfigData.MaxTranscendEnchant;
    }

    public static int GetHeroMaxLevel(DataSheet.E_STARGRADE starGrade)
    {
        DataSheet.HeroLevelEnachntConfigData heroLevelEnachntConfigData = SingletonFactory<DataSheet>.Ins().GetHeroLevelEnachntConfigData(starGrade);
        // A grade with no config row is treated as capped at level 1.
        if (null == heroLevelEnachntConfigData)
            return 1;

        return heroLevelEnachntConfigData.MaxLevel;
    }

    public static int GetHeroMaxLevel(int heroTemplateId)
    {
        DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(heroTemplateId);
        // An unknown template id also yields 1; otherwise the hero's star grade picks the cap.
        if (null == heroData)
            return 1;

        return SharedFormula.GetHeroMaxLevel(heroData.StarGrade);
    }

    public static bool TryGetHeroExp(DataSheet.E_STARGRADE starGrade, int level, ref long beginExp, ref long endExp)
    {
        // The begin and end exp for a level sit in one HeroExpLevel row that has a column pair per
        // star grade; the grade chooses which pair is copied out.
        DataSheet.HeroExpLevel heroExpLevel = SingletonFactory<DataSheet>.Ins().GetHeroExpLevel(level);
        if (null == heroExpLevel)
            return false;

        switch (starGrade)
        {
            case DataSheet.E_STARGRADE.STAR_GRADE_1:
                {
                    beginExp = heroExpLevel.Stargrade1_expBegin;
                    endExp = heroExpLevel.Stargrade1_expEnd;
                }
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_2:
                {
                    beginExp = heroExpLevel.Stargrade2_expBegin;
                    endExp = heroExpLevel.Stargrade2_expEnd;
                }
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_3:
                {
                    beginExp = heroExpLevel.Stargrade3_expBegin;
                    endExp = heroExpLevel.Stargrade3_expEnd;
                }
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_4:
                {
                    beginExp = heroExpLevel.Stargrade4_expBegin;
                    endExp = heroExpLevel.Stargrade4_expEnd;
                }
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_5:
                {
                    beginExp = heroExpLevel.Stargrade5_expBegin;
                    endExp = heroExpLevel.Stargrade5_expEnd;
                }
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_6:
                {
                    beginExp = heroExpLevel.Stargrade6_expBegin;
                    endExp = heroExpLevel.Stargrade6_expEnd;
                }
                break;
        }
        // A grade outside the six listed cases matches no branch, so the ref values keep what the
        // caller passed in and true is still returned.
        return true;
    }

    /// <summary>
    /// Vip Point에 의해 Vip Level을 계산
    /// </summary>
    public static bool CalculateUserVipLevelFromVipPoint(ref long vipPoint, ref int userVipLevel)
    {
        int maxLevel = SingletonFactory<DataSheet>.Ins().SystemConfig.VipConfig.VipMaxLevel;
        DataSheet.UserVipPointLevel maxLevelPointRow = SingletonFactory<DataSheet>.Ins().GetUserVipPointLevel(maxLevel);
        // Without a row for VipMaxLevel the points cannot be converted, and both ref values stay
        // unchanged.
        if (null == maxLevelPointRow)
            return false;

        long maxLevelPointBegin = maxLevelPointRow.VipPointBegin;
        // Points at or beyond the start of the top VIP level are clamped to that start. Example:
        // if the top level begins at 20000, then 25000 becomes 20000 and the level is set to
        // VipMaxLevel.
        if (vipPoint >= maxLevelPointBegin)
        {
            //지금 레벨이 최대값.
            vipPoint = maxLevelPointBegin;
            userVipLevel = maxLevel;

            return true;
        }

        //레벨 작음
        userVipLevel = 0;
        // The result starts at 0, so points below level 1's range leave it at 0 when the scan
        // finds nothing and false is returned. The scan begins at 1, so a level-0 row is never
        // matched here.
        for(int vipLevel=1; vipLevel <= maxLevel; ++vipLevel)
        {
           DataSheet.UserVipPointLevel expRow = SingletonFactory<DataSheet>.Ins().GetUserVipPointLevel(vipLevel);
           if (null == expRow)
               continue;

           if (expRow.VipPointBegin <= vipPoint && vipPoint <= expRow.VipPointEnd)
           {
               // The row's VipLevel is bounded by VipMaxLevel, so a sheet value above the max is
               // not returned.
               userVipLevel = Math.Min(maxLevel, expRow.VipLevel);

               return true;
           }
        }

        return false;
    }

    /// <summary>
    /// 추가 소탕횟수 조회
    /// </summary>
    public static int GetAdditionalDailyLeftCount(int vipLevel, DataSheet.E_RES_TYPE resType, int templateId)
    {
        // Only this exact level's benefit list is read, not the lower levels, so a level gets
        // extra clears only if its own list has a matching row.
        List<DataSheet.UserVipBenefit> benefitList = SingletonFactory<DataSheet>.Ins().GetUserVipBenefit(vipLevel);
        if (null == benefitList)
            return 0;

        foreach(DataSheet.UserVipBenefit userBenefit in benefitList)
        {
            if (null == userBenefit)
                continue;

            // Both the success-limit and the ticket-limit benefit types count as extra daily
            // clears; every other type is ignored.
            if( userBenefit.Type != DataSheet.E_VIP_BENEFIT.VB_21_Clear_SuccessLimit_Increase &&
                userBenefit.Type != DataSheet.E_VIP_BENEFIT.VB_22_Clear_TicketLimit_Increase ) 
                continue;

            // The first row that matches both resource type and template id supplies the count; a
            // missing list or no match gives 0 extra.
            if( userBenefit.ParamResType == resType && userBenefit.ParamResTemplateId == templateId ) 
                return userBenefit.ParamCount;
        }

        return 0;
    }

    /// <summary>
    /// 유저가 해당 혜택을 사용할 수 있는지, VipPoint로 유저가 보유하고있는 혜택. 
    /// </summary>
    static bool HasVipBenefit(long vipPoint, DataSheet.E_VIP_BENEFIT benefit)
    {
        // The conversion takes ref arguments and may clamp the points, so it works on a local
        // copy; a failed conversion means the benefit is not held.
        long remainedPoint = vipPoint;
        int vipLevel = 0;

        if (false == SharedFormula.CalculateUserVipLevelFromVipPoint(ref remainedPoint, ref vipLevel))
            return false;

        // Benefits are treated as cumulative: the result is true if any VIP level from 1 up to the
        // user's level lists the benefit.
        return HasVipBenefitInLowVipLevel(vipLevel, benefit);
    }
    static bool HasVipBenefit(long vipPoint, DataSheet.E_VIP_BENEFIT benefit, DataSheet.E_RES_TYPE resType, int templateId)
    {
        long remainedPoint = vipPoint;
        int vipLevel = 0;

        if (false == SharedFormula.CalculateUserVipLevelFromVipPoint(ref remainedPoint, ref vipLevel))
            return false;

        // Same as the two-argument version, except the benefit row must also name the given
        // resource type and template id.
        return HasVipBenefitInLowVipLevel(vipLevel, benefit, resType, templateId);
    }

    /// <summary>
    /// Level 0 is skipped, so a benefit listed only at level 0 is never held through these helpers.
    /// </summary>
    static bool HasVipBenefitInLowVipLevel(int vipLevel, DataSheet.E_VIP_BENEFIT benefit)
    {
        //0은 없으니 생략
        for (int vl = 1; vl <= vipLevel; ++vl)
        {
            if (HasVipBenefitInVipLevel(vl, benefit))
                return true;
        }
        return false;
    }
    static bool HasVipBenefitInLowVipLevel(int vipLevel, DataSheet.E_VIP_BENEFIT benefit, DataSheet.E_RES_TYPE resType, int templateId)
    {
        //0은 없으니 생략
        for (int vl = 1; vl <= vipLevel; ++vl)
        {
            if (HasVipBenefitInVipLevel(vl, benefit, resType, templateId))
                return true;
        }
        return false;
    }
    static bool HasVipBenefitInVipLevel(int vipLevel, DataSheet.E_VIP_BENEFIT benefit)
    {
        List<DataSheet.UserVipBenefit> benefitList = SingletonFactory<DataSheet>.Ins().GetUserVipBenefit(vipLevel);
        if (null == benefitList)
            return false;

        foreach (DataSheet.UserVipBenefit userBenefit in benefitList)
        {
            // Only the benefit type is compared; the row's parameters are ignored.
            if (userBenefit.Type != benefit)
                continue;

            return true;
        }
        return false;
    }

    static bool HasVipBenefitInVipLevel(int vipLevel, DataSheet.E_VIP_BENEFIT benefit, DataSheet.E_RES_TYPE resType, int templateId)
    {
        List<DataSheet.UserVipBenefit> benefitList = SingletonFactory<DataSheet>.Ins().GetUserVipBenefit(vipLevel);
        if (null == benefitList)
            return false;

        foreach (DataSheet.UserVipBenefit userBenefit in benefitList)
        {
            if (userBenefit.Type != benefit)
                continue;

            // A row of the right type must still match both the resource type and the template id.
            if( userBenefit.ParamResType != resType || userBenefit.ParamResTemplateId != templateId )
                continue;

            return true;
        }
        return false;
    }

    public static int GetIncreaseBenefitVipLevel(int currentVipLevel, DataSheet.E_VIP_BENEFIT benefit)
    {
        int maxVipLevel = SingletonFactory<DataSheet>.Ins().SystemConfig.VipConfig.VipMaxLevel;
        // At or above the top VIP level there is no higher level to reach, and 0 says so.
        if (currentVipLevel >= maxVipLevel)
            return 0;

        List<DataSheet.UserVipBenefit> benefitList = SingletonFactory<DataSheet>.Ins().GetUserVipBenefit(currentVipLevel);
        // When the current level has no benefit list at all, the answer is the first level that
        // lists the benefit.
        if( null == benefitList )
            return SharedFormula.GetFirstOpenedVipBenefit(benefit);

        int paramCount = 0;
        // paramCount stays 0 when the current level lacks the benefit, so any higher level listing
        // it with a positive count qualifies. Otherwise the first row of that type sets the amount
        // to beat.
        foreach (DataSheet.UserVipBenefit userBenefit in benefitList)
        {
            if (userBenefit.Type != benefit)
                continue;

            paramCount = userBenefit.ParamCount;
            break;
        }

        // Returns the nearest higher level whose amount is strictly larger. Example: current level
        // 3 with count 5, level 4 with 5 and level 5 with 8 gives 5. A result of 0 means no higher
        // level improves the benefit.
        for (int vl = currentVipLevel + 1; vl <= maxVipLevel; ++vl)
        {
            if (HasVipBenefitInVipLevelHigherThanParam(vl, benefit, paramCount))
                return vl;
        }

        return 0;
    }

    static bool HasVipBenefitInVipLevelHigherThanParam(int vipLevel, DataSheet.E_VIP_BENEFIT benefit, int paramCount)
    {
        List<DataSheet.UserVipBenefit> benefitList = SingletonFactory<DataSheet>.Ins().GetUserVipBenefit(vipLevel);
        if (null == benefitList)
            return false;

        foreach (DataSheet.UserVipBenefit userBenefit in benefitList)
        {
            if (userBenefit.Type != benefit)
                continue;

            // Equal amounts do not count as an increase.
            if (userBenefit.ParamCount <= paramCount)
                continue;

            return true;
        }
        return false;
    }

    /// <summary>
    /// 해당 혜택을 보유하기 시작한 VipLevel
    /// </summary>
    public static int GetFirstOpenedVipBenefit(DataSheet.E_VIP_BENEFIT benefit)
    {
        // The scan includes level 0, and 0 is also returned when no level lists the benefit, so
        // the return value cannot tell those two cases apart.
        for (int vl = 0; vl <= SingletonFactory<DataSheet>.Ins().SystemConfig.VipConfig.VipMaxLevel; ++vl)
        {
            if (HasVipBenefitInVipLevel(vl, benefit))
                return vl;
        }
        return 0;
    }

    public static int GetFirstOpenedVipBenefit(DataSheet.E_VIP_BENEFIT benefit, DataSheet.E_RES_TYPE resType, int templateId)
    {
        for (int vl = 0; vl <= SingletonFactory<DataSheet>.Ins().SystemConfig.VipConfig.VipMaxLevel; ++vl)
        {
            if (HasVipBenefitInVipLevel(vl, benefit, resType, templateId))
                return vl;
        }
        return 0;
    }

    /// <summary>
    /// 유저가 일일 완료 맵 초기화 횟수 초기화 버튼을 누를 수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserResetDailyClearMapCount(long vipPoint)
    {
        // Uses the ticket-limit benefit, limited to the stack item configured for resetting daily
        // clear counts. Holding it at any VIP level up to the user's level is enough.
        return SharedFormula.HasVipBenefit(
            vipPoint, DataSheet.E_VIP_BENEFIT.VB_22_Clear_TicketLimit_Increase, DataSheet.E_RES_TYPE.ERT_STACKITEM, SingletonFactory<DataSheet>.Ins().SystemConfig.SpecialStackItem.ResetDailyClearCountTemplateId
            );
    }

    /// <summary>
    /// 유저가 완료한 마굴을 추가로 초기화할 수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserMoreResetTower(long vipPoint)
    {
        // Same benefit type as the daily clear reset, but tied to the stack item configured for
        // resetting a cleared tower.
        return SharedFormula.HasVipBenefit(
            vipPoint, DataSheet.E_VIP_BENEFIT.VB_22_Clear_TicketLimit_Increase, DataSheet.E_RES_TYPE.ERT_STACKITEM, SingletonFactory<DataSheet>.Ins().SystemConfig.SpecialStackItem.ResetClearedTowerTemplateId
            );
    }

    /// <summary>
    /// 유저가 영웅 아이템 슬롯 구매를 할 수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserBuyHeroItemSlot(long vipPoint)
    {
        // Like the other single-benefit Can* helpers below, this passes only the benefit type. Any
        // row of that type at VIP level 1 up to the user's level unlocks it, whatever its
        // parameters.
        return SharedFormula.HasVipBenefit(vipPoint, DataSheet.E_VIP_BENEFIT.VB_3_Clear_HeroSlot);
    }

    /// <summary>
    /// 유저가 골드 던전에 친구 도움을 받을 수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserFriendHelperOnGoldDungeon(long vipPoint)
    {
        return SharedFormula.HasVipBenefit(vipPoint, DataSheet.E_VIP_BENEFIT.VB_4_Clear_FriendSummon);
    }

    /// <summary>
    /// 유저가 강화석 던전에 친구 도움을 받을 수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserFriendHelperOnEquipDungeon(long vipPoint)
    {
        return SharedFormula.HasVipBenefit(vipPoint, DataSheet.E_VIP_BENEFIT.VB_10_EquipDungeon_FriendSummon);
    }
    /// <summary>
    /// 유저가 전체 선물 보내기 버튼을 누를수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserUseSendAllFriendPresent(long vipPoint)
    {
        return SharedFormula.HasVipBenefit(vipPoint, DataSheet.E_VIP_BENEFIT.VB_9_FriendSendLimit_Increase);
    }

    /// <summary>
    /// 유저가 4배속 배틀 가능여부(능력 해금 혜택)
    /// </summary>
    public static bool CanUserUse4xGameSpeed(long vipPoint)
    {
        return SharedFormula.HasVipBenefit(vipPoint, DataSheet.E_VIP_BENEFIT.VB_12_BattleSpeed);
    }

    /// <summary>
    /// 유저가 일반맵의 레이드 기능을 편법 없이 사용할 수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserUseRaidOnNormalField(long vipPoint, int mapId)
    {
        // An unknown map id never allows raids.
        DataSheet.MapData mapData = SingletonFactory<DataSheet>.Ins().GetMapData(mapId);
        if (null == mapData)
            return false;

        const int RAID_ALLOWED_MAP_LIMIT = 9;
        // Maps numbered 9 or lower allow raids without any VIP benefit; later maps need the raid
        // benefit.
        if (mapData.MapNumber <= RAID_ALLOWED_MAP_LIMIT)
            return true;

        return SharedFormula.HasVipBenefit(vipPoint, DataSheet.E_VIP_BENEFIT.VB_5_RaidAvailable);
    }

    /// <summary>
    /// 유저가 정비소의 레이드 기능을 편법 없이 사용할 수 있는지(능력 해금 혜택)
    /// </summary>
    public static bool CanUserUseRaidOnEquipDungeon(long vipPoint)
    {
        return SharedFormula.HasVipBenefit(vipPoint, DataSheet.E_VIP_BENEFIT.VB_11_EquipDungeon_Raid);
    }

    public static bool CanUseFriendHelper(BATTLETYPE battleType)
    {
        // Each battle type reads its own config flag; a type not listed here never allows a friend
        // helper.
        switch (battleType)
        {
            case BATTLETYPE.NORMALFIELD:
                return SingletonFactory<DataSheet>.Ins().SystemConfig.BattleFriendHelper.CanUseNormalDungeon;
            case BATTLETYPE.GOLDFIELD:
                return SingletonFactory<DataSheet>.Ins().SystemConfig.BattleFriendHelper.CanUseGoldDungeon;
            case BATTLETYPE.EQUIPFIELD:
                return SingletonFactory<DataSheet>.Ins().SystemConfig.BattleFriendHelper.CanUseEquipDungeon;
            case BATTLETYPE.PVP:
                return SingletonFactory<DataSheet>.Ins().SystemConfig.BattleFriendHelper.CanUsePvP;
            case BATTLETYPE.TOWER:
                return SingletonFactory<DataSheet>.Ins().SystemConfig.BattleFriendHelper.CanUseTower;
            case BATTLETYPE.WOLRDBOSS:
                return SingletonFactory<DataSheet>.Ins().SystemConfig.BattleFriendHelper.CanUseWorldBoss;
            case BATTLETYPE.HEROPIECEFIELD:
                return SingletonFactory<DataSheet>.Ins().SystemConfig.BattleFriendHelper.CanUseHeroPieceDungeon;
            default:
                return false;
        }
    }

    /// <summary>
    /// 강화 능력치가 플레이어에게 미치는 영향
    /// </summary>
    public enum E_CALC_HERO_STAT
    {
        /// <summary>
        /// Selects which enchant percentage from HeroEnchantStatManager feeds
        /// CalculateHeroStatMultiplier.
        /// </summary>
        EHS_HP,
        EHS_SPEED,
        EHS_ATTACK,
        EHS_DEFENCE
    }

    static float EnchantMultiplier(E_CALC_HERO_STAT stat, int enchant, DataSheet.E_STARGRADE starGrade, DataSheet.E_HERO_CLASS heroClass)
    {
        float incEnchantPercent = 0.0f;
        switch (stat)
        {
            case E_CALC_HERO_STAT.EHS_HP:
                incEnchantPercent = SingletonFactory<HeroEnchantStatManager>.Ins().GetHpEnchantIncreasePercent(enchant, starGrade, heroClass);
                break;
            case E_CALC_HERO_STAT.EHS_ATTACK:
                incEnchantPercent = SingletonFactory<HeroEnchantStatManager>.Ins().GetAttackEnchantIncreasePercent(enchant, starGrade, heroClass);
                break;
            case E_CALC_HERO_STAT.EHS_DEFENCE:
                incEnchantPercent = SingletonFactory<HeroEnchantStatManager>.Ins().GetDefenceEnchantIncreasePercent(enchant, starGrade, heroClass);
                break;
        }

        // The manager returns a percent, and it is turned into a fraction here: 20 becomes 0.2.
        // EHS_SPEED has no case and keeps 0, so speed gets no enchant bonus.
        return incEnchantPercent / 100.0f;
    }


    /// <summary>
    /// 스탯을 계산하는 공식
    /// </summary>
    public static float CalculateHeroStatMultiplier(E_CALC_HERO_STAT stat, float incPercentByLevel, int level, int enchantNo, DataSheet.E_STARGRADE starGrade, DataSheet.E_HERO_CLASS heroClass)
    {
        // The level and enchant bonuses multiply rather than add. Example: 5% per level at level
        // 11 gives 1 + 5*10/100 = 1.5, and a 20% enchant gives 1.2, so the multiplier is 1.8.
        // Level 1 contributes no level bonus.
        return (1.0f + SharedFormula.CalculateMultiplier(level - 1, incPercentByLevel)) * (1.0f + SharedFormula.EnchantMultiplier(stat, enchantNo, starGrade, heroClass));
    }

    static float CalculateMultiplier(int enlargeNo, float incPercent)
    {
        // Counts below 1 are treated as 0, so level 1 and lower add nothing.
        return incPercent * ((float)(enlargeNo < 1 ? 0 : enlargeNo)) / 100.0f; ;
    }

    /// <summary>
    /// 영웅의 회복량을 계산하는 공식
    /// </summary>
    public static int CalculateHealAmount(int attackVal, int param1, int param2)
    {
        // Integer math truncates the percent part before the flat amount is added: attack 250 at
        // 33% gives 8250/100 = 82, then param2 is added.
        return (attackVal * param1) / 100 + param2;
    }


    /// <summary>
    /// 영웅의 기본공격량을 계산하는 공식
    /// </summary>
    public static int CalculateAttackAmount(int attackVal, int param1)
    {
        // Example: attack 250 at 120% gives 300; fractions are dropped.
        return (attackVal * param1) / 100;
    }

    /// <summary>
    /// 스테미나를 계산하는 공식
    /// </summary>
    public static int CalculateMaxStamina(int playerRank)
    {
        DataSheet._Tree_SystemConfig._Tree_FirstCreatedHeroProperty heroProperty = SingletonFactory<DataSheet>.Ins().SystemConfig.FirstCreatedHeroProperty;

        DataSheet._Tree_SystemConfig._Tree_Stamina stamina = SingletonFactory<DataSheet>.Ins().SystemConfig.Stamina;

        int startMaxStamina = heroProperty.FirstStamina;

        // Rank 1 gets exactly FirstStamina, and each rank above adds StaminaUpPerRank. Example:
        // base 60 with 1 per rank gives 69 at rank 10.
        int increaseStamina = (playerRank - 1) * stamina.StaminaUpPerRank;
        return startMaxStamina + increaseStamina;
    }

    /// <summary>
    /// 스킬 쿨타임을 계산하는 공식
    /// </summary>
    public static int CalculateSkillCoolMilliSeconds(int coolTimeSec, int reduceSkillCoolPercent)
    {
        // Percents outside 1..90 leave the cooldown at full length, so the reduction never exceeds
        // 90%.
        if (reduceSkillCoolPercent < 1 || reduceSkillCoolPercent > 90)
        {
            //1미만이면 줄이지 않음. 90초과면 아까보다 여기서 잡는게 안전할것 같음.
            return coolTimeSec * 1000;
        }

        // This is seconds*1000*(100-p)/100 written as seconds*10*(100-p) to stay in integers: 10 s
        // with 30% off gives 10*10*70 = 7000 ms.
        return coolTimeSec * 10 * (100 - reduceSkillCoolPercent);
    }

    /// <summary>
    /// 궁극기 아이템의 가격을 계산하는 공식
    /// </summary>
    public static int CalculateUltimateItemPrice(int userRank)
    {
        // Ranks below 2, including zero or negative input, pay the rank-1 price.
        if (userRank < 2)
            return SingletonFactory<DataSheet>.Ins().SystemConfig.UltimateItem.PriceRank1;

        int priceLimit = SingletonFactory<DataSheet>.Ins().SystemConfig.UltimateItem.PriceMax;

        int basicItemPrice = SingletonFactory<DataSheet>.Ins().SystemConfig.UltimateItem.PriceRank1;
        // The price grows linearly from PriceRank1 by PriceDelta for each rank above 1 and is
        // capped at PriceMax. Example: base 100 and delta 20 give 200 at rank 6, unless the cap is
        // lower.
        int priceByUserRank = basicItemPrice + (userRank - 1) *
                                               SingletonFactory<DataSheet>.Ins().SystemConfig.UltimateItem.PriceDelta;

        if (priceByUserRank > priceLimit)
            return priceLimit;

        return priceByUserRank;
    }

    public static E_PVP_GRADE GetPvpGrade(int userPvpPoint)
    {
        DataSheet._Tree_SystemConfig._Tree_PvPGrade pvpGrade = SingletonFactory<DataSheet>.Ins().SystemConfig.PvPGrade;

        // Thresholds are tested from the highest grade down and the first one met wins, which
        // assumes the configured points rise from silver to challenger. Anything under the silver
        // threshold is bronze.
        if (userPvpPoint >= pvpGrade.PointChallenger)
            return E_PVP_GRADE.EPG_CHALLENGER;
        else if (userPvpPoint >= pvpGrade.PointDiamond)
            return E_PVP_GRADE.EPG_DIAMOND;
        else if (userPvpPoint >= pvpGrade.PointPlatinum)
            return E_PVP_GRADE.EPG_PLATINUM;
        else if (userPvpPoint >= pvpGrade.PointGold)
            return E_PVP_GRADE.EPG_GOLD;
        else if (userPvpPoint >= pvpGrade.PointSilver)
            return E_PVP_GRADE.EPG_SILVER;

        return E_PVP_GRADE.EPG_BRONZE;
    }

    public static string GetPvpGradeSpriteName(int userPvpPoint)
    {
        E_PVP_GRADE pvpGrade = SharedFormula.GetPvpGrade(userPvpPoint);

        switch (pvpGrade)
        {
            case E_PVP_GRADE.EPG_CHALLENGER:
                return UISettingConfig.Ins.PVP_ChallengerGradeSpriteName;
            case E_PVP_GRADE.EPG_DIAMOND:
                return UISettingConfig.Ins.PVP_DiamoneGradeSpriteName;
            case E_PVP_GRADE.EPG_PLATINUM:
                return UISettingConfig.Ins.PVP_PlatinumGradeSpriteName;
            case E_PVP_GRADE.EPG_GOLD:
                return UISettingConfig.Ins.PVP_GoldGradeSpriteName;
            case E_PVP_GRADE.EPG_SILVER:
                return UISettingConfig.Ins.PVP_SliverGradeSpriteName;
        }

        // Bronze has no case and falls through to this fixed sprite name.
        return "PVP_Silver_small";
    }

    public static int CalculateAddEloPoint(int currentUserELO, bool win, int opponentELO, ref int currentUserSerial)
    {
        int addPoint = 0;

        int KConstant = SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.KConstant;
        // The Elo change uses the configured K. Example: with equal ratings and K 32, a win gives
        // +16 and a loss -16.
        int newelo = CalculateELOPoint(currentUserELO, KConstant, win, opponentELO);
        addPoint = newelo - currentUserELO;

        // The streak is updated before the adjustments below, so the bonus uses a streak that
        // includes this match; the caller's serial is overwritten through ref.
        currentUserSerial = CalculateSerialWinOrLoose(win, currentUserSerial);

        // The grade comes from the rating before this match. Challenger players keep the raw Elo
        // change, with no floor, ratio or streak bonus.
        E_PVP_GRADE pvpgrade = SharedFormula.GetPvpGrade(currentUserELO);
        if (pvpgrade != E_PVP_GRADE.EPG_CHALLENGER)
        {
            switch (pvpgrade)
            {
                case E_PVP_GRADE.EPG_BRONZE:
                case E_PVP_GRADE.EPG_SILVER:
                    {
                        int silverPoint = SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.SilverLoseGetPoint;
                        // For bronze and silver, a loss is replaced outright by the configured
                        // lose value, and a win is raised to at least that value.
                        if (win == false || (win && addPoint < silverPoint))
                            addPoint = silverPoint;
                    }
                    break;
                case E_PVP_GRADE.EPG_GOLD:
                    {
                        int goldpoint = SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.GoldLoseGetPoint;
                        // Gold follows the same rule with its own configured value.
                        if (win == false || (win && addPoint < goldpoint))
                            addPoint = goldpoint;
                    }
                    break;
                case E_PVP_GRADE.EPG_PLATINUM:
                    {
                        // Platinum and diamond keep the Elo loss but scale it by a configured
                        // percent. Example: -20 at 50% becomes -10, since integer division
                        // truncates toward zero.
                        if (win == false)
                            addPoint = addPoint * SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.PlatinumLosePointRatio / 100;
                    }
                    break;
                case E_PVP_GRADE.EPG_DIAMOND:
                    {
                        if (win == false)
                            addPoint = addPoint * SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.DiamondLosePointRatio / 100;
                    }
                    break;
                default:
                    break;
            }
            // Every non-challenger win then gets at least WinMininumGetPoint before the streak
            // bonus is added.
            if (win == true && addPoint < SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.WinMininumGetPoint)
                addPoint = SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.WinMininumGetPoint;

            CalculateSerialAddPoint(win, currentUserSerial, ref addPoint);
        }
        return addPoint;
    }
    private static int CalculateELOPoint(int currentELO, int K, bool win, int opponentELO)
    {
        double S = (win == true) ? 1.0 : 0.0;
        // Expected score from the rating gap: a 400-point lead over the opponent gives E =
        // 1/(1+10^-1) ≈ 0.91.
        double E = 1.0 / (1.0 + Math.Pow(10, (opponentELO - currentELO) / 400f));

        // The int cast truncates toward zero: K 32 and a loss at E 0.64 give 32*(-0.64) = -20.48,
        // returned as -20.
        return currentELO + (int)(K * (S - E));
    }
    private static int CalculateSerialWinOrLoose(bool win, int currentSerial)
    {
        if (win == true)
        {
            // Positive values count consecutive wins and negative values consecutive losses; a
            // result that breaks the streak restarts it at +1 or -1. Example: 3 then a win gives
            // 4, and 3 then a loss gives -1.
            if (currentSerial > 0)
                currentSerial++;
            else
                currentSerial = 1;
        }
        else
        {
            if (currentSerial < 0)
                currentSerial--;
            else
                currentSerial = -1;
        }

        return currentSerial;
    }
    private static void CalculateSerialAddPoint(bool win, int newSerial, ref int addPoint)
    {
        if (win)
        {
            // After a win the streak is at least 1, so the default branch covers five or more wins
            // in a row; a first win adds nothing.
            switch (newSerial)
            {
                case 1:
                    addPoint += 0;
                    break;
                case 2:
                    addPoint += SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.Win2AddPoint;
                    break;
                case 3:
                    addPoint += SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.Win3AddPoint;
                    break;
                case 4:
                    addPoint += SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.Win4AddPoint;
                    break;
                default:
                    addPoint += SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.Win5AddPoint;
                    break;
            }
        }
        else
        {
            // On a loss, once the losing streak reaches SerialLoseNoPoint, a positive change is
            // cut to 0; negative changes pass through. Example: with 3, a streak of -3 gives -3 +
            // 3 = 0.
            if ((newSerial + SingletonFactory<DataSheet>.Ins().SystemConfig.PvPPoint.SerialLoseNoPoint) <= 0)
            {
                if (addPoint > 0)
                    addPoint = 0;
            }
        }
    }

    /// <summary>
    /// vip부가혜택으로 제공되는 젬 개수 계산
    /// </summary>
    public static int CalculateVipGemBonusAmount(int vipLevel, int shopId)
    {
        DataSheet.Shop shop = SingletonFactory<DataSheet>.Ins().GetShop(shopId);
        if (null == shop)
            return 0;

        // The bonus is based on the shop item's BuyHowMany amount; an unknown shop id gives no
        // bonus.
        return SharedFormula.CalculateVipGemBonusAmountWithBaseAmount(vipLevel, shop.BuyHowMany);
    }
    /// <summary>
    /// vip부가혜택으로 제공되는 젬 개수 계산
    /// </summary>
    public static int CalculateVipGemBonusAmountWithBaseAmount(int vipLevel, int baseAmount)
    {
        List<DataSheet.UserVipBenefit> benefitList = SingletonFactory<DataSheet>.Ins().GetUserVipBenefit(vipLevel);
        if (null == benefitList)
            return 0;

        const float BONUS_PERCENT = 100.0f;
        foreach (DataSheet.UserVipBenefit userBenefit in benefitList)
        {
            if (userBenefit.Type != DataSheet.E_VIP_BENEFIT.VB_6_BuyResource_Bonus)
                continue;
            // Only the first bonus row counts. ParamCount is a percent of the base amount and the
            // result is truncated, so 300 gems at 10 gives 30.
            return (int)((float)baseAmount * ((float)userBenefit.ParamCount / BONUS_PERCENT));
        }
        return 0;
    }

    /// <summary>
    /// 유저 레이드 티켓 최대치
    /// </summary>
    public static int GetMaxUserRaidTicketAmount(int vipLevel)
    {
        // The configured refill amount is the default cap. A raid-cap benefit on this exact VIP
        // level replaces it rather than adding to it.
        int maxTicketAmount = SingletonFactory<DataSheet>.Ins().SystemConfig.Ticket.RefillRaidTicket;

        List<DataSheet.UserVipBenefit> benefitList = SingletonFactory<DataSheet>.Ins().GetUserVipBenefit(vipLevel);
        if( null == benefitList )
            return maxTicketAmount;

        foreach (DataSheet.UserVipBenefit userBenefit in benefitList)
        {
            if (userBenefit.Type != DataSheet.E_VIP_BENEFIT.VB_2_RaidCap)
                continue;

            maxTicketAmount = userBenefit.ParamCount;
            break;
        }
        return maxTicketAmount;
    }

    /// <summary>
    /// 상점품목 남은 수량으로 구매가 계산(가격스텝)
    /// </summary>
    public static int GetShopIncPrice(int shopId, int vipLevel, int leftCount)
    {
        List<DataSheet.ShopIncPrice> incPriceList = SingletonFactory<DataSheet>.Ins().GetShopIncPrice(shopId);
        if (null != incPriceList && incPriceList.Count > 0)
        {
            // buyNum is the number of purchases already used today: the daily count plus the VIP
            // extra, minus what is left.
            int buyNum = SharedFormula.GetBuyNumberFromLeftCount(shopId, vipLevel, leftCount);
            // The step index is clamped into the list, so the last step repeats past the end and
            // negative counts use the first step. Example: 5 daily + 2 extra with 4 left gives
            // buyNum 3; with only 3 steps the price comes from index 2.
            return incPriceList[Math.Max(0, Math.Min(buyNum, incPriceList.Count - 1))].Price;    
        }

        DataSheet.Shop shop = SingletonFactory<DataSheet>.Ins().GetShop(shopId);
        if (null != shop)
            return shop.Price;

        // With neither price steps nor a shop row, the price is int.MaxValue.
        return int.MaxValue;
    }

    static int GetBuyNumberFromLeftCount(int shopId, int vipLevel, int leftCount)
    {
        DataSheet.Shop shop = SingletonFactory<DataSheet>.Ins().GetShop(shopId);
        if (null == shop)
            return 0;

        // An unknown shop gives 0, which selects the first price step.
        return (shop.DailyLeftCount + SharedFormula.GetAdditionalDailyLeftCount(vipLevel, shop.BuyResType, shop.BuyResTemplateId)) - leftCount;
    }

    /// <summary>
    /// 마굴 층 가속 가격 계산
    /// </summary>
    public static int CalculateTowerJumpCost(int jumpFloorCount)
    {
        // Zero or negative floor counts cost nothing.
        if (jumpFloorCount <= 0)
            return 0;

        double cFCount = SingletonFactory<DataSheet>.Ins().SystemConfig.Tower.JumpConstantA;
        double step = SingletonFactory<DataSheet>.Ins().SystemConfig.Tower.JumpConstantB;

        // The cost is (n/10) * A * B^(n/10 - 1), computed in doubles and truncated to int.
        // Example: 10 floors cost A and 20 floors cost 2*A*B; counts not divisible by 10 use
        // fractional exponents.
        double stepCount = ((double)jumpFloorCount / 10.0) - 1.0;
        return (int)(((double)jumpFloorCount / 10.0) * cFCount * Math.Pow(step, (double)stepCount));
    }
}
