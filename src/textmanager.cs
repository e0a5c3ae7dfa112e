/*
 * Keeps a per-scene counter, oyunicipara, next to the PlayerPrefs value "Para", and shows the
 * counter in UI Text fields. Start zeroes the counter, stores bgtext's scale, hides paraalmagorsel
 * and picks the SmartLocalization language. FixedUpdate then reloads "Para" into para and copies
 * the counter into three texts on each physics step. yoldanparalama adds or removes 100 at random,
 * saves the result, shows a localized text, plays a clip and starts iTween animations. It
 * schedules paraaldiktansonrasi, which clears what was shown 3 seconds later.
 */
using UnityEngine.UI;  
using UnityEngine;
using SmartLocalization;
[RequireComponent(typeof(AudioSource))]
public class textmanager : MonoBehaviour {
	
	public AudioClip paraal;
	public AudioClip paracek;
	AudioSource audio;

	public int iyimikotumu;
		
	public Text oyuniciparatext;
	public Text iyimikotumutext;
	public Text failparatext;
	public Text winparatext;
	/// <summary>
	/// Static, so every textmanager instance shares it, and each Start resets it to 0.
	/// </summary>
	public static int oyunicipara;
	
		
	public GameObject paraalmagorsel;
	
	public string iyiKey = "iyi"; // Iyi anahtarý 
	public string kotuKey = "kotu"; // Kotu anahtarý
	/// <summary>
	/// Copy of PlayerPrefs "Para", refreshed in FixedUpdate; yoldanparalama saves this value plus
	/// or minus 100.
	/// </summary>
	int para;
	public int dilkontrol;
	public int dilsecimi;
	public string dil;
	
		public Font myNewFont;
		public GameObject bgtext ;
	public Color initialColor ;
    public Vector3 initialScale ;





	void Start(){

		// Captured before any animation so paraaldiktansonrasi can restore bgtext after
		// iTween.ScaleFrom has changed it.
		initialScale = new Vector3(bgtext.transform.localScale.x, bgtext.transform.localScale.y, bgtext.transform.localScale.z);

		
		audio = GetComponent<AudioSource>();
		
		paraalmagorsel.SetActive(false);
		
		iyimikotumutext.text = string.Empty;
		oyunicipara=0;
		
				bgtext.transform.localScale = initialScale;

		
		//BURASINI ÇOK DÜÞÜNDÜÐÜM BELLÝ ÝÞTE KAFANI DÜÞÜREN YER BURASI DÝL ÝÞLEMLERÝ.
	dil = Application.systemLanguage.ToString();
	dilsecimi = PlayerPrefs.GetInt("DilSecimi");
	dilkontrol = PlayerPrefs.GetInt("DilKontol");
	// An unset "DilKontol" reads as 0, so the system language name chooses the culture code; a
	// language that none of the checks match leaves LanguageManager's current language as it was.
	if(dilkontrol == 0){
		
		// Burada bu anahtarlarýn eþlendiði metinleri ayarlýyoruz.


		
		if(dil =="Turkish")
			LanguageManager.Instance.ChangeLanguage("tr");
	
	if(dil =="English")
			LanguageManager.Instance.ChangeLanguage("en");
			
			
	if(dil =="Russian")
			LanguageManager.Instance.ChangeLanguage("ru");

	
	if(dil =="German")
			LanguageManager.Instance.ChangeLanguage("de");
		
	if(dil =="Spanish")
			LanguageManager.Instance.ChangeLanguage("es");
				if(dil =="French")
			LanguageManager.Instance.ChangeLanguage("fr");
	if(dil =="Indonesian")
			LanguageManager.Instance.ChangeLanguage("id");
	if(dil =="Italian")
			LanguageManager.Instance.ChangeLanguage("it");
	if(dil =="Japanese")
			LanguageManager.Instance.ChangeLanguage("ja");
	if(dil =="Ukrainian")
			LanguageManager.Instance.ChangeLanguage("uk");
	if(dil =="Vietnamese")
			LanguageManager.Instance.ChangeLanguage("vi");
	if(dil =="Chinese")
			LanguageManager.Instance.ChangeLanguage("zh-CN");
	}else{
		Debug.Log ("asaadasdasd");
		// Saved indexes 1 to 12 each map to one culture code; any other value, including an unset
		// 0, changes nothing.
		if(dilsecimi == 1)
			LanguageManager.Instance.ChangeLanguage("en");
		if(dilsecimi == 2)
			LanguageManager.Instance.ChangeLanguage("tr");
					if(dilsecimi == 3)
			LanguageManager.Instance.ChangeLanguage("it");
					if(dilsecimi == 4)
			LanguageManager.Instance.ChangeLanguage("es");
					if(dilsecimi == 5)
			LanguageManager.Instance.ChangeLanguage("id");
					if(dilsecimi == 6)
			LanguageManager.Instance.ChangeLanguage("de");
					if(dilsecimi == 7)
			LanguageManager.Instance.ChangeLanguage("fr");
					if(dilsecimi == 8)
			LanguageManager.Instance.ChangeLanguage("vi");
					if(dilsecimi == 9)
			LanguageManager.Instance.ChangeLanguage("zh-CN");
					if(dilsecimi == 10)
			LanguageManager.Instance.ChangeLanguage("ja");
					if(dilsecimi == 11)
			LanguageManager.Instance.ChangeLanguage("uk");
					if(dilsecimi == 12)
			LanguageManager.Instance.ChangeLanguage("ru");


	}
	

}
	


/// <summary>
/// Reloads para on every physics step so yoldanparalama works from the latest saved value, then
/// writes the counter into three texts and sets myNewFont on the fail and win texts.
/// </summary>
void FixedUpdate(){
dilkontrol = PlayerPrefs.GetInt("DilKontol");

//paranýn sýfýrlanmamasýný istiyorsak þunu ekleyebiliyoruz

		para = PlayerPrefs.GetInt("Para");

		oyuniciparatext.text = string.Empty + oyunicipara;
		    ((Text)failparatext).GetComponent<Text>().font = myNewFont;
			failparatext.text = string.Empty + oyunicipara;
				    ((Text)winparatext).GetComponent<Text>().font = myNewFont;
			winparatext.text = string.Empty + oyunicipara;
}
	
	public void yoldanparalama()
	{	
		// Integer Random.Range excludes the maximum, so the result is 1, 2 or 3, and the subtract
		// branch runs one time in three.
		iyimikotumu = Random.Range(1,4);
		
		if (iyimikotumu == 1) {
			
			
					oyunicipara -=100;
			audio.PlayOneShot(paracek, 0.7F);
				// Example: with para at 500, the saved "Para" becomes 400, so the counter and the
				// saved value move by the same 100.
				PlayerPrefs.SetInt("Para", para - 100);
			iyimikotumutext.text = string.Empty + LanguageManager.Instance.GetTextValue(kotuKey);            
			 // Animates the shown number from the old counter (the new value plus 100) to the new
			 // one over 0.6 s, passing each step to UpdateScoreDisplay.
			 iTween.ValueTo(gameObject,iTween.Hash("from",oyunicipara+100, "to", oyunicipara, "time", 0.6,"onUpdate","UpdateScoreDisplay"));
			paraalmagorsel.SetActive(true);	
		//scale	
    iTween.ScaleFrom(bgtext,new Vector3 (1.5f,initialScale.y,1.5f ), 0.5f);
			// After 3 seconds, paraaldiktansonrasi clears the text, hides paraalmagorsel and
			// restores bgtext.
			Invoke ("paraaldiktansonrasi", 3f);
		
		
		
		}else{
			
			
			audio.PlayOneShot(paraal, 0.7F);
			oyunicipara +=100;
				PlayerPrefs.SetInt("Para", para + 100);
			iyimikotumutext.text = string.Empty + LanguageManager.Instance.GetTextValue(iyiKey);
			paraalmagorsel.SetActive(true);			
			Invoke ("paraaldiktansonrasi", 3f);
			 // Stops any tween already running on this object before the new count animation
			 // starts.
			 iTween.Stop(gameObject);
			    iTween.ValueTo(gameObject,iTween.Hash("from",oyunicipara - 100, "to", oyunicipara, "time", 0.6,"onUpdate","UpdateScoreDisplay"));
				 // bgtext jumps to 1.5 on x and z, then shrinks back to its current scale over 0.5
				 // s.
				 iTween.ScaleFrom(bgtext,new Vector3 (1.5f,initialScale.y,1.5f ), 0.5f);

		}	
	}
	/// <summary>
	/// Undoes what yoldanparalama showed, setting bgtext back to the scale captured in Start.
	/// </summary>
	public void paraaldiktansonrasi(){
		iyimikotumutext.text = string.Empty;
		paraalmagorsel.SetActive(false);
		    bgtext.transform.localScale = initialScale;
	}

	
	
	/// <summary>
	/// iTween's onUpdate callback, found by name from the hash, which writes each interpolated
	/// value into oyuniciparatext.
	/// </summary>
	private void UpdateScoreDisplay(int newScore)
    {
        oyuniciparatext.text = string.Empty + newScore.ToString();   
    }



}	
