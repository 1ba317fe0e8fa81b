using UnityEngine;

public class Nome_Usuario : MonoBehaviour
{
	// The player's name, read by Idioma.
	public static string NomeUsuario;
}
