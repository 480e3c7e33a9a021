/*
 * Plays this object's sound and animation when enabled, then destroys it after destroyTime
 * seconds, or half a second after any collision.
 */
using UnityEngine;

public class destoryTime : MonoBehaviour {
	public float destroyTime = 5f;

	
	private void Start () {
		Debug.Log ("Dead Body Name: " + gameObject.name);
		// A missing "sound" key reads as 0, so sound and animation stay off.
		if (PlayerPrefs.GetInt ("sound") == 1) {
			gameObject.GetComponent<AudioSource> ().Play ();
			GetComponent<Animation>().Play ();
		}
		Destroy (gameObject, destroyTime);
	}

	void OnCollisionEnter(Collision col){
		Destroy (gameObject, 0.5f);
	}
}
