/// <summary>
/// Gives every message kind a distinct integer code, from ID_NONE at 0 up to
/// ID_SC_SEND_SERVER_STATUS at 187, and ends with MAX_ID at 188, one past the last code. The class
/// holds only public int constants, so it has no state, no instances in use and no call order.
/// Other code compares or switches on these values. Because each member is const, its number is
/// compiled into every assembly that uses it. Changing a value therefore takes effect only after
/// those assemblies are rebuilt, and until then the two sides can disagree about which number means
/// which message.
/// </summary>
public class PacketId
{
	/// <summary>
	/// Zero is the default value of int, so a new int field or array element reads as ID_NONE until
	/// it is assigned. That makes zero the natural "no message" marker, below every real code.
	/// </summary>
	public const int ID_NONE = 0;
	/// <summary>
	/// From here the codes rise by exactly one per constant, each value equal to its position in
	/// the list, with no gaps and no repeats through 187. A new code added at the end should take
	/// 188, and MAX_ID should then move to 189 to stay one past it.
	/// </summary>
	public const int ID_CS_PACKETVERSIONMD5 = 1;
	public const int ID_SC_PACKETVERSIONMD5 = 2;
	public const int ID_CS_PING = 3;
	public const int ID_SC_PONG = 4;
	public const int ID_CS_GET_SERVERLIST = 5;
	public const int ID_SC_SERVERLIST_OR_CONNECTTO = 6;
	/// <summary>
	/// Two ID_CS_ codes sit side by side here (7 and 8) with no ID_SC_ code between them. From this
	/// point odd and even no longer match the prefixes the way they do for 1 to 6. Code must not
	/// derive a reply code by adding one, or pick the prefix by parity.
	/// </summary>
	public const int ID_CS_REQUEST_FIRSTCONNECTED = 7;
	public const int ID_CS_REQUEST_ANONYMOUS_LOGIN = 8;
	public const int ID_CS_GET_ASSETBUNDLE_VERSION = 9;
	public const int ID_SC_ASSETBUNDLE_VERSION = 10;
	public const int ID_CS_SENDCHATTING = 11;
	public const int ID_SC_SENDCHATTING = 12;
	public const int ID_SC_SEND_ANNOUNCE = 13;
	public const int ID_SC_SEND_ANNOUNCE_DISPLAY_STRING = 14;
	public const int ID_CS_LOAD = 15;
	public const int ID_SC_LOAD = 16;
	public const int ID_CS_REQUEST_RAID = 17;
	public const int ID_SC_REPLY_RAID = 18;
	public const int ID_SC_HERO_ABNORMALITY_ON = 19;
	public const int ID_SC_HERO_ABNORMALITY_OFF = 20;
	public const int ID_SC_HERO_SKILLCOOLTIME = 21;
	public const int ID_SC_HERO_GLOBALSKILLCOOLTIME = 22;
	public const int ID_CS_HERO_REQUESTUSESKILL = 23;
	public const int ID_CS_HERO_CANCELREQUESTUSESKILL = 24;
	public const int ID_SC_HERO_END_ABNORMALITY = 25;
	public const int ID_SC_BATTLE_ENDED = 26;
	public const int ID_SC_HERO_AVAILABLE_SKILL = 27;
	public const int ID_SC_ENDOFROUND = 28;
	public const int ID_SC_LOAD_CONTINUE_BATTLE = 29;
	public const int ID_CS_ENDOFHEROTIMESLOT = 30;
	public const int ID_CS_GETHEROTIMESLOTRESULT = 31;
	public const int ID_SC_GETHEROTIMESLOTRESULT = 32;
	public const int ID_SC_USERDATA = 33;
	public const int ID_SC_USERITEM = 34;
	public const int ID_SC_USERHERO = 35;
	public const int ID_SC_USERSTACKITEM = 36;
	public const int ID_CS_ADMINCOMMAND = 37;
	public const int ID_CS_ANNOUNCE_LIST = 38;
	public const int ID_SC_ANNOUNCE_LIST = 39;
	public const int ID_CS_HERO_MERGE = 40;
	public const int ID_SC_HERO_MERGE = 41;
	public const int ID_CS_HERO_EVOLVE = 42;
	public const int ID_SC_HERO_EVOLVE = 43;
	public const int ID_CS_HERO_ENCHANT = 44;
	public const int ID_SC_HERO_ENCHANT = 45;
	public const int ID_CS_MAKING_HERO = 46;
	public const int ID_SC_MAKING_HERO = 47;
	public const int ID_CS_MAKING_EQUIP_ITEM = 48;
	public const int ID_SC_MAKING_EQUIP_ITEM = 49;
	public const int ID_CS_HERO_ADD_EXP_POINT = 50;
	public const int ID_CS_USERHERO_CHANGEPOS = 51;
	public const int ID_SC_USERHERO_CHANGED = 52;
	public const int ID_SC_CASTSKILL_ACTIVATEEFFECT = 53;
	public const int ID_SC_ENDOFTICK_HEROLEVELUP = 54;
	public const int ID_CS_HERO_EQUIPITEM = 55;
	public const int ID_CS_HERO_UNEQUIPITEM = 56;
	public const int ID_SC_HERO_EQUIPPEDITEM = 57;
	public const int ID_CS_HERO_SELLITEM = 58;
	public const int ID_SC_ULTIMATESKILL_POINT = 59;
	public const int ID_CS_CONNECTED_ACCOUNTS = 60;
	public const int ID_SC_CONNECTED_ACCOUNTS = 61;
	public const int ID_SC_USER_MESSAGE = 62;
	public const int ID_SC_USER_ACHIEVEMENT_ATTAIN = 63;
	public const int ID_SC_USER_ACHIEVEMENT_ONGOING = 64;
	public const int ID_SC_USER_CHARACTERBOOK = 65;
	public const int ID_SC_USERCLEARMAPCOUNT = 66;
	public const int ID_SC_USERCLEARMAPSCORE = 67;
	public const int ID_SC_USER_PARTY = 68;
	public const int ID_CS_GET_USER_FELLOWSHIP_LIST = 69;
	public const int ID_SC_USER_FELLOWSHIP_LIST = 70;
	public const int ID_CS_SET_USER_FELLOWSHIP = 71;
	public const int ID_CS_GETREWARD_USER_FELLOWSHIP = 72;
	public const int ID_SC_RECVEDREWARD_USER_FELLOWSHIP = 73;
	public const int ID_CS_BUY_PRODUCT_FROM_SHOP = 74;
	public const int ID_SC_BUY_PRODUCT_FROM_SHOP = 75;
	public const int ID_SC_SAVED_USERINFORMATION = 76;
	public const int ID_SC_MAPSTAGE_CLEARED_REWARD = 77;
	public const int ID_CS_ON_LOBBY_QUERY_TO_SERVER = 78;
	public const int ID_SC_IMAGE_TEXT_VIEWER = 79;
	public const int ID_SC_SHOW_UI = 80;
	public const int ID_SC_UI_DECORATOR = 81;
	public const int ID_CS_GET_CURRENT_WORLDBOSS = 82;
	public const int ID_SC_CURRENT_WORLDBOSS = 83;
	public const int ID_CS_GET_WORLDBOSS_RANKING = 84;
	public const int ID_SC_WORLDBOSS_RANKING = 85;
	public const int ID_CS_GET_WORLDBOSS_REWARD = 86;
	public const int ID_SC_WORLDBOSS_REWARD = 87;
	public const int ID_CS_RESET_WORLDBOSS_ENTER_COOLTIME = 88;
	public const int ID_SC_RESET_WORLDBOSS_ENTER_COOLTIME = 89;
	public const int ID_CS_SAVE_USER_NICKNAME = 90;
	public const int ID_SC_SAVE_USER_NICKNAME = 91;
	/// <summary>
	/// The codes from 92 to 104 are mostly ID_CS_ codes, with one ID_SC_ code, ID_SC_USERFRIEND at
	/// 101, in the middle. A code's neighbours in this range say nothing about its own prefix.
	/// </summary>
	public const int ID_CS_GET_USERFRIEND = 92;
	public const int ID_CS_DELETE_USERFRIEND = 93;
	public const int ID_CS_SEND_PRESENT_USERFRIEND = 94;
	public const int ID_SC_SEND_PRESENT_USERFRIEND = 95;
	public const int ID_CS_RECOMMEND_USERFRIEND = 96;
	public const int ID_CS_CANCEL_USERFRIEND = 97;
	public const int ID_CS_ACCEPT_USERFRIEND = 98;
	public const int ID_CS_REJECT_USERFRIEND = 99;
	public const int ID_CS_SEARCH_USERFRIEND_NAME = 100;
	public const int ID_SC_USERFRIEND = 101;
	public const int ID_CS_ADD_BEST_FRIEND = 102;
	public const int ID_CS_DELETE_BEST_FRIEND = 103;
	public const int ID_CS_RESET_USERFRIEND_LEADER_HERO_COOL_TIME = 104;
	public const int ID_SC_REFILL_STAMINA_TIMER = 105;
	public const int ID_CS_RECEIVE_MESSAGEREWARD = 106;
	public const int ID_SC_RECEIVE_MESSAGEREWARD = 107;
	public const int ID_CS_USESTACKABLEITEM = 108;
	public const int ID_CS_CANCELUSESTACKABLEITEM = 109;
	public const int ID_CS_BATTLE_BEGIN = 110;
	public const int ID_CS_BATTLESTAGE_BEGIN = 111;
	public const int ID_CS_HERO_SELLHERO = 112;
	public const int ID_CS_REQUEST_PURCHASE_PAYLOAD = 113;
	public const int ID_SC_REQUEST_PURCHASE_PAYLOAD = 114;
	public const int ID_CS_REQUEST_PURCHASE_TOKEN_URL = 115;
	public const int ID_SC_RESPONSE_PURCHASE_TOKEN_URL = 116;
	public const int ID_CS_REQUEST_PURCHASE_VERIFY_RECEIPT = 117;
	public const int ID_SC_REQUEST_PURCHASE_VERIFY_RECEIPT = 118;
	public const int ID_CS_PURCHASE_ITEM_CONSUME_END = 119;
	public const int ID_SC_PURCHASE_ITEM_CONSUME_END = 120;
	/// <summary>
	/// ID_SC_RSA (121) and ID_SC_SYSTEMMESSAGE (122) are consecutive ID_SC_ codes with no ID_CS_
	/// code between them, which is another break in any strict alternation.
	/// </summary>
	public const int ID_SC_RSA = 121;
	public const int ID_SC_SYSTEMMESSAGE = 122;
	public const int ID_CS_GET_CHATTING_CHANNELLIST = 123;
	public const int ID_SC_CHATTING_CHANNELLIST = 124;
	public const int ID_CS_CHANGE_CHATTING_CHANNEL = 125;
	public const int ID_SC_CHANGED_CHATTING_CHANNEL = 126;
	public const int ID_SC_REGISTERED_SKILL = 127;
	public const int ID_CS_RECV_ATTAINED_ACHIEVEMENT = 128;
	public const int ID_SC_RECV_ATTAINED_ACHIEVEMENT = 129;
	public const int ID_CS_SET_TUTORIAL_STATE = 130;
	public const int ID_SC_APPEND_CONGRATULATION = 131;
	public const int ID_CS_SAVE_USERBATTLE_STATUS = 132;
	public const int ID_CS_BATTLE_STOP_FROM_USER = 133;
	public const int ID_CS_BUY_FELLOWSHIP = 134;
	public const int ID_SC_BUY_FELLOWSHIP = 135;
	public const int ID_CS_BUY_MYDECK_TAB = 136;
	public const int ID_SC_BUY_MYDECK_TAB = 137;
	public const int ID_CS_REQUEST_JOIN_FRIEND_HELPER = 138;
	public const int ID_SC_JOIN_FRIEND_HELPER = 139;
	public const int ID_CS_BUY_USERHEROSLOT = 140;
	public const int ID_CS_BUY_USERITEMSLOT = 141;
	public const int ID_CS_REQUEST_CREDENTIAL_VERIFICATION = 142;
	public const int ID_SC_REQUEST_CREDENTIAL_VERIFICATION_RESULT = 143;
	public const int ID_CS_CHANGE_REPRESENTATIVE_HERO = 144;
	public const int ID_SC_CHANGED_REPRESENTATIVE_HERO = 145;
	public const int ID_SC_BANNED_USER = 146;
	public const int ID_SC_CURRENT_SERVER_EVENT = 147;
	public const int ID_CS_GET_OTHER_USER_HEROITEM = 148;
	public const int ID_SC_OTHER_USERITEM = 149;
	public const int ID_SC_OTHER_USERHERO = 150;
	public const int ID_CS_GET_CURRENT_PVP = 151;
	public const int ID_SC_CURRENT_PVP = 152;
	public const int ID_CS_GET_PVP_RANKING = 153;
	public const int ID_SC_PVP_RANKING = 154;
	public const int ID_CS_GETPVP_MATCHINGLIST = 155;
	public const int ID_SC_PVP_MATCHINGLIST = 156;
	public const int ID_CS_GET_PVP_REWARD = 157;
	public const int ID_SC_PVP_REWARD = 158;
	public const int ID_CS_GETPVP_HISTORY = 159;
	public const int ID_SC_PVP_HISTORY = 160;
	public const int ID_CS_SAVE_OPTION = 161;
	/// <summary>
	/// The three ID_CS_GAMELOG_ codes, 162 to 164, run in a row with no ID_SC_ code after any of
	/// them. Their count as ID_CS_ codes does not match the count of ID_SC_ codes.
	/// </summary>
	public const int ID_CS_GAMELOG_INVALID_ASSETBUNDLE = 162;
	public const int ID_CS_GAMELOG_RECV_WRONG_VER_ASSETBUNDLE = 163;
	public const int ID_CS_GAMELOG_SYSTEMINFO = 164;
	public const int ID_SC_CHANNEL_USERINFO = 165;
	/// <summary>
	/// ID_SC_SWITCH_USER (166) comes before ID_CS_SWITCH_USER (167), the reverse of the
	/// ID_CS_-then-ID_SC_ order most pairs here follow. Position in the list therefore does not
	/// tell which prefix a code carries.
	/// </summary>
	public const int ID_SC_SWITCH_USER = 166;
	public const int ID_CS_SWITCH_USER = 167;
	public const int ID_CS_ITEM_ENCHANT = 168;
	public const int ID_SC_ITEM_ENCHANT = 169;
	/// <summary>
	/// Two ID_CS_ codes, 170 and 171, are followed by a single ID_SC_ code at 172. Counting up from
	/// an ID_CS_ code does not reliably land on a matching ID_SC_ code.
	/// </summary>
	public const int ID_CS_QUERY_SHOP_LEFTCOUNT = 170;
	public const int ID_CS_REQUEST_RENEWAL_SHOP_ITEMS = 171;
	public const int ID_SC_SHOP_LEFTCOUNT = 172;
	public const int ID_CS_RESET_DAILY_CLEAR_COUNT = 173;
	public const int ID_SC_RESET_DAILY_CLEAR_COUNT = 174;
	public const int ID_CS_SUBMIT_COUPON_CODE = 175;
	public const int ID_SC_RETURN_COUPON_CODE_RESULT = 176;
	public const int ID_CS_REQUEST_TOWER_JUMP = 177;
	public const int ID_SC_RESPONSE_TOWER_JUMP = 178;
	public const int ID_CS_REQUEST_RESET_TOWER = 179;
	public const int ID_SC_RESPONSE_RESET_TOWER = 180;
	public const int ID_SC_SEND_NOTICE = 181;
	public const int ID_CS_REQUEST_SERVER_NOTICE = 182;
	public const int ID_SC_SEND_GAMESERVER_NOTICE = 183;
	public const int ID_CS_JOIN_USER_INVITEKEY = 184;
	public const int ID_SC_JOIN_USER_INVITEKEY = 185;
	public const int ID_CS_ASK_GAMESERVER_ALIVE = 186;
	public const int ID_SC_SEND_SERVER_STATUS = 187;
	/// <summary>
	/// MAX_ID is not a message code itself. At 188 it is one more than the largest code, 187, so it
	/// works as an exclusive upper bound. A test such as id &gt;= 0 &amp;&amp; id &lt; MAX_ID
	/// admits exactly 0 to 187, ID_NONE included. An array of length MAX_ID has one slot per code,
	/// indexed directly by the code's value.
	/// </summary>
	public const int MAX_ID = 188;
}
