using UnityEngine;

[System.Serializable]
public class Nome_Usuario : MonoBehaviour
{
	// The player's name, read by Idioma.
	public static string NomeUsuario;
}
