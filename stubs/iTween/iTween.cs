// Small replacement for iTween (outside tweening code, not served here): the calls the scripts make.
// RotateTo turns the object to the given euler angles ("x", "y", "z") over "time" seconds in the
// frame loop; every ease type eases linearly.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	Quaternion mFrom, mTo;
	float mTime, mElapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 euler = target.transform.eulerAngles;
		iTween tween = target.AddComponent<iTween>();
		tween.mFrom = target.transform.rotation;
		tween.mTo = Quaternion.Euler(Value(args, "x", euler.x), Value(args, "y", euler.y), Value(args, "z", euler.z));
		tween.mTime = Value(args, "time", 1f);
	}

	static float Value(Hashtable args, string key, float defaultValue)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : defaultValue;
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		transform.rotation = Quaternion.Slerp(mFrom, mTo, mTime <= 0f ? 1f : mElapsed / mTime);
		if (mElapsed >= mTime)
		{
			Destroy(this);
		}
	}
}
