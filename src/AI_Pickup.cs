/*
 * Plays the background music from the start. When this object collides with a Hater, Pos, Neg or
 * Shine object, it destroys that object and plays the sound that matches its tag.
 */
using UnityEngine;

public class AI_Pickup : MonoBehaviour {

	public AudioSource background;
	public AudioSource haterSound;
	public AudioSource posSound;
	public AudioSource negSound;
	public AudioSource shineSound;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<PlayerHealth>();
		
		background.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D coll) {

		if(coll.gameObject.tag == "Hater" || coll.gameObject.tag == "Pos" || coll.gameObject.tag == "Neg" || coll.gameObject.tag == "Shine"){
			Destroy(coll.gameObject);
		}

		// Destroy takes effect only after the current frame, so the destroyed object's tag can
		// still be read here.
		if(coll.gameObject.tag == "Hater"){
			haterSound.Play();
		}

		if(coll.gameObject.tag == "Neg"){
			negSound.Play();
		}

		if(coll.gameObject.tag == "Shine"){
			shineSound.Play();
		}

		if(coll.gameObject.tag == "Pos"){
			posSound.Play();
		}

	}




}
