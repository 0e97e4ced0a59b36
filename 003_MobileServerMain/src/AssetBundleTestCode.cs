/*
 * Test screen for asset bundles: after loading the data sheets it finds a status label and wires
 * two buttons. One button downloads every preload bundle and shows progress on the label. The
 * other destroys the objects a previous click loaded, then asks the bundle manager to instantiate
 * hero shapes, collecting the results for the next click.
 */
using UnityEngine;

public class AssetBundleTestCode : MonoBehaviour
{
	UILabel mTestLabel;
	void Awake()
	{
		FirstInit.InitializeInOrder_DataSheet(true);
		mTestLabel = Unity3dHelper.FindChildAndComponent<UILabel>(this.gameObject, "12_Label");


		NGUIExtensionHelper.FindChildAndAddClickEvent(this.gameObject, "60_DownLoadTest_btn", OnClickStartDownload);
		NGUIExtensionHelper.FindChildAndAddClickEvent(this.gameObject, "70_LoadTest_btn", OnClickTestLoadGameObject);
	}

	void OnClickStartDownload(GameObject sender)
	{
		NGUIExtensionHelper.SetText(mTestLabel, "StartDownload");
		UnitySingletonPersistent<AssetBundleManager>.Ins().AllPreLoadAssetBundleAndDownload(
			(int complateCount, int total) => 
			{
				NGUIExtensionHelper.SetText(mTestLabel, string.Format("Download...{0} / {1}", complateCount, total));
				// The label changes to the finished text once the completed count reaches the
				// total.
				if(complateCount == total)
				{
					NGUIExtensionHelper.SetText(mTestLabel, "ComplateDownload");
				}
			},
			//download progress 기록테스트.
			(www, curInex, totalCount) => 
			{
				if(www == null || www.size <= 0)
				{
					return;
				}

				// Percent is truncated, so a progress of 0.456 shows as 45%.
				if(www.progress > 0.001f)
				{
					string downloadResourceStr = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CHECK_RESOURCE_AND_DOWNLOAD);

					NGUIExtensionHelper.SetText(mTestLabel, string.Format("{0} {1}/{2}\nDownload...{3}%", 
													   downloadResourceStr,
													   curInex, 
													   totalCount, 
													   (int)(www.progress*100.0f)));
				}
			});
	}

	System.Collections.Generic.List<GameObject> loadedGameObject = new System.Collections.Generic.List<GameObject>();
	void OnClickTestLoadGameObject(GameObject sender)
	{
		foreach(var obj in loadedGameObject)
		{
			Destroy(obj);
		}
		loadedGameObject.Clear();

		int i = 0;
		foreach(var data in SingletonFactory<DataSheet>.Ins().GetHeroDataDictionary())
		{
			var heroData = data.Value;

			UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate(heroData.HeroShapeName, 
				(heroGB)=>
				{
					loadedGameObject.AddListVal(heroGB);
				});

			// The post-increment stops the loop at the start of the twelfth hero (i = 11), so at
			// most twelve loads are requested.
			if(i++ > 10) 
				break;
		}

	}
}
