/*
 * Runs account login for several login channels and reports each outcome through one stored
 * callback. A Start method stores the caller's callback. For most channels it also records the
 * login service type in PhoneCID and, on Android, calls GameProxy.Login. The matching
 * ...ResultArrived method then caches uid and session values and calls FinishAccountLogin, which
 * invokes the callback with a credential string and then clears it. Credential strings are built
 * from the cached properties, in a format chosen either by channel or by the current app market
 * type.
 */
using System;
using UnityEngine;
using static DataSheet;

[CLSCompliant(false)]
public class UserAccountHelper : SingletonFactory<UserAccountHelper>
{
    /// <summary>
    /// Single pending listener shared by every channel. Each Start method overwrites it, so a
    /// second login started before the first result arrives takes over the reply.
    /// </summary>
    private Action<PlayerData.E_LOGIN_WHAT, bool, string> ResultCallback;

    /// <summary>
    /// Sets the listener without starting a login; the next FinishAccountLogin call reports to it.
    /// </summary>
    public void SetResultCallback(Action<PlayerData.E_LOGIN_WHAT, bool, string> callback)
    {
        this.ResultCallback = callback;
    }

    /// <summary>
    /// Reports one result to the pending listener, and with no listener set the result is only
    /// logged and dropped. The listener is cleared after Invoke returns. A listener that starts a
    /// new login from inside its own callback therefore loses the newly set listener unless
    /// preserveResultCallback is true, and no call in this class passes true. If the listener
    /// throws, the clearing step is not reached.
    /// </summary>
    private void FinishAccountLogin(PlayerData.E_LOGIN_WHAT what, bool IsSuccess, string CredentialToVerify = "", bool preserveResultCallback = false)
    {
        if( null == this.ResultCallback)
        {
            Debug.Log("ResultCallback is null!");
            return;
        }

		this.ResultCallback.Invoke(what, IsSuccess, CredentialToVerify);
        // 프로세스는 진행하는 동안에 한번만 유효해야 한다. 따라서 로그인 결과가 왔을 때 결과 리스너는 취소한다
        if (preserveResultCallback == false)
        {
            this.ResultCallback = null;
        }
        Debug.Log("ResultCallback invoked.");
    }

    /// <summary>
    /// Takes the device phone number from PhoneCID as the channel user id and hands a new
    /// ChannelUser to a UserListenerImpl as a successful login. Unlike the other channels, this
    /// path neither sets PhoneCID.LOGIN_SERVICE_TYPE nor calls GameProxy.
    /// </summary>
    public void StartGuestLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> onComplateCallback)
    {
        this.ResultCallback = onComplateCallback;

        ChannelUser guestUser = new ChannelUser();
        guestUser.ChannelType = "Guest";
        guestUser.ChannelUserId = PhoneCID.DevicePhoneNumber;
        UserListener listener = new UserListenerImpl();
        listener.OnLoginSuccess( guestUser );
    }

    /// <summary>
    /// The uid is both cached and passed on unchanged as the credential string.
    /// </summary>
    internal void GuestLoginResultArrived( string uid )
    {
        this.CachedUid = uid;
        this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_GUEST, true, this.CachedUid);
    }

    // 구글 플러스 로그인
    public void StartGooglePlusLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> onComplateCallback)
    {
        this.ResultCallback = onComplateCallback;

        // Reports success at once with an empty credential, without contacting any login service.
        this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_GOOGLE_PLUS, true);
    }

    public void Start360Login(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
        this.ResultCallback = OnCompleteCallback;
        // Recorded in PhoneCID before GameProxy.Login is called. On platforms other than Android
        // nothing further happens here, so the listener stays pending until a result method is
        // called.
        PhoneCID.LOGIN_SERVICE_TYPE = E_LOGIN_SERVICE_TYPE._360_LOGIN;
        if (Application.platform == RuntimePlatform.Android)
        {
            GameProxy.Login();
        }
    }

    /// <summary>
    /// The token is cached as the session id and passed on unchanged as the credential.
    /// </summary>
    internal void _360LoginResultArrived(string token)
    {
        this.CachedSessionId = token;
        this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_360, true, token);
    }

    // UC
    public void StartUCLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
        this.ResultCallback = OnCompleteCallback;
        PhoneCID.LOGIN_SERVICE_TYPE = E_LOGIN_SERVICE_TYPE.UC_LOGIN;
        if (Application.platform == RuntimePlatform.Android)
        {
            GameProxy.Login();
        }
    }

    /// <summary>
    /// Same handling as the token result above: cached as the session id and passed on raw.
    /// </summary>
    internal void UCLoginResultArrived(string token)
    {
        this.CachedSessionId = token;
        this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_UC, true, token);
    }

    // Baidu
    public void StartBaiduLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
        this.ResultCallback = OnCompleteCallback;
        PhoneCID.LOGIN_SERVICE_TYPE = E_LOGIN_SERVICE_TYPE.BAIDU_LOGIN;
        if (Application.platform == RuntimePlatform.Android)
        {
			// When an earlier login left both uid and session cached, the result is replayed from
			// the cache instead of calling GameProxy.Login again. Clearing either property forces
			// a fresh native login.
			if (string.IsNullOrEmpty(this.CachedUid) == false && string.IsNullOrEmpty(this.CachedSessionId) == false)
            {
                this.BaiduLoginResultArrived(this.CachedUid, this.CachedSessionId);
            }
            else
            {
				GameProxy.Login();
            }
        }
    }

    /// <summary>
    /// The credential format here is chosen by the app market type inside
    /// GetCachedCredentialString, not by this channel.
    /// </summary>
    internal void BaiduLoginResultArrived(string uid, string sessionId)
    {
        this.CachedUid = uid;
        this.CachedSessionId = sessionId;
        this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_BAIDU, true, this.GetCachedCredentialString());
    }

    // QQ
    public void StartQQLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
        this.ResultCallback = OnCompleteCallback;
        PhoneCID.LOGIN_SERVICE_TYPE = E_LOGIN_SERVICE_TYPE.QQ_LOGIN;
        if (Application.platform == RuntimePlatform.Android)
        {
			// Same cache replay as above. payToken, pf and pfKey also come from the cache and may
			// be empty if only uid and session were ever set.
			if (string.IsNullOrEmpty(this.CachedUid) == false && string.IsNullOrEmpty(this.CachedSessionId) == false)
            {
                this.QQLoginResultArrived(this.CachedUid, this.CachedSessionId, this.CachedPayToken, this.CachedPf, this.CachedPfKey);
            }
            else
            {
				GameProxy.Login();
            }
        }
    }

	/// <summary>
	/// All five values are cached, but only session, uid and pf reach the credential string;
	/// payToken and pfKey stay available through the properties.
	/// </summary>
	internal void QQLoginResultArrived(string uid, string sessionId, string payToken, string pf, string pfKey)
	{
		this.CachedUid = uid;
		this.CachedSessionId = sessionId;
		this.CachedPayToken = payToken;
		this.CachedPf = pf;
		this.CachedPfKey = pfKey;
		this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_QQ, true, this.GetQQCredentialString());
	}

    /// <summary>
    /// Returns empty unless session, uid and pf are all set. Example: session "s1", uid "u1", pf
    /// "p1" give "session=s1&amp;uid=u1&amp;pf=p1". The values are joined as-is, without URL
    /// escaping.
    /// </summary>
    internal string GetQQCredentialString()
    {
        if (string.IsNullOrEmpty(this.CachedSessionId) == false && string.IsNullOrEmpty(this.CachedUid) == false &&
            string.IsNullOrEmpty(this.CachedPf) == false)
        {
            return "session=" + this.CachedSessionId + "&uid=" + this.CachedUid + "&pf=" + this.CachedPf;
        }
        else
        {
            return string.Empty;
        }
    }

    // MI 로그인
    public void StartMiLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
        this.ResultCallback = OnCompleteCallback;
        PhoneCID.LOGIN_SERVICE_TYPE = E_LOGIN_SERVICE_TYPE.MI_LOGIN;
        // In the Windows editor a result with fixed values is delivered immediately, skipping both
        // the cache check and GameProxy.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
			MiLoginResultArrived("<MI_TEST_UID>", "<MI_TEST_SESSION_ID>");
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
			if (string.IsNullOrEmpty(this.CachedUid) == false && string.IsNullOrEmpty(this.CachedSessionId) == false)
            {
				this.MiLoginResultArrived(this.CachedUid, this.CachedSessionId);
            }
            else
            {
				GameProxy.Login();
            }
        }
    }

    internal void MiLoginResultArrived(string uid, string sessionId)
    {
        this.CachedUid = uid;
        this.CachedSessionId = sessionId;
        this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_MI, true, this.GetCachedCredentialString());
    }

	/// <summary>
	/// Unlike the other result methods, this one does not call FinishAccountLogin. The credential
	/// is sent to the server for verification, and the pending listener is left untouched here.
	/// </summary>
	internal void MiTalkLoginResultArrived(string credentialToVerify)
	{
		PacketHandlerProcessor.Ins().SendToServer_RequestCredentialVerification(E_LOGIN_SERVICE_TYPE.MITALK_LOGIN, credentialToVerify);
	}

    /// <summary>
    /// Builds the credential from cached values in a format picked by AppMarketConfig's current
    /// market type, not by the login channel. Any branch whose required values are missing falls
    /// through to the empty string at the end.
    /// </summary>
    internal string GetCachedCredentialString()
    {
        if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.NINEONE)
        {
            // 9110은 자체 로그인에서 Credential을 받는다
			if (string.IsNullOrEmpty(this.CachedSessionId) == false && string.IsNullOrEmpty(this.CachedUid) == false)
            {
				// Passes uid as uin and an empty nickname to the URL-escaping builder below; both
				// session and uid must be set.
				return this.GetNineOneCachedCredentialString(this.CachedUid, string.Empty, this.CachedSessionId);
            }
        }
        else if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.TONGBUTUI)
        {
            // TONGBUTUI은 자체 로그인에서 Credential을 받는다
            if (string.IsNullOrEmpty(this.CachedSessionId) == false)
            {
                return this.CachedSessionId;
            }
        }
        else if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.WANDOUJIA)
        {
            if (string.IsNullOrEmpty(this.CachedSessionId) == false)
            {
                return this.CachedSessionId;
            }
        }
        else if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.ITOOLS)
        {
            if (string.IsNullOrEmpty(this.CachedSessionId) == false)
            {
                return this.CachedSessionId;
            }
        }
        else if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.GOOGLE_PLAY)
        {
            // Several market types return the bare session id, but this one returns the bare uid
            // instead.
            if (string.IsNullOrEmpty(this.CachedUid) == false)
            {
                return this.CachedUid;
            }
        }
        else if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.DIO)
        {
            if (string.IsNullOrEmpty(this.CachedSessionId) == false)
            {
                return this.CachedSessionId;
            }
        }
        else if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.QQ)
        {
            // These two market types delegate to the channel builders, which apply their own
            // required-field checks.
            return this.GetQQCredentialString();
        }
        else if (AppMarketConfig.Ins.GetCurrentAppMarketType() == E_APP_MARKET_TYPE.WANDOU)
        {
            return this.GetWandouCredentialString();
        }
        else
        {
			// Default format: session "abc" and uid "42" give "session=abc&uid=42".
			if (string.IsNullOrEmpty(this.CachedSessionId) == false && string.IsNullOrEmpty(this.CachedUid) == false)
            {
				return "session=" + this.CachedSessionId + "&uid=" + this.CachedUid;
            }
        }

        return string.Empty;
    }

	/// <summary>
	/// The cached values persist on this singleton across logins and channels. Each result method
	/// overwrites only the fields it receives, so values from an earlier channel can remain.
	/// </summary>
	public string CachedUid { get; set; }

    public string CachedSessionId { get; set; }

    public string CachedPayToken { get; set; }
    public string CachedPf { get; set; }
    public string CachedPfKey { get; set; }

    public string CachedGameCenterPlayerId { get; set; }


	// iPhone GameCenter Login
    public void StartGameCenterLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
	{
	}

    private void ProcessAppleGameCenterAuthentication(bool success)
    {
    }

    internal void GameCenterLoginResultArrived(string playerId, string timestamp, string saltHex, string publicKeyUrl, string signatureHex)
    {
    }

    private string GetGcCachedCredentialString(string playerId, string timestamp, string saltHex, string publicKeyUrl, string signatureHex)
    {
        return "playerId=" + UnityEngine.WWW.EscapeURL(playerId) + "&timestamp=" + UnityEngine.WWW.EscapeURL(timestamp) + "&saltHex=" + UnityEngine.WWW.EscapeURL(saltHex) + "&publicKeyUrl=" + UnityEngine.WWW.EscapeURL(publicKeyUrl) + "&signatureHex=" + UnityEngine.WWW.EscapeURL(signatureHex);
    }

    // N91
    public void StartNineOneLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
    }

    internal void NineOneLoginResultArrived(string uin, string nickname, string session, bool success)
    {
    }

    private string GetNineOneCachedCredentialString(string uin, string nickname, string session)
    {
        return "uin=" + UnityEngine.WWW.EscapeURL(uin) + "&nickname=" + UnityEngine.WWW.EscapeURL(nickname) + "&session=" + UnityEngine.WWW.EscapeURL(session);
    }

    // PP
	public void StartPPLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
    }

    internal void PPLoginResultArrived(string token)
    {
    }
    // Wandou
    public void StartWandouLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
        this.ResultCallback = OnCompleteCallback;
        PhoneCID.LOGIN_SERVICE_TYPE = E_LOGIN_SERVICE_TYPE.WANDOU_LOGIN;
        if (Application.platform == RuntimePlatform.Android)
        {
			GameProxy.Login();
        }
    }

    /// <summary>
    /// The token is stored as the session id, and GetWandouCredentialString reads it back from
    /// CachedSessionId.
    /// </summary>
    internal void WandouLoginResultArrived(string uid, string token)
    {
        this.CachedUid = uid;
        this.CachedSessionId = token;
        this.FinishAccountLogin(PlayerData.E_LOGIN_WHAT.LOGIN_WANDOU, true, this.GetWandouCredentialString());
    }

    /// <summary>
    /// Example: uid "7" and token "t9" give "uid=7&amp;token=t9"; if either is missing, the result
    /// is the empty string.
    /// </summary>
    internal string GetWandouCredentialString()
    {
        if (string.IsNullOrEmpty(this.CachedSessionId) == false && string.IsNullOrEmpty(this.CachedUid) == false)
        {
            return "uid=" + this.CachedUid + "&token=" + this.CachedSessionId;
        }
        else
        {
            return string.Empty;
        }
    }

    // TongBuTui
    public void StartTongBuTuiLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
    }

    internal void TongBuTuiLoginResultArrived(string uid, string nickname, string session, bool success)
    {
    }

    private string GetTongBuTuiCachedCredentialString()
    {
        if (string.IsNullOrEmpty(this.CachedSessionId) == false && string.IsNullOrEmpty(this.CachedUid) == false)
        {
            return "uid=" + this.CachedUid + "&session=" + this.CachedSessionId;
        }
        else
        {
            return string.Empty;
        }
    }

    // iTools
    public void StartIToolsLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
    {
    }

    internal void IToolsLoginResultArrived(string uid, string nickname, string session, bool success)
    {
    }

    private string GetIToolsCachedCredentialString()
    {
        if (string.IsNullOrEmpty(this.CachedSessionId) == false && string.IsNullOrEmpty(this.CachedUid) == false)
        {
            return "uid=" + this.CachedUid + "&session=" + this.CachedSessionId;
        }
        else
        {
            return string.Empty;
        }
    }

	// DIO login
	public void StartDIOLogin(Action<PlayerData.E_LOGIN_WHAT, bool, string> OnCompleteCallback)
	{
	}
	
	internal void DIOLoginResultArrived(string uid, string session, bool isSuccess)
	{
	}

	private string GetDIOCachedCredentialString()
	{
		if (string.IsNullOrEmpty(this.CachedSessionId) == false && string.IsNullOrEmpty(this.CachedUid) == false)
		{
			return "uid=" + this.CachedUid + "&session=" + this.CachedSessionId;
		}
		else
		{
			return string.Empty;
		}
	}
}
