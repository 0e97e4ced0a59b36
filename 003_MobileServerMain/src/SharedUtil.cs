/*
 * Two sheet-driven checks: whether an item's enchant number has reached the configured cap for its
 * star grade, and whether a friend present may be sent again after the daily reset hour, compared
 * in local time.
 */
using System;
using MobileServerMain;



public class SharedUtil
{
    public SharedUtil()
    {

    }

    public static bool IsItemMaxEnchant(DataSheet.E_STARGRADE starGrade, int enchantNo)
    {
        switch (starGrade)
        {
            case DataSheet.E_STARGRADE.STAR_GRADE_1:
                if (enchantNo >= SingletonFactory<DataSheet>.Ins().SystemConfig.ItemEnchantConfig.Star1ItemMaxEnchantNo)
                    return true;
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_2:
                if (enchantNo >= SingletonFactory<DataSheet>.Ins().SystemConfig.ItemEnchantConfig.Star2ItemMaxEnchantNo)
                    return true;
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_3:
                if (enchantNo >= SingletonFactory<DataSheet>.Ins().SystemConfig.ItemEnchantConfig.Star3ItemMaxEnchantNo)
                    return true;
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_4:
                if (enchantNo >= SingletonFactory<DataSheet>.Ins().SystemConfig.ItemEnchantConfig.Star4ItemMaxEnchantNo)
                    return true;
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_5:
                if (enchantNo >= SingletonFactory<DataSheet>.Ins().SystemConfig.ItemEnchantConfig.Star5ItemMaxEnchantNo)
                    return true;
                break;
            case DataSheet.E_STARGRADE.STAR_GRADE_6:
            // STAR_GRADE_6 and any grade not listed above share the star-6 cap.
            default:
                if (enchantNo >= SingletonFactory<DataSheet>.Ins().SystemConfig.ItemEnchantConfig.Star6ItemMaxEnchantNo)
                    return true;
                break;
        }

        return false;
    }

    /// <summary>
    /// 나의 친구에게 선물해줄수 있는지 체크. 
    /// 시트에서 읽어오는 시간으로부터 계산
    /// </summary>
    public static bool CanPresentUserFriendLastSent(long sentFriendPointTick)
    {
        // The stored ticks are read as UTC and converted to local time. The next steps strip the
        // time of day down to local midnight and then add the configured reset hour, giving the
        // reset moment on the day of the last send.
        DateTime lastTick = new DateTime(sentFriendPointTick, DateTimeKind.Utc).ToLocalTime();
        DateTime lastTickFix = lastTick;
        lastTickFix = lastTickFix.AddHours(-lastTickFix.Hour);
        lastTickFix = lastTickFix.AddMinutes(-lastTickFix.Minute);
        lastTickFix = lastTickFix.AddSeconds(-lastTickFix.Second);
        lastTickFix = lastTickFix.AddMilliseconds(-lastTickFix.Millisecond);
        lastTickFix = lastTickFix.AddHours(SingletonFactory<DataSheet>.Ins().SystemConfig.Friend.FriendPresentResetLocalHour);

        // Example with reset hour 5: a present sent at 10:00 came after that day's 05:00 reset, so
        // the next one is allowed from 05:00 the following day. One sent at 03:00 is allowed again
        // from 05:00 the same day.
        if (lastTickFix < lastTick)
        {
            // 마지막 선물한 시간이 당일 초기화 시간 이후일 경우
            return lastTickFix.AddDays(1) <= DateTime.Now;
        }

        // 마지막 선물 시간이 당일 초기화 시간 이전
        return lastTickFix <= DateTime.Now;
    }
};
