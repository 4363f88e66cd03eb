using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The opponent's health display. The enemy scripts set cadena after each hit; this shows it in
/// its Text every frame.
/// </summary>
public class vidaenemy : MonoBehaviour {

	public static int cadena;
	private Text texto;

	void Start () {
		// Each stage starts the opponent at 1200 health, not the last stage's figure.
		cadena = 1200;
		texto = GetComponent<Text>();
	}

	void Update () {
		texto.text = cadena.ToString();
	}
}
