using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's health display. The player scripts set cadena after each hit; this shows it in
/// its Text every frame.
/// </summary>
public class vidacontroles : MonoBehaviour {

	public static int cadena;
	private Text texto;

	void Start () {
		// Each stage starts the player at 700 health, not the last stage's figure.
		cadena = 700;
		texto = GetComponent<Text>();
	}

	void Update () {
		texto.text = cadena.ToString();
	}
}
