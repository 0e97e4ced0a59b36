/*
 * Runs callbacks later by starting coroutines on a persistent singleton. A callback can run after
 * a number of seconds, after the next Update pass, at the end of the frame, after the next physics
 * step, or once a polled condition turns true. Every public method only starts a coroutine on this
 * object, so all pending work lives here. CancelAllTimer drops all of it at once, including
 * routines passed in through ExecCoroutine.
 */
using UnityEngine;

public class CoroutineTimer : UnitySingletonPersistent<CoroutineTimer>{
	public delegate bool CoroutineCondition();
	
	public CoroutineTimer(){}
	
	public void AddCoroutineAfterTimer( float afterTime, System.Action callBack )
	{
		StartTimer( afterTime, callBack );
	}
	
	public void AddCoroutineAfterUpdate( System.Action callBack )
	{
		StartCoroutine( CoroutineStartTimerAfterUpdate(callBack) );
	}
	
	public void AddCoroutineAfterFrame( System.Action callBack )
	{
		StartTimerAfterFrame( callBack );
	}
	
	public void AddCoroutineAfterFixedUpate( System.Action callBack )
	{
		StartTimerAfterFixedUpdate( callBack );
	}
	
	public void CancelAllTimer()
	{
		StopAllCoroutines();
	}
	
	public void CoroutineConditionCheck( CoroutineCondition conditionDelegate, float checkTime, System.Action callback )
	{
		if( conditionDelegate == null || callback == null )
		{
			return;
		}
		
		StartCoroutine( CoroutineConditionCheckerStart(conditionDelegate, checkTime, callback) );
	}
	
	public void ExecCoroutine( System.Collections.IEnumerator routine )
	{
		StartCoroutine( routine );
	}
	
	#region Private Method
	private void StartTimer( float afterTime, System.Action callBack)
	{
		StartCoroutine(CoroutineStartTimer( afterTime, callBack));
	}
	
	private void StartTimerAfterFrame( System.Action callBack )
	{
		StartCoroutine(CoroutineStartTimerAfterFrame( callBack ));
	}
	
	private void StartTimerAfterFixedUpdate( System.Action callBack )
	{
		StartCoroutine(CoroutineStartTimerAfterFixedUpdate( callBack ));
	}
	
	private System.Collections.IEnumerator CoroutineStartTimerAfterUpdate( System.Action callback )
	{
		// Yielding null resumes after the next Update pass.
		yield return null;
		Unity3dHelper.SafeInvoke( callback );
	}
	
	private System.Collections.IEnumerator CoroutineStartTimerAfterFixedUpdate( System.Action callback )
	{
		// Resumes after the next FixedUpdate step.
		yield return new WaitForFixedUpdate();
		if( callback != null )
		{
			callback();
		}
	}
	
	private System.Collections.IEnumerator CoroutineConditionCheckerStart( CoroutineCondition conditionDelegate, float checkTime, System.Action callback )
	{
		// The condition is first checked only after one full checkTime wait, so a condition that
		// is already true still delays the callback by checkTime. If the condition never turns
		// true, the coroutine runs until it is cancelled.
		do
		{
			yield return new WaitForSeconds( checkTime );
		}while( !conditionDelegate() );
		
		if( callback != null )
		{
			callback();
		}
	}
	
	private System.Collections.IEnumerator CoroutineStartTimer( float afterTime, System.Action callBack )
	{
		yield return new WaitForSeconds( afterTime );
		
		if( callBack != null )
		{
			callBack();	
		}
	}
	
	private System.Collections.IEnumerator CoroutineStartTimerAfterFrame( System.Action callBack )
	{
		// Resumes once rendering of the current frame has finished.
		yield return new WaitForEndOfFrame();
		
		if( callBack != null )
		{
			callBack();	
		}
	}
	#endregion
}
