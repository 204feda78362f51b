/*
 * Destroys this game object one second after DestroyFunc is called, using a coroutine to wait.
 */
using UnityEngine;
using System.Collections;

public class DestroyGameObject : MonoBehaviour
{
	public void DestroyFunc(){
		StartCoroutine(DestroyObj());
	}

	public IEnumerator DestroyObj(){
		yield return new WaitForSeconds(1);
		 Destroy(gameObject);
	}
}
