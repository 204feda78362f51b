using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	public GameObject playerObject;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		float xAxis = Input.GetAxis ("Horizontal");
		float yAxis = Input.GetAxis ("Vertical");

		// Axis values run from -1 to 1, so each frame adds a push of at most 25 per axis.
		gameObject.rigidbody2D.AddForce(new Vector2(xAxis * 25 , yAxis * 25));
	
	}
}
