// Stand-in for the Unity engine's built-in components and assets (cameras, renderers, materials,
// lights, particles, audio, animation, colliders). Nothing is drawn or heard: each keeps the state
// the game's code sets and reads, and time-driven state (audio playback, particle lifetime)
// advances with the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type type) { m_Type0 = type; }
	}
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		// Takes a PNG's size from its header (no pixels: there is no renderer); false for other data.
		public bool LoadImage(byte[] data)
		{
			byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
			// JPG data also gives false here, unlike Unity, which loads JPG as well.
			if (data == null || data.Length < 24) return false;
			for (int i = 0; i < png.Length; i++) if (data[i] != png[i]) return false;
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			return true;
		}
	}
	public enum CubemapFace { PositiveX, NegativeX, PositiveY, NegativeY, PositiveZ, NegativeZ }
	public class Cubemap : Texture
	{
		// How many times each face was rendered, by face index.
		public readonly int[] renderedFaces = new int[6];
		public Cubemap(int size) { width = height = size; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> mOffsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> mScales = new Dictionary<string, Vector2>();
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		public void SetTextureOffset(string propertyName, Vector2 offset) { mOffsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return mOffsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
		public void SetTextureScale(string propertyName, Vector2 scale) { mScales[propertyName] = scale; }
		public Vector2 GetTextureScale(string propertyName) { Vector2 v; return mScales.TryGetValue(propertyName, out v) ? v : Vector2.one; }
	}

	public class Renderer : Component
	{
		Material[] mMaterials = { new Material() };
		public bool enabled = true;
		public int sortingOrder;
		public Material[] sharedMaterials { get { return mMaterials; } set { mMaterials = value; } }
		public Material[] materials { get { return mMaterials; } set { mMaterials = value; } }
		public Material sharedMaterial { get { return mMaterials.Length > 0 ? mMaterials[0] : null; } set { mMaterials = new[] { value }; } }
		/// <summary>
		/// Here material and materials hand back the shared objects themselves, unlike Unity, which
		/// gives this renderer its own copies on first access.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
		/// <summary>
		/// A unit cube at the object's position, unlike Unity, which bounds the actual mesh.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
		/// <summary>
		/// Only checks enabled and active, unlike Unity, where it means that some camera sees the
		/// renderer.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float depth;
		public int cullingMask = -1;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public Color backgroundColor = Color.black;

		// The enabled camera tagged MainCamera, else the first enabled camera.
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Camera c in Object.FindObjectsOfType<Camera>())
				{
					if (!c.enabled) continue;
					if (c.tag == "MainCamera") return c;
					// Falls back to any enabled camera, unlike Unity, which gives null when no
					// camera is tagged MainCamera.
					if (first == null) first = c;
				}
				return first;
			}
		}
		public static Camera[] allCameras { get { return Array.FindAll(Object.FindObjectsOfType<Camera>(), c => c.enabled); } }

		// Screen pixels to a point at depth z in front of the camera (a perspective projection
		// over the screen of Screen.width by Screen.height).
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float halfHeight = orthographic ? orthographicSize : p.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2f - 1f) * halfWidth, (p.y / Screen.height * 2f - 1f) * halfHeight, p.z);
			return transform.TransformPoint(local);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = transform.InverseTransformPoint(p);
			float halfHeight = orthographic ? orthographicSize : Mathf.Max(local.z, 1e-5f) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return new Vector3((local.x / halfWidth + 1f) * 0.5f * Screen.width, (local.y / halfHeight + 1f) * 0.5f * Screen.height, local.z);
		}
		public Ray ScreenPointToRay(Vector3 p)
		{
			// The ray starts at the camera's position, unlike Unity, where it starts on the near
			// clip plane.
			Vector3 far = ScreenToWorldPoint(new Vector3(p.x, p.y, 1f));
			return new Ray(transform.position, far - transform.position);
		}
		public bool RenderToCubemap(Cubemap cubemap, int faceMask)
		{
			// Each face whose bit is set in faceMask (63 sets all six) is only counted and nothing
			// is drawn, unlike Unity.
			for (int i = 0; i < 6; i++) if ((faceMask & (1 << i)) != 0) cubemap.renderedFaces[i]++;
			return true;
		}
		public bool RenderToCubemap(Cubemap cubemap) { return RenderToCubemap(cubemap, 63); }
	}

	public enum LightType { Spot, Directional, Point }
	public class Light : Behaviour
	{
		public float intensity = 1f;
		public float range = 10f;
		public Color color = Color.white;
		public LightType type = LightType.Point;
	}

	// Particles are not simulated one by one: a system plays for its duration (or until stopped
	// when looping) and then holds no particles.
	public class ParticleSystem : Component
	{
		float mPlayStart = -1f, mStopAt = -1f;
		public float duration = 1f;
		public float startLifetime = 1f;
		public float startSize = 1f;
		public float startSpeed = 1f;
		public Color startColor = Color.white;
		public float playbackSpeed = 1f;
		public bool loop;
		public bool playOnAwake = true;
		public bool enableEmission = true;

		internal override void BuiltinAwake() { if (playOnAwake) Play(); }
		public void Play() { mPlayStart = Time.time; mStopAt = -1f; }
		/// <summary>
		/// withChildren is ignored here and in Stop and Clear: children, even inactive ones, always
		/// take part, unlike Unity, where false means this system alone.
		/// </summary>
		public void Play(bool withChildren) { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.Play(); }
		public void Stop() { if (IsAlive(false)) mStopAt = Time.time; }
		public void Stop(bool withChildren) { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.Stop(); }
		public void Pause() { mStopAt = Time.time; }
		public void Clear() { mPlayStart = -1f; mStopAt = -1f; }
		public void Clear(bool withChildren) { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.Clear(); }
		public bool isPlaying { get { return mPlayStart >= 0f && mStopAt < 0f && (loop || Time.time - mPlayStart < duration); } }
		public bool isStopped { get { return !IsAlive(false); } }
		/// <summary>
		/// 1 while alive and 0 otherwise, unlike Unity, which counts the live particles.
		/// </summary>
		public int particleCount { get { return IsAlive(false) ? 1 : 0; } }
		// Alive while emitting, and for a particle's lifetime after the emission ends.
		public bool IsAlive() { return IsAlive(true); }
		public bool IsAlive(bool withChildren)
		{
			if (withChildren)
			{
				foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p.IsAlive(false)) return true;
				return false;
			}
			if (mPlayStart < 0f) return false;
			float end = mStopAt >= 0f ? mStopAt : (loop ? float.MaxValue : mPlayStart + duration);
			return Time.time < end + startLifetime;
		}
	}

	public class AudioClip : Object
	{
		public float length;
		public int frequency = 44100;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency, frequency = frequency };
		}
	}

	// Plays on the scaled game clock: time runs while playing (pitch times the frame time) and
	// a clip that is not looped stops at its end; a one-shot plays for its clip's length.
	public class AudioSource : Behaviour
	{
		float mTime, mStartedAt = -1f, mPausedAt = -1f, mOneShotLeft;
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true;
		public float volume = 1f, pitch = 1f;
		public float minDistance = 1f, maxDistance = 500f;
		public int priority = 128;

		internal override void BuiltinAwake() { if (playOnAwake && clip != null) Play(); }
		public void Play() { mStartedAt = Time.time; mPausedAt = -1f; mTime = 0f; }
		/// <summary>
		/// delay is ignored and playback starts at once, unlike Unity, which first waits that many
		/// samples.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void PlayOneShot(AudioClip oneShot) { PlayOneShot(oneShot, 1f); }
		public void PlayOneShot(AudioClip oneShot, float volumeScale)
		{
			LastOneShot = oneShot;
			OneShotEnd = Time.time + (oneShot == null ? 0f : oneShot.length / Mathf.Max(pitch, 1e-5f));
		}
		public void Stop() { mStartedAt = -1f; mPausedAt = -1f; mTime = 0f; OneShotEnd = -1f; }
		public void Pause()
		{
			if (mPausedAt >= 0f) return;
			mTime = time;
			mOneShotLeft = OneShotEnd - Time.time;
			mPausedAt = Time.time;
		}
		public void UnPause()
		{
			if (mPausedAt < 0f) return;
			if (mStartedAt >= 0f) mStartedAt = Time.time - mTime / Mathf.Max(pitch, 1e-5f);
			OneShotEnd = Time.time + mOneShotLeft;
			mPausedAt = -1f;
		}
		// The clip most recently started with PlayOneShot, and when it ends.
		public AudioClip LastOneShot { get; private set; }
		float OneShotEnd { get; set; }
		public float time
		{
			get
			{
				if (mStartedAt < 0f) return 0f;
				if (mPausedAt >= 0f) return mTime;
				float t = (Time.time - mStartedAt) * pitch;
				if (clip == null || clip.length <= 0f) return t;
				return loop ? t % clip.length : Mathf.Min(t, clip.length);
			}
			set { mTime = value; if (mStartedAt >= 0f && mPausedAt < 0f) mStartedAt = Time.time - value / Mathf.Max(pitch, 1e-5f); }
		}
		public bool isPlaying
		{
			get
			{
				if (mPausedAt >= 0f) return false;
				if (Time.time < OneShotEnd) return true;
				if (mStartedAt < 0f || clip == null) return false;
				return loop || (Time.time - mStartedAt) * pitch < clip.length;
			}
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class AnimationClip : Object { public float length = 1f; public bool legacy = true; }
	public class AnimationState { public string name; public float speed = 1f, time, length; public AnimationClip clip; }

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> mClips = new Dictionary<string, AnimationClip>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public string PlayingClipName { get; private set; }
		public void AddClip(AnimationClip newClip, string newName) { mClips[newName] = newClip; }
		public AnimationClip GetClip(string name) { AnimationClip c; return mClips.TryGetValue(name, out c) ? c : null; }
		public bool Play() { if (clip == null) return false; PlayingClipName = clip.name; return true; }
		public bool Play(string animation) { if (!mClips.ContainsKey(animation)) return false; PlayingClipName = animation; return true; }
		/// <summary>
		/// Switches at once, unlike Unity, which blends over a fade time.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void Stop() { PlayingClipName = null; }
		public bool isPlaying { get { return PlayingClipName != null; } }
		public bool IsPlaying(string name) { return PlayingClipName == name; }
		public int GetClipCount() { return mClips.Count; }
	}

	public class RuntimeAnimatorController : Object { }
	public struct AnimatorStateInfo
	{
		public int fullPathHash;
		public float normalizedTime;
		public float length;
		public bool IsName(string name) { return fullPathHash == Animator.StringToHash(name); }
	}

	// Keeps the parameters the code sets; no state machine runs. With no clips, every state
	// played lasts STATE_LENGTH seconds of game time.
	public class Animator : Behaviour
	{
		public const float STATE_LENGTH = 1f;
		int mStateHash;
		float mStateStartTime;
		/// <summary>
		/// Uses string.GetHashCode, so hashes differ from Unity's and, on .NET Core, from one run
		/// to the next.
		/// </summary>
		public static int StringToHash(string name) { return name.GetHashCode(); }
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			if (mStateHash != stateNameHash || !float.IsNegativeInfinity(normalizedTime))
			{
				mStateStartTime = Time.time - STATE_LENGTH * (float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime);
			}
			mStateHash = stateNameHash;
		}
		readonly Dictionary<string, object> mParameters = new Dictionary<string, object>();
		public float speed = 1f;
		public bool applyRootMotion;
		public RuntimeAnimatorController runtimeAnimatorController;
		public string PlayedState { get; private set; }
		public void SetBool(string name, bool value) { mParameters[name] = value; }
		public bool GetBool(string name) { object v; return mParameters.TryGetValue(name, out v) && (bool)v; }
		public void SetFloat(string name, float value) { mParameters[name] = value; }
		public float GetFloat(string name) { object v; return mParameters.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetInteger(string name, int value) { mParameters[name] = value; }
		public int GetInteger(string name) { object v; return mParameters.TryGetValue(name, out v) ? (int)v : 0; }
		/// <summary>
		/// A trigger stays set until ResetTrigger, as no transition consumes it the way Unity's
		/// state machine does.
		/// </summary>
		public void SetTrigger(string name) { mParameters[name] = true; }
		public void ResetTrigger(string name) { mParameters.Remove(name); }
		public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
		public void Play(string stateName, int layer, float normalizedTime) { PlayedState = stateName; Play(StringToHash(stateName), layer, normalizedTime); }
		/// <summary>
		/// Switches state at once, unlike Unity, which blends over transitionDuration.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			return new AnimatorStateInfo { fullPathHash = mStateHash, length = STATE_LENGTH, normalizedTime = (Time.time - mStateStartTime) / STATE_LENGTH };
		}
	}

	public class Collider : Component { public bool enabled = true; public bool isTrigger; }
	public class BoxCollider : Collider { public Vector3 center = Vector3.zero, size = Vector3.one; }
	public class SphereCollider : Collider { public Vector3 center = Vector3.zero; public float radius = 0.5f; }
	public class CharacterController : Collider
	{
		public Vector3 center = Vector3.zero;
		public float height = 2f, radius = 0.5f, slopeLimit = 45f, stepOffset = 0.3f;
	}
	public class Rigidbody : Component { public bool isKinematic; public bool useGravity = true; public Vector3 velocity; }

	public struct Ray
	{
		Vector3 mDirection;
		public Vector3 origin;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; mDirection = direction.normalized; }
		public Vector3 direction { get { return mDirection; } set { mDirection = value.normalized; } }
		public Vector3 GetPoint(float distance) { return origin + mDirection * distance; }
	}

	public struct Plane
	{
		public Vector3 normal;
		public float distance;
		public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
		public bool Raycast(Ray ray, out float enter)
		{
			float d = Vector3.Dot(ray.direction, normal);
			float n = -Vector3.Dot(ray.origin, normal) - distance;
			if (Mathf.Approximately(d, 0f)) { enter = 0f; return false; }
			enter = n / d;
			return enter > 0f;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	// A bit mask of layers, and the layer names.
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
		static readonly List<string> sLayers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName)
		{
			int i = sLayers.IndexOf(layerName);
			if (i >= 0) return i;
			// An unknown name becomes a new layer, up to 32 layers, unlike Unity, which gives -1
			// for a name that is not defined.
			if (sLayers.Count >= 32) return -1;
			sLayers.Add(layerName);
			return sLayers.Count - 1;
		}
		public static string LayerToName(int layer) { return layer >= 0 && layer < sLayers.Count ? sLayers[layer] : ""; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes that code may overwrite, unlike Unity, where these are read-only and come
		/// from the display.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
		public static float dpi = 160f;
	}

	public static class QualitySettings { public static int masterTextureLimit; public static int vSyncCount; }

	public static class Handheld
	{
		// How often the device was asked to vibrate.
		public static int VibrateCount { get; private set; }
		public static void Vibrate() { VibrateCount++; }
	}

	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Menu = 319 }

	public static class Input
	{
		static readonly HashSet<KeyCode> sDown = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static int touchCount;
		// The host presses a key for the next frame.
		public static void PressKey(KeyCode key) { sDown.Add(key); }
		internal static void EndFrame() { sDown.Clear(); }
		public static bool GetKeyDown(KeyCode key) { return sDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return false; }
		/// <summary>
		/// True only on the frame a key was pressed, unlike Unity, where it stays true while the
		/// key is held; GetKeyUp never reports a release.
		/// </summary>
		public static bool GetKey(KeyCode key) { return sDown.Contains(key); }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static float GetAxis(string axisName) { return 0f; }
	}
}

// Namespaces the scripts import; only their names are used.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.SocialPlatforms
{
	public enum TimeScope { Today, Week, AllTime }
}
