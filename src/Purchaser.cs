using UnityEngine;
using Cobros;

/// <summary>
/// Coin packs of the shop. Each buy asks the store for its pack; only a paid purchase adds the
/// coins to "totalcoins".
/// </summary>
public class Purchaser : MonoBehaviour {

	public static Purchaser Instance;

	void Awake () {
		Instance = this;
	}

	public void buy3000 () {
		comprarMonedas ("monedas3000", 3000);
	}

	public void buy6000 () {
		comprarMonedas ("monedas6000", 6000);
	}

	public void buy15000 () {
		comprarMonedas ("monedas15000", 15000);
	}

	void comprarMonedas (string producto, int monedas) {
		if (Almacen.Comprar (producto)) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + monedas);
		} else {
			Debug.Log ("Compra fallida: " + producto);
		}
	}
}
