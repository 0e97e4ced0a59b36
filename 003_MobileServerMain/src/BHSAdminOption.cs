/// <summary>
/// Plain mutable flags, all false by default except ShowAreaMovingMap; the option labels flip
/// VIEW_ALL_MESSAGES and MakeDebugLog.
/// </summary>
public class BHSAdminOption
{
	public bool VIEW_ALL_MESSAGES;
	public bool MakeDebugLog;
	public bool MakePacketLogOnConsole;
	public bool SHOW_PING;
	public bool ShowAreaMovingMap = true;
}
