using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Persistent overlay whose cameras render a dimming layer behind lobby popups; only one instance
/// is kept.
/// </summary>
public class BlackBlurLayerUI : MMBehavior {

	private static BlackBlurLayerUI _ins = null;
	public static BlackBlurLayerUI Ins()
	{
		if (_ins == null)
		{
			// Instantiating the prefab runs Awake, which assigns _ins; the assignment below finds
			// the same component.
			GameObject obj = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate("Art/UI/Lobby/BlackBlurLayer_lobby");
			if (obj == null)
			{
				Debug.LogError(string.Format("{0} Prefab Is null!!", "Art/UI/Lobby/BlackBlurLayer_lobby"));
				return null;
			}
			
			_ins = Unity3dHelper.Component<BlackBlurLayerUI>(obj);
		}
		return _ins;
	}
	
	private List<Camera> cachedCameras = new List<Camera>();
	

	private bool mIsCameraVisible = true;
	private bool mBlurLayerVisible = true;
	
	public bool IsCameraVisible { get { return mIsCameraVisible; } }


	public void Awake()
	{
		if (_ins == null)
		{
			_ins = this;
		}
		else
		{
			// A second copy destroys itself so the first instance stays the only one.
			Destroy(gameObject);
			return;
		}
		
		DontDestroyOnLoad(gameObject);	

		//카메라의 depth 셋팅 
		foreach(Camera cam in gameObject.GetComponentsInChildren<Camera>())
		{
			// Raises the shared maximum depth to the highest depth among this overlay's cameras,
			// never lowering it.
			BlackLayerUI.BLACK_LAYER_MAX_CAMERA_DEPTH = cam.depth > BlackLayerUI.BLACK_LAYER_MAX_CAMERA_DEPTH ? cam.depth : BlackLayerUI.BLACK_LAYER_MAX_CAMERA_DEPTH;
			cachedCameras.AddListVal(cam);
		}

		// Starts hidden, so the overlay only shows when requested.
		SetCameraVisible(false);
	}

	/// <summary>
	/// 2016.01.05 보스 보상 후 블러효과를 없애야 되는데 이부분이 문제가 됩니다. 블러효과의 depth 값을 수정해주면 좋을듯 합니다.
	/// 보스보상 - 1000 인데 해당 부분에서 계싼한 depth 값이 대략 500일 때 이 함수가 도와주게 수정.
	/// </summary>
	/// <param name="depth"></param>
	public void SetCameraDepth( float depth )
	{
		foreach( Camera cam in cachedCameras )
		{
			cam.depth = depth;
		}
	}

	// 2016.03.09 - UIRoot 카메라 보다 depth 높은 곳만 사용.
	public bool IsCamDepthValid(float depth)
	{
		foreach( Camera cam in cachedCameras )
		{
			// Invalid if any overlay camera draws above the given depth.
			if(cam.depth > depth)
				return false;
		}

		return true;
	}
	 
	public void SetBlackBlurCheckEnable(bool IsEnable)
	{
		mBlurLayerVisible = IsEnable;
		// Disabling hides the overlay at once, while enabling does not show it.
		if (!IsEnable)
			SetCameraVisible(false);
	}

	public bool IsContainBlurCamera(Camera cam)
	{
		return cachedCameras.Contains(cam);
	}

	public void SetCameraVisible(bool bValue)
	{
		// 2016.05.31 - SceneLobby가 아닌 씬에선 블러를 강제로 끕니다.
		if(UnitySingletonPersistent<NetworkConnectChecker>.Ins().CurrentSceneNo != SCENE_NO.SCENE_LOBBY)
			bValue = false;

		mIsCameraVisible = bValue;
		foreach( Camera cam in cachedCameras )
		{
			cam.cullingMask 
            	= IsCameraVisible ? Unity3dHelper.GetLayerBit(gameObject.layer) : 0;
		}
		
		SetPanelVisible(IsCameraVisible);
	}
	
	void SetPanelVisible(bool bValue)
	{
		foreach( UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>() )
		{
			panel.enabled = bValue;
		}
	}
}
