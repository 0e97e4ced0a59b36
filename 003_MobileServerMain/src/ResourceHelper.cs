/*
 * Loads Unity resources by path and caches each result in a static map. Repeat requests for a path
 * skip Resources.Load, and the cached object is cast to T with as.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ResourceHelper
{
	static Dictionary<string, Object> LoadedResourcesMap = new Dictionary<string, Object>();
	public static T LoadResource<T> (string path) where T: Object
	{
		if(LoadedResourcesMap.ContainsKey(path))
		{
			return LoadedResourcesMap.GetVal(path) as T;
		}
		
		T result = Resources.Load<T>(path);
		
		LoadedResourcesMap.AddVal(path, result);
		return result;
	}
}
