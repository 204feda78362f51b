/*
 * Spawns one object at this spawner's position and rotation when the scene starts, choosing the
 * object with a random roll.
 */
using UnityEngine;

public class Spawn_Spawner : MonoBehaviour {

	public GameObject haterObj;
	public GameObject negObj;
	public GameObject posObj;
	public GameObject starObj;
	public int negSpawns;
	public int posSpawns;
	public int starSpawns;
	public int haterSpawns;
	public int randomnumber;
	// Use this for initialization
	void Start () {
		// The int overload excludes 15, so the roll is 0 to 14. A 0 gives a star (1 in 15), 1 to 6
		// gives pos and 7 to 12 gives neg (6 in 15 each), and 13 to 14 gives a hater (2 in 15).
		randomnumber = Random.Range(0, 15);
		if (randomnumber == 0){
			Instantiate(starObj, transform.position, transform.rotation);
		}
		if (randomnumber >= 1 && randomnumber <= 6){
			Instantiate(posObj, transform.position, transform.rotation);
		}
		if (randomnumber >= 7 && randomnumber <= 12){
			Instantiate(negObj, transform.position, transform.rotation);
		}
		if (randomnumber >= 13 && randomnumber <= 15){
			Instantiate(haterObj, transform.position, transform.rotation);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
