using UnityEngine;

public class LoadSwing : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Application.LoadLevel ("Jogo");
	}
}
