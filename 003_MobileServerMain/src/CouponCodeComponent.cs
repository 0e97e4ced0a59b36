/// <summary>
/// The lobby's coupon code button.
/// </summary>
public class CouponCodeComponent : LobbyButtonComponent
{
}
