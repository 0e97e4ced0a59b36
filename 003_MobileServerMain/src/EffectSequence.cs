/*
 * Shows one tile of a sprite-sheet texture on each of the renderer's materials. It can also pick a
 * random tile at intervals, scroll the texture offset, and turn to face the camera found for its
 * layer. SetMaterialOffset turns the 1-based SelectedTile into a scale and offset. Update drives
 * random picks and scrolling, and LateUpdate billboards after movement.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(MeshRenderer))]
public class EffectSequence : MonoBehaviour
{
	public enum BillBoardType
	{
		NONE,
		VERTICAL_BILLBOARD,
		HORIZONTAL_BILLBOARD,
	}
	
	private const int MIN_TILE_INDEX = 1;
	
	public BillBoardType billBoardType;
	public Vector2 Tiles = new Vector2 (1, 1);
	/// <summary>
	/// 1-based column and row; tile (2,3) with Tiles (4,4) gives scale (0.25,0.25) and offset
	/// (0.25,0.5).
	/// </summary>
	public Vector2 SelectedTile = new Vector2 (1, 1);
	private Vector2 TextureOffset = new Vector2 (0, 0);
	public bool IsRandom;
	public float RandomChangeTime = 1.0f;
	/// <summary>
	/// Seconds until IsAlive turns false; zero or less clears it as soon as the component is
	/// enabled.
	/// </summary>
	public float liftTime = -1.0f;
	public bool IsAlive = true;
	private float time;
	private Transform mTrans;
	
	public Vector2 TextureOffsetMoveSpeed = Vector2.zero;
	
	void Awake ()
	{
		mTrans = transform;
		SetMaterialOffset ();
	}
	
	void OnEnable ()
	{
		time = Time.time + RandomChangeTime;
		if (liftTime > 0.0f) {
			StartCoroutine (CheckAlive (liftTime));
		} else {
			IsAlive = false;
		}
	}
	
	IEnumerator CheckAlive (float time)
	{
		yield return new WaitForSeconds (time);
		
		IsAlive = false;
	}
	
	void Update ()
	{
		if (enabled == false)
			return;
		
		if (IsRandom && time <= Time.time) {
			// The float result is truncated to a whole tile index of at least 1.
			int u = (int)Random.Range (1, Tiles.x);
			int v = (int)Random.Range (1, Tiles.y);
			SelectedTile = new Vector2 (u, v);
			
			time = Time.time + RandomChangeTime;
			SetMaterialOffset ();
		}
		
		if (!TextureOffsetMoveSpeed.Equals (Vector2.zero)) {
			Material[] matList = renderer.materials;
			foreach (Material mat in matList) {
				float offsetU = TextureOffsetMoveSpeed.x * Time.deltaTime;
				float offsetV = TextureOffsetMoveSpeed.y * Time.deltaTime;
				Vector2 offset = mat.mainTextureOffset + new Vector2 (offsetU, offsetV);
				// Drops the whole part so each component stays below 1 in magnitude: 1.3 becomes
				// 0.3 and -1.3 becomes -0.3.
				offset = new Vector2 (offset.x + ((int)offset.x * -1), offset.y + ((int)offset.y * -1));
				mat.mainTextureOffset = offset;
			}
		}
	}
	
	void LateUpdate ()
	{
		if (enabled == false)
			return;
		
		if (billBoardType != BillBoardType.NONE) {
			// Billboarding is skipped for this frame when no camera is found.
			Camera mainCam = NGUIHelper.FindCameraForLayer (gameObject);
			if (mainCam == null)
				return;
		
			// Subtracting only the height difference aims at the camera's x and z at the object's
			// own height, so the object turns about the vertical axis only.
			Vector3 leg = mainCam.transform.position - transform.position;
			leg.x = leg.z = 0.0f;
			mTrans.LookAt (mainCam.transform.position - leg);
			if (billBoardType != BillBoardType.VERTICAL_BILLBOARD) {
				// Horizontal mode points forward along the former up, which is world up after that
				// LookAt, laying the object flat.
				mTrans.forward = mTrans.up;
			}
		}
	}
	
	void SetMaterialOffset ()
	{
		// A zero tile or one beyond Tiles leaves the materials unchanged.
		if (SelectedTile.Equals (Vector2.zero))
			return;
		
		if (Tiles.x < SelectedTile.x || Tiles.y < SelectedTile.y) {
			return;
		}
		
		Vector2 coord = new Vector2 (SelectedTile.x - 1, SelectedTile.y - 1);
		Vector2 tileSize = new Vector2 (1.0f / Tiles.x, 1.0f / Tiles.y);
		
		TextureOffset = new Vector2 (tileSize.x * coord.x, tileSize.y * coord.y);
		
		// renderer.materials gives this renderer its own material instances, so other renderers
		// sharing the material are unaffected.
		Material[] matList = renderer.materials;
		foreach (Material mat in matList) {
			mat.mainTextureScale = tileSize;
			mat.mainTextureOffset = TextureOffset;
		}
	}
}
