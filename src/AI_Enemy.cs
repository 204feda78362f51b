/*
 * Pulls this object toward the object tagged "Player" with 2D physics forces and turns it to face
 * the player. Objects tagged "Hater" chase from the start, and other objects wait until
 * PlayerTriggerPoint sets closeEnough.
 */
using UnityEngine;

public class AI_Enemy : MonoBehaviour {

	public Transform target;
	public int moveSpeed = 50;
	public int rotationSpeed = 3;
	private Transform myTransform;
	public float detectionRange;
	public bool closeEnough;
	public PlayerHealth playerHealthScript;

	// Use this for initialization
	void Awake () {
		myTransform = transform;
	
	}

	void Start () {
		GameObject player = GameObject.FindGameObjectWithTag("Player"); 
		target = player.transform;

		if(gameObject.tag == "Hater"){
			// This replaces any value set in the inspector: Haters push with 25 and every other
			// object pushes with 500.
			moveSpeed = 25;
		} else {
			moveSpeed = 500;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (closeEnough == true || gameObject.tag == "Hater") {
			MoveToPlayer();
		}
	}

	void MoveToPlayer(){
		Vector3 lookatLocation = (target.position - myTransform.position);
		lookatLocation.z = 0;
		if(lookatLocation != Vector3.zero){
			// This turns the object's local +x axis toward the player. Zeroing z keeps the
			// rotation in the 2D plane.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.FromToRotation(Vector3.right, lookatLocation),rotationSpeed * Time.deltaTime);
		}
		myTransform.gameObject.rigidbody2D.AddForce((target.position - myTransform.position).normalized * moveSpeed * Time.deltaTime);
	}
}
