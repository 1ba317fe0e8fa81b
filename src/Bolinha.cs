using UnityEngine;

public class Bolinha : MonoBehaviour
{
	// The ball is held; IA_gato clears it when the cat takes the ball.
	public static bool segurando;
	// IA_gato sets it when play time is over, to tell the ball to let go.
	public static bool soltarbola;
}
