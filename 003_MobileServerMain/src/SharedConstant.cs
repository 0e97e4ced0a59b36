public static class SharedConstant
{
    /// <summary>
    /// Per-send cap on user items, lowered to 100 because of a server packet problem.
    /// </summary>
    public const int MAX_SEND_USER_ITEM_COUNT = 100;             // 500해야 하는데, 일단 서버 패킷 문제 있어서, 100으로 한다.
    public const int MAX_SEND_USER_HERO_COUNT = 50;
}
