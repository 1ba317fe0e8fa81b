using UnityEngine;

public class SistemaNick : MonoBehaviour
{
	// The nick that the registration found taken, read by Idioma.
	public static string Login;
}
