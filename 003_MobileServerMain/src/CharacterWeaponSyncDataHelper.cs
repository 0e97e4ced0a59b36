/// <summary>
/// Reads the CharacterWeaponSync sheet: how long before a normal attack's hit its weapon sound
/// starts.
/// </summary>
public static class CharacterWeaponSyncDataHelper
{
    // In seconds (the sheet holds hundredths); none for a hero with no row. Near and far attacks
    // lead alike.
    public static float GetBeforeSyncTime(DataSheet.CharacterWeaponSync characterWeaponSync, bool isNearNormalAttack)
    {
        return characterWeaponSync == null ? 0f : characterWeaponSync.BeforeTime / 100f;
    }
}
