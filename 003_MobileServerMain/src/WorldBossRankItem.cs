/*
 * Fills one row of the world boss ranking: name, rank, score, percentile, hero thumbnail and
 * best-friend badge. SetRankData first resolves the display name through
 * SetSnsNicknameAndProfileIconForSnsFriends. That method also decides whether the right-hand frame
 * anchors to an SNS profile icon or to the hero thumbnail. Awake must have run so the child
 * widgets are cached.
 */
using UnityEngine;

public class WorldBossRankItem : MMBehavior
{
	private UILabel nameLabel;
	private UILabel rankLabel;
	private UILabel scoreLabel;
	private UILabel percentageRankLabel;
	private UITexture heroThumbnail;
	private UITexture profileIcon;
	private UIAnchor frameRightAnchor;
	private GameObject bestFriendObject;
	private GameObject percentageRankSeparator;

	private void Awake()
	{
		nameLabel = gameObject.FindChildAndComponent<UILabel>("101_Label_Name");
		rankLabel = gameObject.FindChildAndComponent<UILabel>("102_Label_Rank");
		scoreLabel = gameObject.FindChildAndComponent<UILabel>("100_Label_Score");
		percentageRankLabel = gameObject.FindChildAndComponent<UILabel>("103_Label_Percent");
		percentageRankSeparator = gameObject.FindChild("Separator");
		heroThumbnail = gameObject.FindChildAndComponent<UITexture>("HeroThumnail");
		profileIcon = gameObject.FindChildAndComponent<UITexture>("Profile Icon");
		frameRightAnchor = gameObject.FindChildAndComponent<UIAnchor>("Frame_Right");
		bestFriendObject = gameObject.FindChild("BF_Sprite");
	}

	public void SetRankData(long userUniqueKey, string userName, int userRank, int userScore, int heroTemplateId, float percentageRank)
	{
		// userName is passed as both the lookup name and the fallback display name.
		var dispName = SetSnsNicknameAndProfileIconForSnsFriends(userUniqueKey, userName, userName);

		ChallengeModeHelper.SetUserNickName(nameLabel, dispName);
		ChallengeModeHelper.SetUserRank(rankLabel, userRank);
		ChallengeModeHelper.SetUserWorldBossScore(scoreLabel, userScore);
		ChallengeModeHelper.SetUserPercentageRank(percentageRankLabel, percentageRank);

		IconHelper.SetUITextureMainTexture(heroThumbnail, HeroHelper.GetHeroMiniThumbnailPath(heroTemplateId));

		Unity3dHelper.SetSafeActive(bestFriendObject, SingletonFactory<PersistantFromLobby>.Ins().UserFriends.IsBestFriend(userUniqueKey));
	}

	private string SetSnsNicknameAndProfileIconForSnsFriends(long userUniqueKey, string userName, string dispName)
	{
		// If any of the three widgets is missing, the SNS handling is skipped and the plain name
		// is returned.
		if (heroThumbnail == null || profileIcon == null || frameRightAnchor == null) {
			return dispName;
		}

		var snsNickname = string.Empty;
		var iconUrl = string.Empty;

		// The current user's SNS data comes from the held user data. Any other user is matched
		// among SNS friends by game nickname, and no match leaves the SNS nickname empty.
		if (userUniqueKey != SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserUniqueKey) {
			var friendData = SingletonFactory<PersistantFromLobby>.Ins().UserFriends.GetSnsFriendByFriendNickname(userName);

			if (friendData != null) {
				snsNickname = friendData.friendSnsNickname;
				iconUrl = friendData.friendIconUrl;
			}
		} else {
			snsNickname = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.SnsNickname;
			iconUrl = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.ProfileIconUrl;
		}

		// With an SNS nickname, the display name combines it with the game nickname and the frame
		// anchors to the profile icon, which is made visible. The icon uses the default image when
		// no URL is known and is downloaded otherwise. Without an SNS nickname, the frame anchors
		// to the hero thumbnail and the icon is hidden.
		if (!string.IsNullOrEmpty(snsNickname)) {
			dispName = UserDataHelper.GetSnsNicknamePlusNickname(snsNickname, userName);

			if (profileIcon != null) {
				frameRightAnchor.container = profileIcon.gameObject;
				profileIcon.SetVisible(true);

				if (string.IsNullOrEmpty(iconUrl)) {
					profileIcon.mainTexture = UISettingConfig.Ins.DefaultProfileIcon;
				} else {
					UnitySingletonPersistent<UrlImageCacheManager>.Ins().DownloadTextureFromUrlAndSetUITexture(iconUrl, profileIcon);
				}
			}
		} else {
			frameRightAnchor.container = heroThumbnail.gameObject;
			profileIcon.SetVisible(false);
		}

		return dispName;
	}

	/// <summary>
	/// Toggles the percentile label together with its separator so that neither is left showing on
	/// its own.
	/// </summary>
	public void SetVisiblePercentageRankLabel(bool isVisible)
	{
		percentageRankLabel.SetVisible(isVisible);
		Unity3dHelper.SetSafeActive(percentageRankSeparator, isVisible);
	}
}
