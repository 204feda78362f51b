/*
 * Turns objects that enter the player's trigger into health changes. Hater and Neg lower
 * healthNumber by one. Pos and Shine raise it by one and widen this trigger's circle radius by 2,
 * so the trigger reaches further.
 */
using UnityEngine;

public class PlayerTriggerPoint : MonoBehaviour
{
	public GameObject playerObj;
	public PlayerHealth playerHealthScript;
	public GameObject triggerObj;
	// Use this for initialization
	void Start ()
	{
		playerHealthScript = playerObj.GetComponent<PlayerHealth>();
		triggerObj = gameObject;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag == "Hater" || other.gameObject.tag == "Neg"){
			playerHealthScript.healthNumber--;
		}

		else if (other.gameObject.tag == "Pos" || other.gameObject.tag == "Shine"){
			playerHealthScript.healthNumber++;
			triggerObj.GetComponent<CircleCollider2D>().radius += 2;
		}

		if (other.gameObject.tag == "Hater" || other.gameObject.tag == "Pos" || other.gameObject.tag == "Neg" || other.gameObject.tag == "Shine"){
			// Each of these objects is expected to carry an AI_Enemy component. Setting
			// closeEnough makes it start moving toward the player.
			other.gameObject.GetComponent<AI_Enemy>().closeEnough = true;

		}

	}
}
