/*
 * Flips a card in two tweens around the Y axis, each taking half the configured flip time.
 * RotationStart turns the card from 0 to 90 degrees with ease-in. FirstRotationFinish then snaps
 * it to -90 and eases it back to 0, so the other face comes into view edge-on. The optional
 * listener is told which face to show at the start, the opposite face at the midpoint, and the end
 * of rotation; finishDelegate is raised last.
 */
using UnityEngine;

public class CardRotation : MMBehavior
{	
	public CardRotationListener listener;
	public CardRotation.OnFinishRotation finishDelegate;
	/// <summary>
	/// Passed to the listener as the face to show in the first half; its negation is shown in the
	/// second half.
	/// </summary>
	public bool IsStartBack = true;
	
	const int ROTATE_BASE_FRONT 		= 0;
	const int ROTATE_BACK_FROM_FRONT 	= 90;
	
	/// <summary>
	/// Starting the second half at -90 keeps the card turning the same way, from edge-on back to
	/// flat.
	/// </summary>
	const int ROTATE_BASE_BACK 			= -90;
	const int ROTATE_FRONT_FROM_BACK	= 0;
	
	public delegate void OnFinishRotation( CardRotation sender );
	
	private Quaternion GetYAxis( int yAxis )
	{
		return Quaternion.Euler( new Vector3( 0, yAxis, 0 ) );
	}
	
	public void RotationStart()
	{
		if( listener != null )
		{		
			listener.StartRotation( true );
			listener.SetVisiblaCardFace( IsStartBack );
		}
		
		CachedTransform.localRotation =  GetYAxis( ROTATE_BASE_FRONT );
		
		// Each half lasts half the flip time, so both halves add up to the full flip time plus the
		// 0.1 s start delay.
		TweenRotation twretaion = UITweener.Begin<TweenRotation>( gameObject, RewardWindowConfig.Ins.CardFlipAnimationTime / 2 );
		twretaion.from = new Vector3( 0, 0, 0 );
		twretaion.to = new Vector3( 0, ROTATE_BACK_FROM_FRONT, 0 );
		twretaion.delay = 0.1f;
		twretaion.ignoreTimeScale = false;
		
		twretaion.method = UITweener.Method.EaseIn;
		twretaion.SetOnFinished( NGUIHelper.OneShotEventDelegate( FirstRotationFinish ) );
	}
	
	void FirstRotationFinish()
	{
		if( listener != null )
		{
			listener.SetVisiblaCardFace( !IsStartBack );
		}
		
		CachedTransform.localRotation = GetYAxis( ROTATE_BASE_BACK );
		TweenRotation twretaion = UITweener.Begin<TweenRotation>( gameObject, RewardWindowConfig.Ins.CardFlipAnimationTime / 2 );
		twretaion.from = new Vector3( 0, -90, 0 );
		twretaion.to = new Vector3( 0, 0, 0 );
		twretaion.method = UITweener.Method.EaseOut;
		twretaion.ignoreTimeScale = false;
		twretaion.SetOnFinished( NGUIHelper.OneShotEventDelegate (() =>{
			if( listener != null )
			{
				listener.FinishRotation( false );
			}
			
			if( finishDelegate != null )
			{
				finishDelegate( this );
			}
		}));	
	}
}
