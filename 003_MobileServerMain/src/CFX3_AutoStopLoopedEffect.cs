using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX3_AutoStopLoopedEffect : MonoBehaviour {
	public float effectDuration = 2.5f;// Duration before the system automatically stops emitting
	float d;

	void OnEnable() {
		// Reset on every enable, so a re-enabled effect starts its countdown again.
		d = effectDuration;
	}
	
	// Update is called once per frame
	void Update () {
		// Count down and then stop
		if (d > 0) {
			d -= Time.deltaTime;
			if (d <= 0) {
				// Stopping with true also stops child systems, and the translate script is
				// disabled so the effect stops moving.
				particleSystem.Stop (true);
				CFX3_Demo_Translate cfxDt = gameObject.GetComponent<CFX3_Demo_Translate>();
				if (cfxDt!=null) cfxDt.enabled = false;
			}
		}
	}
}
