using UnityEngine;
using System.Collections;

public class TestScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine( ChangeAni() );
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Sets the Dying flag two seconds after start, only when an Animator is present.
	/// </summary>
	IEnumerator ChangeAni()
	{
		yield return new WaitForSeconds( 2f );
		DebugLogHelper.Log( "ChangeAni" );
		Animator animator = gameObject.GetComponent<Animator>();
		if( animator != null )
		{
			animator.SetBool( "Dying", true );
		}
	}
}
