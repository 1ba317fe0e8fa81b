using UnityEngine;

public class LoadingGato : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Locks the screen to landscape before the next scene is loaded.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Loads scene "Inicio" right away on the first update.
		Application.LoadLevel ("Inicio");
	}
}
