using UnityEngine;
using System.Collections.Generic;
using MobileServerLib;

namespace MobileServerMain
{
    public class MapRewardData
    {
		// 전송했다는 플래그가 없더라도 이미보여준 건 덮어씌우지 않도록 함.
		// 게임재접속 등의 상황에서 동일 내역을 보여주지 않도록 소켓 데이터 저장시 초기화 처리 필요
		public int SentShowRewardList = 0;
		
        public List<Tuple<DataSheet.E_RES_TYPE, int, int>> RewardTypeTemplateIdAmount
            = new List<Tuple<DataSheet.E_RES_TYPE, int, int>>();

        public long RewardMapClearMoney = 0; // E_RES_TYPE.CLEAR_GOLD
        public long RewardExtraMoney = 0;    // E_RES_TYPE.EXTRA_GOLD
        public int RewardExtraHeroExp = 0;
        public int RewardExtraUserExp = 0;

      
        public int AddUserSpiritCount = 0;

        E_TUTORIALSTATUS TutorialStatus;
        public void SetTutorialStatus(E_TUTORIALSTATUS val)
        {
            TutorialStatus = val;
        }

        /// <summary>
        /// Boost values look like percentages, where 100 leaves the base rate unchanged.
        /// </summary>
        public int BoostItemDropProb = 100;
        public int BoostHeroDropProb = 100;
        public int BoostExtraMoney = 100;
		public UserPropIntValue RewardStealMoney = new UserPropIntValue();
    }
}
