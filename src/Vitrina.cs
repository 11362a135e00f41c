/*
 * Drives a character shop screen from saved PlayerPrefs values: "nombres" holds the selected
 * character, the "free..." keys mark which characters are bought, and "totalcoins" holds the
 * balance. Button handlers only write these keys. Update then reads them every frame to set the
 * description text, show the matching character model and swap each character's buy button for its
 * select button once that character is owned. Purchases check and deduct coins, mark ownership,
 * select the character and play an accept or refuse sound. B3000, B6000 and B15000 only forward to
 * Purchaser.Instance.
 */
using UnityEngine;
using UnityEngine.UI;



public class Vitrina : MonoBehaviour {



	/// <summary>
	/// Select buttons (BTN...) are paired with buy buttons (BTNC...). BTNPRINCIPAL has no buy
	/// counterpart and is never toggled here, so it keeps the state it has in the scene.
	/// </summary>
	public GameObject BTNPRINCIPAL;
	public GameObject BTNSUPER;
	public GameObject BTNCSUPER;
	public GameObject BTNSALTARIN;
	public GameObject BTNCSALTARIN;
	public GameObject BTNVELOZ;
	public GameObject BTNCVELOZ;
	public GameObject BTNVALENTINA;
	public GameObject BTNCVALENTINA;
	public GameObject BTNCOOL;
	public GameObject BTNCCOOL;
	public GameObject BTNTREX;
	public GameObject BTNCTREX;
	public GameObject BTNCELULAR;
	public GameObject BTNCCELULAR;
	/// <summary>
	/// Character models; mostrarPersonaje activates the one named by a recognized "nombres" value
	/// and hides the others.
	/// </summary>
	public GameObject pPrincipal;
	public GameObject pSuper;
	public GameObject pSaltarin;
	public GameObject pVeloz;
	public GameObject pValentina;
	public GameObject pCool;
	public GameObject pTrex;
	public GameObject pCelular;

	// SONIDOS
	public GameObject comprado;
	/// <summary>
	/// Its AudioSource plays when a purchase lacks coins; comprado's AudioSource plays when a
	/// purchase succeeds.
	/// </summary>
	public GameObject rechazado;
	/// <summary>
	/// Receives the character description chosen in idiomaTexto.
	/// </summary>
	public Text textoInformacion;
	/// <summary>
	/// Rewritten every frame from the system language, so a value set in the Inspector does not
	/// persist.
	/// </summary>
	public string idioma;


	/// <summary>
	/// Everything is read from PlayerPrefs each frame, so a change made by any button handler shows
	/// up on the next frame without an explicit refresh.
	/// </summary>
	void Update(){
		
		idiomaTexto ();
		mostrarPersonaje ();
		controlTienda ();
		
			
			
	}
	
	/// <summary>
	/// A flag of 0, which is also what GetInt returns for a key that was never saved, means not
	/// owned: the buy button shows and the select button hides. Any other value counts as owned.
	/// </summary>
	public void controlTienda(){
		
		if (PlayerPrefs.GetInt ("freesuper") == 0) {
			BTNCSUPER.SetActive(true);
			BTNSUPER.SetActive(false);
		}else{
			BTNCSUPER.SetActive(false);
			BTNSUPER.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("freesaltarin") == 0) {
			BTNCSALTARIN.SetActive(true);
			BTNSALTARIN.SetActive(false);
		}else{
			BTNCSALTARIN.SetActive(false);
			BTNSALTARIN.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("freeveloz") == 0) {
			BTNCVELOZ.SetActive(true);
			BTNVELOZ.SetActive(false);
		}else{
			BTNCVELOZ.SetActive(false);
			BTNVELOZ.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("freevalentina") == 0) {
			BTNCVALENTINA.SetActive(true);
			BTNVALENTINA.SetActive(false);
		}else{
			BTNCVALENTINA.SetActive(false);
			BTNVALENTINA.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("freecool") == 0) {
			BTNCCOOL.SetActive(true);
			BTNCOOL.SetActive(false);
		}else{
			BTNCCOOL.SetActive(false);
			BTNCOOL.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("freetrex") == 0) {
			BTNCTREX.SetActive(true);
			BTNTREX.SetActive(false);
		}else{
			BTNCTREX.SetActive(false);
			BTNTREX.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("freecelular") == 0) {
			BTNCCELULAR.SetActive(true);
			BTNCELULAR.SetActive(false);
		}else{
			BTNCCELULAR.SetActive(false);
			BTNCELULAR.SetActive(true);
		}


	
	}

	/// <summary>
	/// These only forward to the Purchaser singleton; no PlayerPrefs key is changed in this class
	/// by these calls.
	/// </summary>
	public void B3000(){

		Purchaser.Instance.buy3000 ();

	}

	public void B6000(){

		Purchaser.Instance.buy6000 ();
	}

	public void B15000(){

		Purchaser.Instance.buy15000 ();
	}





	/// <summary>
	/// The select handlers only store the character name and do not check ownership. controlTienda
	/// keeps the select buttons of unowned characters inactive.
	/// </summary>
	public void Bprincipal(){
		PlayerPrefs.SetString("nombres", "principal");

	}
	

	public void Bsuper(){
		
		PlayerPrefs.SetString("nombres", "super");
		
	}
	public void Bsaltarin(){
		PlayerPrefs.SetString("nombres", "saltarin");
		
	}
	public void Bveloz(){
		PlayerPrefs.SetString("nombres", "veloz");
	
	}
	public void Bvalentina(){
		PlayerPrefs.SetString("nombres", "valentina");
		
	}
	public void Bcool(){	
		PlayerPrefs.SetString("nombres", "cool");
		
	}
	public void Btrex(){	
		PlayerPrefs.SetString("nombres", "trex");
		
	}
	public void Bcelular(){	
		PlayerPrefs.SetString("nombres", "celular");
		
	}





	/// <summary>
	/// Every BC handler follows this pattern. The balance test uses &gt;=, so an exact balance
	/// succeeds: 50 coins buys super and leaves 0, while 49 only plays the refusal sound and
	/// changes nothing. A successful purchase also selects the character at once. The ownership
	/// flag is not read here; once it is set, controlTienda hides this button.
	/// </summary>
	public void BCsuper(){
		
		if (PlayerPrefs.GetInt ("totalcoins") >= 50) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins")-50);
			PlayerPrefs.SetInt("freesuper", 1);
			PlayerPrefs.SetString("nombres", "super");
			comprado.GetComponent<AudioSource>().Play();
		} else {
			rechazado.GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Costs 100 coins; for example, 130 coins leave 30.
	/// </summary>
	public void BCsaltarin(){
		if (PlayerPrefs.GetInt ("totalcoins") >= 100) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins")-100);
			PlayerPrefs.SetInt("freesaltarin", 1);
			PlayerPrefs.SetString("nombres", "saltarin");
			comprado.GetComponent<AudioSource>().Play();
		} else {
			rechazado.GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Costs 250 coins.
	/// </summary>
	public void BCveloz(){
		if (PlayerPrefs.GetInt ("totalcoins") >= 250) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins")-250);
			PlayerPrefs.SetInt("freeveloz", 1);
			PlayerPrefs.SetString("nombres", "veloz");
			comprado.GetComponent<AudioSource>().Play();
		} else {
			rechazado.GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Costs 350 coins.
	/// </summary>
	public void BCvalentina(){
		if (PlayerPrefs.GetInt ("totalcoins") >= 350) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins")-350);
			PlayerPrefs.SetInt("freevalentina", 1);
			PlayerPrefs.SetString("nombres", "valentina");
			comprado.GetComponent<AudioSource>().Play();
		} else {
			rechazado.GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Costs 500 coins.
	/// </summary>
	public void BCcool(){
		if (PlayerPrefs.GetInt ("totalcoins") >= 500) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins")-500);
			PlayerPrefs.SetInt("freecool", 1);
			PlayerPrefs.SetString("nombres", "cool");
			comprado.GetComponent<AudioSource>().Play();
		} else {
			rechazado.GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Costs 999 coins; with 1000 coins the balance drops to 1.
	/// </summary>
	public void BCtrex(){
		if (PlayerPrefs.GetInt ("totalcoins") >= 999) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins")-999);
			PlayerPrefs.SetInt("freetrex", 1);
			PlayerPrefs.SetString("nombres", "trex");
			comprado.GetComponent<AudioSource>().Play();
		} else {
			rechazado.GetComponent<AudioSource>().Play();
		}
		
	}
	/// <summary>
	/// Costs 250 coins, the same price as veloz.
	/// </summary>
	public void BCcelular(){
		if (PlayerPrefs.GetInt ("totalcoins") >= 250) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins")-250);
			PlayerPrefs.SetInt("freecelular", 1);
			PlayerPrefs.SetString("nombres", "celular");
			comprado.GetComponent<AudioSource>().Play();
		} else {
			rechazado.GetComponent<AudioSource>().Play();
		}
		
	}

	/// <summary>
	/// Application.systemLanguage.ToString() yields the SystemLanguage enum name, such as
	/// "Spanish". Only the Spanish case writes text. With any other language, or a "nombres" value
	/// that matches no branch, textoInformacion keeps whatever it already shows.
	/// </summary>
	public void idiomaTexto(){

		idioma = Application.systemLanguage.ToString ();
		switch (idioma) {
		
		case "Spanish":
			// These are independent ifs on one stored string, so at most one of them assigns per
			// frame.
			if(PlayerPrefs.GetString("nombres")=="principal"){
				textoInformacion.text="Best Challenge es la competencia anual mas esperada por todos donde los campeones compiten por llegar mas lejos y por el respeto del publico!";
			}
			if(PlayerPrefs.GetString("nombres")=="super"){
				textoInformacion.text="Super, Es un pollito preocupado por el bien de su aldea y defensor de los debiles. salta y corre mas rapido que muchos.";
			}
			if(PlayerPrefs.GetString("nombres")=="saltarin"){
				textoInformacion.text="Saltarin, siempre preocupado en ideas cosmicas... quiere saltar tan alto como para llegar al espacio";
			}
			if(PlayerPrefs.GetString("nombres")=="veloz"){
				textoInformacion.text="Veloz, El nacio con un don y fue ser mas rapido que todos, el favorito de muchos en la aldea.";
			}
			if(PlayerPrefs.GetString("nombres")=="valentina"){
				textoInformacion.text="Valentina, Preocupada por todos quiere el beneficio y la paz y el amor en la aldea.";
			}
			if(PlayerPrefs.GetString("nombres")=="cool"){
				textoInformacion.text="Cool, Alguien tiene que imponer actitud \"Ese soy yo! \".";
			}
			if(PlayerPrefs.GetString("nombres")=="trex"){
				textoInformacion.text="Trex, vino de una tierra muy lejana| llamada Google para competir y ganar!.";
			}
			if(PlayerPrefs.GetString("nombres")=="celular"){
				textoInformacion.text="Celular, uno de los anfitriones del concurso quiere demostrar lo que tiene.";
			}
			

			break;
		
		case "english":
			
			break;
		}



	}


	/// <summary>
	/// Each case activates one model and deactivates the other seven, so only the selected
	/// character shows. An empty or unknown "nombres" matches no case and leaves every model as it
	/// was.
	/// </summary>
	public void mostrarPersonaje(){
		
		
		switch (PlayerPrefs.GetString ("nombres")) {
		
		case "principal":
			pPrincipal.SetActive (true);
			pSuper.SetActive (false);
			pSaltarin.SetActive (false);
			pVeloz.SetActive (false);
			pValentina.SetActive (false);
			pCool.SetActive (false);
			pTrex.SetActive (false);
			pCelular.SetActive (false);
			
			break;
		case "super":
			pPrincipal.SetActive (false);
			pSuper.SetActive (true);
			pSaltarin.SetActive (false);
			pVeloz.SetActive (false);
			pValentina.SetActive (false);
			pCool.SetActive (false);
			pTrex.SetActive (false);
			pCelular.SetActive (false);
			
			break;
		case "saltarin":
			pPrincipal.SetActive (false);
			pSuper.SetActive (false);
			pSaltarin.SetActive (true);
			pVeloz.SetActive (false);
			pValentina.SetActive (false);
			pCool.SetActive (false);
			pTrex.SetActive (false);
			pCelular.SetActive (false);
			
			break;
		case "veloz":
			pPrincipal.SetActive (false);
			pSuper.SetActive (false);
			pSaltarin.SetActive (false);
			pVeloz.SetActive (true);
			pValentina.SetActive (false);
			pCool.SetActive (false);
			pTrex.SetActive (false);
			pCelular.SetActive (false);
			
			break;
			
			
			
		case "valentina":
			pPrincipal.SetActive (false);
			pSuper.SetActive (false);
			pSaltarin.SetActive (false);
			pVeloz.SetActive (false);
			pValentina.SetActive (true);
			pCool.SetActive (false);
			pTrex.SetActive (false);
			pCelular.SetActive (false);
			
			break;
		case "cool":
			pPrincipal.SetActive (false);
			pSuper.SetActive (false);
			pSaltarin.SetActive (false);
			pVeloz.SetActive (false);
			pValentina.SetActive (false);
			pCool.SetActive (true);
			pTrex.SetActive (false);
			pCelular.SetActive (false);
			
			break;
			
		case "trex":
			pPrincipal.SetActive (false);
			pSuper.SetActive (false);
			pSaltarin.SetActive (false);
			pVeloz.SetActive (false);
			pValentina.SetActive (false);
			pCool.SetActive (false);
			pTrex.SetActive (true);
			pCelular.SetActive (false);
			
			break;
		case "celular":
			pPrincipal.SetActive (false);
			pSuper.SetActive (false);
			pSaltarin.SetActive (false);
			pVeloz.SetActive (false);
			pValentina.SetActive (false);
			pCool.SetActive (false);
			pTrex.SetActive (false);
			pCelular.SetActive (true);
			
			break;
			
			
			
			
		}
		
		
	}



}
