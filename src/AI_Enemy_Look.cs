using UnityEngine;

/// <summary>
/// This class has no behaviour, so attaching it changes nothing.
/// </summary>
public class AI_Enemy_Look : MonoBehaviour {

	private Transform myTransform;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
