/*
 * Displays one participation-reward tier: the reward icon and amount, the required count, and a
 * completion mark once the user's entry count reaches that count. Awake must run first to cache
 * the child widgets that SetWorldBossParticipationCount writes to.
 */
using UnityEngine;

public class WorldBossParticipationRewardItem : MMBehavior
{
	private UISprite rewardSprite;
	private UITexture rewardTexture;
	private UILabel rewardAmountLabel;
	private UILabel participationCountLabel;
	private GameObject completeMark;

	private void Awake()
	{
		rewardSprite = gameObject.FindChildAndComponent<UISprite>("rewardSprite");
		rewardTexture = gameObject.FindChildAndComponent<UITexture>("rewardTexture");
		rewardAmountLabel = gameObject.FindChildAndComponent<UILabel>("Reward_Label");
		participationCountLabel = gameObject.FindChildAndComponent<UILabel>("number_Label");
		completeMark = gameObject.FindChild("CompleteMark");
	}

	public void SetWorldBossParticipationCount(int participationCount)
	{
		var worldBossParticipationReward = SingletonFactory<DataSheet>.Ins().GetWorldBossParticipationReward(participationCount);
		// When there is no reward row for this count, the item keeps whatever it showed before.
		if (worldBossParticipationReward == null) {
			return;
		}

		rewardAmountLabel.SetText(string.Format("x{0}", worldBossParticipationReward.RewardAmount.ToStringWithComma()));
		var remainParticipationDisplayString = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.STR_WORLD_BOSS_PARTICIPATION_COUNT);
		// Shows the row's own PaticipationCount, not the argument passed in.
		participationCountLabel.SetText(remainParticipationDisplayString.SetParams(worldBossParticipationReward.PaticipationCount));

		var rewardSpriteName = RewardSpriteDataHelper.GetSmallRewardSpriteName(worldBossParticipationReward.RewardType, worldBossParticipationReward.RewardTemplateId);
		// Prefers the texture icon; if it cannot be set, the small sprite is shown instead, so
		// exactly one of the two is visible.
		if (IconHelper.SetUITextureMainTexture(rewardTexture, RewardSpriteDataHelper.GetRewardIconPath(worldBossParticipationReward.RewardType, worldBossParticipationReward.RewardTemplateId))) {
			rewardSprite.SetVisible(false);
			rewardTexture.SetVisible(true);
		} else {
			rewardSprite.SetVisible(true);
			rewardTexture.SetVisible(false);
			rewardSprite.SetSafeSpriteName(rewardSpriteName);
		}

		// Marks the tier complete once entries reach it, e.g. 3 entries completes tiers 1 to 3 but
		// not tier 5.
		Unity3dHelper.SetSafeActive(completeMark, (SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.TryEnterCount >= participationCount));
	}
}
