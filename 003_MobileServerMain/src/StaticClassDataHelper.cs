/*
 * Keeps one cached instance for each type argument T in a static field and runs actions on it.
 * DoAction logs a warning and skips the action when the instance or the action is null.
 */
using UnityEngine;

// 유니티의 MonoBehavior 와 같은 클래스에서는 이 헬퍼클래스를 이용하지 말 것

public static class StaticClassDataHelper<T> where T : class
{
	static T _instance = default(T);

	public static void SetStaticClass(T template)
	{
		_instance = template;
	}
	
	public static void Clear()
	{
		_instance = null;
	}
	
	public static void DoAction(System.Action<T> action)
	{
		if(_instance == null)
		{
			DebugLogHelper.LogWarning(string.Format("Warning Not Cache Type {0}", typeof(T).ToString()));
			return;
		}	
		
		if(action == null)
		{
			DebugLogHelper.LogWarning(string.Format("StaticClassDataHelper Type {0} DoAction Call action is null", typeof(T).ToString()));
			return;			
		}
		
		action(_instance);
	}
}
