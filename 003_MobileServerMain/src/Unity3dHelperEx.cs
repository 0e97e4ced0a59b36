/*
 * Extension helpers that load a prefab by path, parent it under a transform while keeping the
 * prefab's own local position, scale and rotation, and copy the parent's NGUI layer. Further
 * helpers show or hide a particle effect and scale particle start sizes to the screen's aspect
 * ratio.
 */
using UnityEngine;

public static class Unity3dHelperEx
{
	public static GameObject AddChild(this Transform transform, string prefabPath)
	{
		if (transform == null || string.IsNullOrEmpty(prefabPath) == true)
		{
			return null;
		}
		
		GameObject child = AssetBundleManager.Ins().LoadResouceAndIntantiate(prefabPath);
		if (child == null)
		{
			return null;
		}
		
		// Setting Transform.parent keeps the world transform, so the prefab's local values are
		// saved first and applied again after reparenting.
		Transform childTransform = child.transform;
		Vector3 position = childTransform.localPosition;
		Vector3 scale = childTransform.localScale;
		Quaternion quaternion = childTransform.localRotation;

		childTransform.parent = transform;
		childTransform.localPosition = position;
		childTransform.localScale = scale;
		childTransform.localRotation = quaternion;
		
		NGUITools.SetLayer(child, transform.gameObject.layer);
		
		return child;
	}

    public static void AddChildAsync(this Transform transform, string prefabPath, System.Action<GameObject> callback)
	{
		if (transform == null || string.IsNullOrEmpty(prefabPath) == true)
		{
			return;
		}
		
		AssetBundleManager.Ins().AsyncLoadResouceAndInstantiate(prefabPath, delegate(GameObject child){
			
			// Unity's overloaded null check is true if the parent was destroyed during the load;
			// the new child is then destroyed and the callback is not called.
			if (transform == null)
			{
				GameObject.Destroy(child);
				return;
			}
			
			if (child != null)
			{
				Transform childTransform = child.transform;
				Vector3 position = childTransform.localPosition;
				Vector3 scale = childTransform.localScale;
				Quaternion quaternion = childTransform.localRotation;

				childTransform.parent = transform;
				childTransform.localPosition = position;
				childTransform.localScale = scale;
				childTransform.localRotation = quaternion;
				
				NGUITools.SetLayer(child, transform.gameObject.layer);				
			}
			
			// The callback still runs, with null, when the load yields no object.
			if(callback != null)
			{
				callback(child);
			}
			
		});
	}
	
	public static void SetEffectGameObjectVisible(GameObject effectGameObject, bool isVisible)
	{
		if(effectGameObject == null)
		{
			return;
		}
		
		// A cached-info component, when present, handles visibility; otherwise every particle
		// system, including inactive ones, has its emission toggled and its existing particles
		// cleared.
		ParticleSystemCachedInitInfo particleInitInfo = effectGameObject.GetComponent<ParticleSystemCachedInitInfo>();
		if(particleInitInfo != null)
		{
			particleInitInfo.SetEffectVisible(isVisible);
		}
		else
		{
			ParticleSystem[] particles = effectGameObject.GetComponentsInChildren<ParticleSystem>(true);
			foreach(ParticleSystem particle in particles)
			{
				particle.enableEmission = isVisible;
				particle.Clear(true);
			}
		}
		
		effectGameObject.SetActive(isVisible);
    }
	
	public static void SetParticleSizeFromScreenRatio(GameObject go, float width, float height)
	{
		if (go == null)
		{
			return;
		}
		
		// Example: a 16:9 design on a 4:3 screen gives 1.333 / 1.778 = 0.75, so every start size
		// shrinks to three quarters.
		float ratio = (width / height);
		float screenRatio = (float)Screen.width / (float)Screen.height;
		ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);
		foreach (ParticleSystem p in particles)
		{
			p.startSize *= screenRatio / ratio;
		}
	}
}
