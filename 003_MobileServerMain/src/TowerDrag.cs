/*
 * Drags a tower view vertically or freely across the screen with a flick that keeps gliding,
 * keeping it inside the camera's viewport. NGUI press and drag events move towerTrans across a
 * plane that faces the camera. backTrans follows by a fraction of each move. Drag deltas build up
 * momentum, and LateUpdate spends it frame by frame after release. Every move then goes through
 * the bounds constraint, which can tween the tower back and raise DragFinishCallback.
 */
using System;
using UnityEngine;

public class TowerDrag : MMBehavior
{
	public Transform towerTrans;
	public Transform backTrans;

	public System.Action DragFinishCallback;

	/// <summary>
	/// Multiplied component-wise into every offset before it is applied, so a zero component locks
	/// that axis.
	/// </summary>
	public Vector3 scale = Vector3.one;

	/// <summary>
	/// Fraction of each tower offset given to backTrans; with 0.2, a tower move of 10 units moves
	/// the back by 2.
	/// </summary>
	public float backMoveRatio = 0.2f;
	public float momentumAmount = 35f;

	private Plane mPlane;
	Vector3 mMomentum = Vector3.zero;
	Vector3 mLastPos;
	bool mPressed = false;

	float mScroll = 0f;

	public Camera Cam;

	/// <summary>
	/// Moves both transforms by the scaled offset, either at once or as NGUI world-space position
	/// tweens lasting duration seconds. With immediate false, FinishDrag runs from the tower
	/// tween's onFinished only. ignoreTimeScale keeps both tweens running when Time.timeScale is
	/// zero.
	/// </summary>
	public void SetTowerMove(Vector3 offset, bool immediate, bool useCallBack, float duration=3f)
	{
		if(towerTrans == null || backTrans == null)
		{
			return;
		}

		offset.Scale(scale);

		if(immediate == true)
		{
			towerTrans.position += offset;
			backTrans.position += (offset*backMoveRatio);

			if(useCallBack == true)
			{
				FinishDrag();
			}
		}
		else
		{
			TweenPosition tPosTower = TweenPosition.Begin(towerTrans.gameObject, duration, towerTrans.position + offset, true);
			tPosTower.ignoreTimeScale = true;
			EventDelegate.Set(tPosTower.onFinished,
							delegate () {
								if(useCallBack == true)
								{
									FinishDrag();
								}
							});
			
			
			TweenPosition tPosBack = TweenPosition.Begin(backTrans.gameObject, duration, backTrans.position + (offset*backMoveRatio), true);
			tPosBack.ignoreTimeScale = true;
			
		}
	}

	private void FinishDrag()
	{
		if(DragFinishCallback != null)
		{
			DragFinishCallback();
		}
	}

	/// <summary>
	/// SpringPosition components are switched off so they stop pulling the transforms while the
	/// user's drag or momentum drives them.
	/// </summary>
	private void DisableSpringPosition()
	{
		if(towerTrans == null || backTrans == null)
		{
			return;
		}

		SpringPosition sPosTower = towerTrans.GetComponent<SpringPosition>();
		if(sPosTower != null)
		{
			sPosTower.enabled = false;
		}

		SpringPosition sPosBack = backTrans.GetComponent<SpringPosition>();
		if(sPosBack != null)
		{
			sPosBack.enabled = false;
		}
	}

	private void OnPress(bool pressed)
	{
		if (this.enabled && NGUITools.GetActive(gameObject) && towerTrans != null)
		{
			mPressed = pressed;

			if (pressed)
			{
				// Remove all momentum on press
				mMomentum = Vector3.zero;
			
				// Remove all scroll on press
				mScroll = 0f;
			
				// Disable the spring movement
				DisableSpringPosition();

				// Remember the hit position
				mLastPos = UICamera.lastHit.point;

				// Create the plane to drag along
				Transform trans = UICamera.currentCamera.transform;
				// The plane's normal is the camera's back vector and it passes through the hit
				// point, so OnDrag's rays map screen motion onto one depth.
				mPlane = new Plane(trans.rotation * Vector3.back, mLastPos);
			}
			else
			{
				// On release the tower tweens back inside the bounds with the callback. If no
				// correction is needed, no tween starts and DragFinishCallback is not raised here.
				ConstraintowerTransToBounds(false, true);
			}
		}
	}

	/// <summary>
	/// Calculates the ConstrainOffset
	/// </summary>
	private Vector3 CalculateConstrainOffset()
	{
		// Returns zero when Cam is missing, so callers then treat the tower as already in bounds.
		if(towerTrans == null || Cam == null)
		{
			return Vector3.zero;
		}

		Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(towerTrans);
		// Cam.rect is in normalized viewport units, so it is scaled by the screen size to get
		// pixel corners before converting them to world space.
		Vector3 camMinPixelPos = new Vector3(Cam.rect.xMin*Screen.width, Cam.rect.yMin*Screen.height, 0f);
		Vector3 camMaxPixelPos = new Vector3(Cam.rect.xMax*Screen.width, Cam.rect.yMax*Screen.height, 0f);
		camMinPixelPos = Cam.ScreenToWorldPoint(camMinPixelPos);
		camMaxPixelPos = Cam.ScreenToWorldPoint(camMaxPixelPos);

		Vector2 minRect = new Vector2(bounds.min.x, bounds.min.y);
		Vector2 maxRect = new Vector2(bounds.max.x, bounds.max.y);

		return NGUIMath.ConstrainRect(minRect, maxRect, camMinPixelPos, camMaxPixelPos);
	}

	/// <summary>
	/// Returns true only when a nonzero correction was applied. The immediate path disables springs
	/// again after moving.
	/// </summary>
	public bool ConstraintowerTransToBounds(bool immediate, bool useCallback)
    {
		Vector3 constraintOffset = CalculateConstrainOffset();

		if (constraintOffset.magnitude > 0f)
		{
			if(immediate)
			{
				SetTowerMove(constraintOffset, true, useCallback);
				DisableSpringPosition();
			}
			else
			{
				SetTowerMove(constraintOffset, false, useCallback);
			}

			return true;
		}

		return false;
	}

	void OnDrag (Vector2 delta)
	{
		if (base.enabled && NGUITools.GetActive(gameObject) && towerTrans != null)
		{
			// Marks the touch so NGUI decides on click-versus-drag from the movement delta.
			UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;

			Ray ray = UICamera.currentCamera.ScreenPointToRay (UICamera.currentTouch.pos);
			float dist = 0f;

			if(mPlane.Raycast(ray, out dist))
			{
	            Vector3 currentPos = ray.GetPoint(dist);
				Vector3 offset = currentPos - mLastPos;
				mLastPos = currentPos;

				// Adjust the momentum
				mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);

				SetTowerMove(offset, true, false);

				ConstraintowerTransToBounds(true, false);
			}
		}
	}

	/// <summary>
	/// RealTime.deltaTime ignores time scale, so the glide continues while the game is paused.
	/// </summary>
	private void LateUpdate ()
	{
		float time = RealTime.deltaTime;

		if(towerTrans == null)
		{
			return;
		}

		if(mPressed == true)
		{
			DisableSpringPosition();
			mScroll = 0f;
		}
		else
		{
			mMomentum += scale*(-mScroll * 0.05f);
			mScroll = NGUIMath.SpringLerp(mScroll, 0f, 20f, time);

			if (mMomentum.magnitude > 0.0001f)
			{
				// SpringDampen returns this frame's share of the momentum and shrinks mMomentum in
				// place. The callback flag is true only in the frame the momentum falls to the
				// threshold, and it fires only if a bounds correction is also needed.
				SetTowerMove(NGUIMath.SpringDampen(ref mMomentum, 9f, time), true, false);
				
				//revise included
				ConstraintowerTransToBounds(true, mMomentum.magnitude <= 0.0001f);
				return;
			}
			else
			{
				mScroll = 0f;
			}
		}
		
		// Decays any leftover momentum while pressed or after it has dropped below the threshold.
		NGUIMath.SpringDampen(ref mMomentum, 9f, time);
	}
	
}
