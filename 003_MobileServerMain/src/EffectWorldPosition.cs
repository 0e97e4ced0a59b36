/*
 * Pins the object at the world position captured by SetOriginPosition, rewriting it every frame so
 * parent movement does not carry it along. Calling SetOriginPosition before Awake records nothing.
 */
using UnityEngine;

public class EffectWorldPosition : MonoBehaviour
{	
	private Vector3 originPosition;
	private Transform mTrans;

	void Awake ()
	{
		mTrans = transform;
	}
	
	public void SetOriginPosition ()
	{
		if (mTrans == null) {
			return;
		}

		originPosition = mTrans.position;
		enabled = true;
	}
	
	void OnDisable ()
	{
		enabled = false;
	}
	
	void Update ()
	{
		if (enabled == false)
			return;

		transform.position = originPosition;
		transform.position = transform.TransformPoint (Vector3.zero);
	}
}
