using UnityEngine;

/// <summary>
/// Game state that pcswipe sets: paueme goes false on a crash, and isgameover 2 s after it.
/// </summary>
public class gamecontroler : MonoBehaviour {
	
	public static bool paueme;
	public static bool isgameover;
}
