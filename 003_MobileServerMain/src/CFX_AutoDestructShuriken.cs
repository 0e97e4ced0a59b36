/*
 * Polls the particle system every half second and removes the object once the system and its child
 * systems have stopped.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour {
	public bool OnlyDeactivate;
	
	void OnEnable () {
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive ()
	{
		while(true) {
			yield return new WaitForSeconds(0.5f);
			if(!particleSystem.IsAlive(true)) {
				// Deactivating leaves the object in the scene; destroying removes it.
				if(OnlyDeactivate) {
					gameObject.SetActive(false);
				}
				else {
					GameObject.Destroy(gameObject);
				}
				break;
			}
		}
	}
}
