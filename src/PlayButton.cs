using UnityEngine;

public class PlayButton : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	public void PlayBtn()
	{
		// "Scene1" must match a scene name in the build settings.
		Application.LoadLevel ("Scene1");
	}
}
