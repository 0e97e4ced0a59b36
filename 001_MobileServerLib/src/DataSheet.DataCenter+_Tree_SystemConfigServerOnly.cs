/*
 * Holds the server-only configuration sections as serializable classes nested in the partial
 * _Tree_SystemConfigServerOnly, covering listening ports and capacities, push messaging,
 * per-channel login and receipt settings, admin and friend limits, and package download URLs. Most
 * sections are plain field containers whose initializers give the starting values of a new
 * instance. Only the download-URL section is filled here: ParseNewPackageDownLoadURL copies child
 * values of an XML node into the mNewPackageDownLoadURL instance, which is declared in another
 * part of the partial class. The WebAdminRole and NewPackageDownLoadURL properties return the
 * current backing instances, so callers holding them see values written by a later parse.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using UnityEngine;


public partial class DataSheet : SingletonFactory<DataSheet>
{
	#region _Tree_SystemConfigServerOnly
	public partial class _Tree_SystemConfigServerOnly
	{
        #region _Tree_ListenGameClient
        /// <summary>
        /// Serializable lets serializers persist the public fields, and the initializer below is
        /// the value a fresh instance starts with until something assigns it.
        /// </summary>
        [System.Serializable]
        public class _Tree_ListenGameClient
        {
            /// <summary>
            /// A new instance starts at 30000.
            /// </summary>
            public int ListenGameClientConnections = 30000;
        } // class _Tree_ListenGameClient
        #endregion _Tree_ListenGameClient

		#region _Tree_ListenPlatformServer
		[System.Serializable]
		public class _Tree_ListenPlatformServer
		{
			/// <summary>
			/// Starts as null, unlike ConnectServerIP which has a literal default, so any reader
			/// must allow for the value being absent.
			/// </summary>
			public string ConnectServerIPInternet	= null;
            /// <summary>
            /// A new instance starts on port 8191.
            /// </summary>
            public int ListenPlatformServerPort = 8191;
            public string ConnectServerIP = "10.1.8.4";
		} // class _Tree_ListenPlatformServer
		#endregion _Tree_ListenPlatformServer



		#region _Tree_ListenFrontServer
		[System.Serializable]
		public class _Tree_ListenFrontServer
		{
			/// <summary>
			/// A new instance allows 50000 and listens on port 8391 for server connections.
			/// </summary>
			public int ListenForPhonetConnections= 50000;
			public int ListenForServerPort= 8391;
		} // class _Tree_ListenFrontServer
		#endregion _Tree_ListenFrontServer



		#region _Tree_PushMessage
		[System.Serializable]
		public class _Tree_PushMessage
		{
			/// <summary>
			/// Off by default, so a fresh instance does not enable stamina pushes.
			/// </summary>
			public bool	StaminaServerPush	= false;
			public long AdmMessageRecverIOS = 0;
			/// <summary>
			/// 60000 milliseconds is one minute between checks.
			/// </summary>
			public int IntervalMilliSecondsPushChecker = 60000;
			public long AdmMessageRecverAndroid = 5;
		} // class _Tree_PushMessage
		#endregion _Tree_PushMessage

		#region _Tree_PushMessageAndroid
		[System.Serializable]
		public class _Tree_PushMessageAndroid
		{
			/// <summary>
			/// The delay is in milliseconds, so 1000 is one second.
			/// </summary>
			public int MaxIDCountEachGCM = 500;
			public int DelayMilliSecondsEachGCM = 1000;
			public string GcmRequestPost = "https://android.googleapis.com/gcm/send";
			public string GcmApiKey = "YOUR_GCM_API_KEY";
			public string GcmCollapseKey = "MMGame";
			/// <summary>
			/// Kept as the text "false" rather than a bool, so consumers compare or forward it as a
			/// string.
			/// </summary>
			public string GcmDelayWhileIdle = "false";
			public int GcmTimeToLive = 3600;
		} // class _Tree_PushMessageAndroid
		#endregion _Tree_PushMessageAndroid

		#region _Tree_PushMessageIOS
		[System.Serializable]
		public class _Tree_PushMessageIOS
		{
			/// <summary>
			/// These are relative paths, so where they resolve depends on how the consumer opens
			/// them.
			/// </summary>
			public string CertFileName = "../ios/MMProjectAPNS_Cert_PRO.p12";
			public string CertFileNameNINEONE = "../ios/91_Cert_DEV.p12";
			public string CertFileNamePP = "../ios/PP_Cert_DEV.p12";
			public string CertPassword = "YOUR_CERT_PASSWORD";
			public string RecvSound = "sound.caf";
		} // class _Tree_PushMessageIOS
		#endregion _Tree_PushMessageIOS



		#region _Tree_Wandou
		[System.Serializable]
		public class _Tree_Wandou
		{
			/// <summary>
			/// The channel sections from here on have no initializers, so unset strings are null
			/// and unset ports are 0.
			/// </summary>
			public string LoginVerifyURL;
			public string AppKey;
			public string AppSecret;
			public int ListenForReceiptPort;
		} // class _Tree_Wandou
		#endregion _Tree_Wandou

		#region _Tree_Xiaomi
		[System.Serializable]
		public class _Tree_Xiaomi
		{
			public string LoginVerifyURL;
			public string AppId;
			public string AppKey;
			public string AppSecret;
			public int ListenForReceiptPort;
		} // class _Tree_Xiaomi
		#endregion _Tree_Xiaomi

		#region _Tree_MiTalk
		[System.Serializable]
		public class _Tree_MiTalk
		{
			public string ClientKey;
			public string UserAuthURL;
			public string QueryRootURL;
		} // class _Tree_MiTalk
		#endregion _Tree_MiTalk

		#region _Tree_360
		/// <summary>
		/// A C# identifier cannot begin with a digit, hence the double underscore before 360 in the
		/// class name.
		/// </summary>
		[System.Serializable]
		public class _Tree__360
		{
			public string LoginVerifyURL;
			public string LoginUidURL;
			public string AppId;
			public string AppKey;
			public string AppSecret;
			public int ListenForReceiptPort;
			public string PushApiUrl;
			public string PushApiKey;
			public string PushAppSecret;
		} // class _Tree_360
		#endregion _Tree_360

		#region _Tree_Baidu
		[System.Serializable]
		public class _Tree_Baidu
		{
			public string AppId;
			public string AppKey;
			public string AppSecret;
			public string LoginVerifyURL;
			public int ListenForReceiptPort;
			public string PushApiUrl;
			public string PushApiKey;
			public string PushAppSecret;
		} // class _Tree_Baidu
		#endregion _Tree_Baidu

		#region _Tree_NineOne
		[System.Serializable]
		public class _Tree_NineOne
		{
			public string LoginVerifyURL;
			public int ListenForReceiptPort;
		} // class _Tree_NineOne
		#endregion _Tree_NineOne

		#region _Tree_QQ
		[System.Serializable]
		public class _Tree_QQ
		{
			public string ReleaseServerDomain;
			public string TestServerDomain;
			/// <summary>
			/// False unless assigned, like every bool without an initializer.
			/// </summary>
			public bool IsRelease;
			public string AppId;
			public string AppKey;
			public string LoginScriptName;
			public string PurchaseScriptName;
			public string GoodsImgUrl;
			public int ListenForReceiptPort;
			public string ListenForReceiptUrlPath;
			public string PushAppId;
			public string PushAppSecret;
		} // class _Tree_QQ
		#endregion _Tree_QQ
		
		#region _Tree_UC
		[System.Serializable]
		public class _Tree_UC
		{
			public string	ReleaseServerDomain;
			public string	TestServerDomain;

			public bool		IsRelease;
			/// <summary>
			/// CpId and GameId are ints while ChannelId is a string, so values in the source must
			/// match those types.
			/// </summary>
			public int 		CpId;
			public int 		GameId;
			public string 	ChannelId;
			public string 	ApiKey;
			public int 		ListenForReceiptPort;
		} // class _Tree_UC
		#endregion _Tree_UC

		#region _Tree_PP
		[System.Serializable]
		public class _Tree_PP
		{
			/// <summary>
			/// AppId is an int here, while the other channel sections store AppId as a string.
			/// </summary>
			public int AppId;
			public string AppKey;
			public string LoginVerifyURL;
			public int ListenForReceiptPort;
		} // class _Tree_PP
		#endregion _Tree_PP

		#region _Tree_TongBuTui
		[System.Serializable]
		public class _Tree_TongBuTui
		{
			public string AppId;
			public string AppKey;
			public string LoginVerifyURL;
			public int ListenForReceiptPort;
		} // class _Tree_TongBuTui
		#endregion _Tree_TongBuTui

		#region _Tree_ITools
		[System.Serializable]
		public class _Tree_ITools
		{
			public string AppId;
			public string AppKey;
			public string LoginVerifyURL;
			public int ListenForReceiptPort;
		} // class _Tree_ITools
		#endregion _Tree_ITools

		#region _Tree_KuaiYong
		[System.Serializable]
		public class _Tree_KuaiYong
		{
			public string AppId;
			public string AppKey;
			public string LoginVerifyURL;
			public int ListenForReceiptPort;
		} // class _Tree_KuaiYong
		#endregion _Tree_KuaiYong


		#region _Tree_AdminCommand
		[System.Serializable]
		public class _Tree_AdminCommand
		{
			/// <summary>
			/// Disabled unless configuration sets it.
			/// </summary>
			public bool Enabled = false;
		} // class _Tree_AdminCommand
		#endregion _Tree_AdminCommand

		#region _Tree_Friend
		[System.Serializable]
		public class _Tree_Friend
		{
			/// <summary>
			/// A fresh instance allows 300.
			/// </summary>
			public int MaxSendRecommendFriendsCount = 300;
		} // class _Tree_Friend
		#endregion _Tree_Friend



		#region _Tree_WebAdminRole
		[System.Serializable]
		public class _Tree_WebAdminRole
		{
			/// <summary>
			/// No list is created here, so this is null until assigned and readers must check
			/// before iterating.
			/// </summary>
			public System.Collections.Generic.List<string> HasModifyRoleAccount;
		} // class _Tree_WebAdminRole
		#endregion _Tree_WebAdminRole
		/// <summary>
		/// Returns the backing instance itself, not a copy.
		/// </summary>
		public _Tree_WebAdminRole WebAdminRole { get { return mWebAdminRole; } }

		#region NewPackageDownLoadURL
		[System.Serializable]
		public class _Tree_NewPackageDownLoadURL
		{
			/// <summary>
			/// Every URL is null until ParseNewPackageDownLoadURL runs.
			/// </summary>
			public string XIAOMIAndroidDownURL;
			public string IOSDownURL;
			public string _360AndroidDownloadURL;
			public string BAIDUAndroidDownloadURL;
			public string NineOneIOSDownloadURL;
			public string QQAndroidDownloadURL;
			public string PPIOSDownloadURL;
			public string UCAndroidDownloadURL;
			public string GooglePlayDownloadURL;
			public string DIOIOSDownloadURL;
			public string ITOOLSDownloadURL;
			public string KUAIYONGDownloadURL;
			public string TONGBUTUIDownloadURL;
			public string WANDOUDownloadURL;
			public string NONEDownloadURL;
		} // class _Tree_NewPackageDownLoadURL
		#endregion NewPackageDownLoadURL



		/// <summary>
		/// Reads fifteen child values from node, one per URL field, passing each key (the field
		/// name) and string.Empty to GetNodeFieldValue and storing what it returns.
		/// </summary>
		public void ParseNewPackageDownLoadURL(XmlNode node)
	    {
			// The null test comes first so node.Name is never read on null, and the name match is
			// case-sensitive; a node with any other name leaves every field unchanged.
			if (node == null || node.Name != "NewPackageDownLoadURL")
				return;

			// If a read throws, the remaining assignments are skipped; for example, a failure on
			// ITOOLSDownloadURL leaves the first ten fields updated and the last five with their
			// old values.
			try
			{
				// Each key repeats its field name, so a new URL field needs both a field and a
				// matching line here.
				this.mNewPackageDownLoadURL.XIAOMIAndroidDownURL = GetNodeFieldValue(node, "XIAOMIAndroidDownURL", string.Empty);
				this.mNewPackageDownLoadURL.IOSDownURL = GetNodeFieldValue(node, "IOSDownURL", string.Empty);
				this.mNewPackageDownLoadURL._360AndroidDownloadURL = GetNodeFieldValue(node, "_360AndroidDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.BAIDUAndroidDownloadURL = GetNodeFieldValue(node, "BAIDUAndroidDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.NineOneIOSDownloadURL = GetNodeFieldValue(node, "NineOneIOSDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.QQAndroidDownloadURL = GetNodeFieldValue(node, "QQAndroidDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.PPIOSDownloadURL = GetNodeFieldValue(node, "PPIOSDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.UCAndroidDownloadURL = GetNodeFieldValue(node, "UCAndroidDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.GooglePlayDownloadURL = GetNodeFieldValue(node, "GooglePlayDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.DIOIOSDownloadURL = GetNodeFieldValue(node, "DIOIOSDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.ITOOLSDownloadURL = GetNodeFieldValue(node, "ITOOLSDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.KUAIYONGDownloadURL = GetNodeFieldValue(node, "KUAIYONGDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.TONGBUTUIDownloadURL = GetNodeFieldValue(node, "TONGBUTUIDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.WANDOUDownloadURL = GetNodeFieldValue(node, "WANDOUDownloadURL", string.Empty);
				this.mNewPackageDownLoadURL.NONEDownloadURL = GetNodeFieldValue(node, "NONEDownloadURL", string.Empty);
			}
			catch (System.Exception e)
			{
				// The exception is logged and not rethrown, so the caller gets no sign that
				// parsing stopped early.
				ExceptionLog.Log(e);
			}
		} // ParseNewPackageDownLoadURL(node)

		/// <summary>
		/// Returns the same instance that ParseNewPackageDownLoadURL fills in place.
		/// </summary>
		public _Tree_NewPackageDownLoadURL NewPackageDownLoadURL { get { return mNewPackageDownLoadURL; } }
	} // class _Tree_SystemConfigServerOnly
	#endregion _Tree_SystemConfigServerOnly
} // class DataSheet
