/*
 * Localizes menu and market button labels with SmartLocalization. Start and every FixedUpdate pick
 * a language, then copy the text for a fixed set of keys into the assigned Text components. The
 * language comes from the device's system language when the saved "DilKontol" flag is 0, and from
 * the saved "DilSecimi" index otherwise. The short public methods, such as en or ru, store that
 * flag and index in PlayerPrefs and switch the language, but they do not touch the labels. The
 * labels are rewritten on the next FixedUpdate.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class TextManagerMenu : MonoBehaviour
{

	/// <summary>
	/// Start and FixedUpdate write to every Text field that is assigned a key below without
	/// checking for null, so those fields must be set in the Inspector.
	/// </summary>
	public Text missionbuttontext;

	public Text storebutontext;

	public Text morebuttontext;
	public Text settingsbuttontext;
	public Text leveltittletext;
	public Text levelaciklamatext;
	public Text backbuttontext;
	public Text playbuttontext;
	public Text lockedbuttontext;
	public Text selectlanguangetext;

	//Market
	public Text itembasliktext;
	public Text itemaciklamatext;
	public Text weaponsbuttontext;
	public Text carsbuttontext;
	public Text backbuttonmarkettext;
	public Text buybuttontext;
	public Text equipbuttontext;
	public Text silahequip;
	public Text silahbuy;

	/// <summary>
	/// 0 means follow the device language, and any other value means use the saved index.
	/// Start and FixedUpdate read this from the "DilKontol" key.
	/// </summary>
	public int dilkontrol;
	/// <summary>
	/// Saved language index read from the "DilSecimi" key, 1 to 12, as stored by the selector
	/// methods below; for example 2 selects "tr" and 12 selects "ru". Any other value, including
	/// the default 0, leaves the current language as it is.
	/// </summary>
	public int dilsecimi;
	/// <summary>
	/// Name of Application.systemLanguage as text, such as "German", matched against exact names in
	/// the device-language branch.
	/// </summary>
	public string dil;
	/// <summary>
	/// Keys to refer in the SmartLocalization Editor
	/// </summary>
	/// 
	public string carKey = "Cars";
	#region Public Members

	/// <summary>
	/// Because these keys are public, Unity serializes them, so values set in the Inspector replace
	/// these defaults.
	/// </summary>
	public string buyKey = "Buy";
    public string backKey = "Back";
	public string equipKey = "Equip";
	public string languageKey = "Language";
	public string levelKey = "Level";

	public string lockedKey = "Locked";

	public string missionKey = "Mission";

    public string moreKey = "More";

    public string playKey = "Play";

    #endregion Public Members

    public string selectLanguageKey = "Select Language";

    public string settingsKey = "Settings";

    public string storeKey = "Store";

    public string weaponsKey = "Weapons";

    void Start()
	{

		dil = Application.systemLanguage.ToString();
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first launch both values are 0
		// and the device language is followed.
		dilsecimi = PlayerPrefs.GetInt("DilSecimi");
		dilkontrol = PlayerPrefs.GetInt("DilKontol");


		// Each if is tested on its own, and at most one matches because dil holds a single name. A
		// system language not listed here leaves LanguageManager on whatever language it already
		// had.
		if (dilkontrol == 0)
		{
			if (dil == ("Turkish"))
			{
				LanguageManager.Instance.ChangeLanguage("tr");
			}
			if (dil == ("English"))
			{
				LanguageManager.Instance.ChangeLanguage("en");
			}
			if (dil == ("Russian"))
			{
				LanguageManager.Instance.ChangeLanguage("ru");
			}
			if (dil == ("German"))
			{
				LanguageManager.Instance.ChangeLanguage("de");
			}
			if (dil == ("Spanish"))
			{
				LanguageManager.Instance.ChangeLanguage("es");
			}
			if (dil == ("French"))
			{
				LanguageManager.Instance.ChangeLanguage("fr");
			} if (dil == ("Indonesian"))
			{
				LanguageManager.Instance.ChangeLanguage("id");
			}

			if (dil == ("Italian"))
			{
				LanguageManager.Instance.ChangeLanguage("it");
			}
			if (dil == ("Japanese"))
			{
				LanguageManager.Instance.ChangeLanguage("ja");
			}
			if (dil == ("Ukrainian"))
			{
				LanguageManager.Instance.ChangeLanguage("uk");
			}
			if (dil == ("Vietnamese"))
			{
				LanguageManager.Instance.ChangeLanguage("vi");
			}
			if (dil == ("Chinese"))
			{
				LanguageManager.Instance.ChangeLanguage("zh-CN");
			}

		}
		else
		{ Debug.Log("asaadasdasd"); if (dilsecimi == 1)
			{
				// These indexes mirror the values saved by the selector methods, and their order
				// differs from the device branch; for example index 3 is "it" and index 9 is
				// "zh-CN".
				LanguageManager.Instance.ChangeLanguage("en");
			}
			if (dilsecimi == 2)
			{
				LanguageManager.Instance.ChangeLanguage("tr");
			}
			if (dilsecimi == 3)
			{
				LanguageManager.Instance.ChangeLanguage("it");
			}
			if (dilsecimi == 4)
			{
				LanguageManager.Instance.ChangeLanguage("es");
			}
			if (dilsecimi == 5)
			{
				LanguageManager.Instance.ChangeLanguage("id");
			}
			if (dilsecimi == 6)
			{
				LanguageManager.Instance.ChangeLanguage("de");
			}
			if (dilsecimi == 7)
			{
				LanguageManager.Instance.ChangeLanguage("fr");
			}
			if (dilsecimi == 8)
			{
				LanguageManager.Instance.ChangeLanguage("vi");
			}
			if (dilsecimi == 9)
			{
				LanguageManager.Instance.ChangeLanguage("zh-CN");
			}
			if (dilsecimi == 10)
			{
				LanguageManager.Instance.ChangeLanguage("ja");
			}
			if (dilsecimi == 11)
			{
				LanguageManager.Instance.ChangeLanguage("uk");
			}
			if (dilsecimi == 12)
			{
				LanguageManager.Instance.ChangeLanguage("ru");
			}
		}
		// The lookups run after the language change, so they return text for the newly selected
		// language. Prefixing with "" turns a null result from GetTextValue into an empty string.
		missionbuttontext.text = "" + LanguageManager.Instance.GetTextValue(missionKey);
		storebutontext.text = "" + LanguageManager.Instance.GetTextValue(storeKey);
		morebuttontext.text = "" + LanguageManager.Instance.GetTextValue(moreKey);
		settingsbuttontext.text = "" + LanguageManager.Instance.GetTextValue(settingsKey);
		backbuttontext.text = "" + LanguageManager.Instance.GetTextValue(backKey);
		playbuttontext.text = "" + LanguageManager.Instance.GetTextValue(playKey);
		lockedbuttontext.text = "" + LanguageManager.Instance.GetTextValue(lockedKey);
		selectlanguangetext.text = "" + LanguageManager.Instance.GetTextValue(selectLanguageKey);
		weaponsbuttontext.text = "" + LanguageManager.Instance.GetTextValue(weaponsKey);
		carsbuttontext.text = "" + LanguageManager.Instance.GetTextValue(carKey);
		// backKey fills both the menu and the market back buttons; equipKey and buyKey are
		// likewise shared by two labels each below.
		backbuttonmarkettext.text = "" + LanguageManager.Instance.GetTextValue(backKey);
		buybuttontext.text = "" + LanguageManager.Instance.GetTextValue(buyKey);
		equipbuttontext.text = "" + LanguageManager.Instance.GetTextValue(equipKey);
		silahequip.text = "" + LanguageManager.Instance.GetTextValue(equipKey);
		silahbuy.text = "" + LanguageManager.Instance.GetTextValue(buyKey);

	}

	/// <summary>
	/// Repeats Start's language choice and label fill on every fixed step, re-reading both
	/// PlayerPrefs keys each time. A selector method only saves the choice and switches the
	/// language. Its effect reaches the labels here, on the next fixed step, when the saved index
	/// is read back and the texts are fetched again.
	/// </summary>
	void FixedUpdate()
	{

		dilkontrol = PlayerPrefs.GetInt("DilKontol");
		dilsecimi = PlayerPrefs.GetInt("DilSecimi");
		dil = Application.systemLanguage.ToString();
		if (dilkontrol == 0)
		{
			if (dil == ("Turkish"))
			{
				LanguageManager.Instance.ChangeLanguage("tr");
			}
			if (dil == ("English"))
			{
				LanguageManager.Instance.ChangeLanguage("en");
			}
			if (dil == ("Russian"))
			{
				LanguageManager.Instance.ChangeLanguage("ru");
			}
			if (dil == ("German"))
			{
				LanguageManager.Instance.ChangeLanguage("de");
			}
			if (dil == ("Spanish"))
			{
				LanguageManager.Instance.ChangeLanguage("es");
			}
			if (dil == ("French"))
			{
				LanguageManager.Instance.ChangeLanguage("fr");
			} if (dil == ("Indonesian"))
			{
				LanguageManager.Instance.ChangeLanguage("id");
			}

			if (dil == ("Italian"))
			{
				LanguageManager.Instance.ChangeLanguage("it");
			}
			if (dil == ("Japanese"))
			{
				LanguageManager.Instance.ChangeLanguage("ja");
			}
			if (dil == ("Ukrainian"))
			{
				LanguageManager.Instance.ChangeLanguage("uk");
			}
			if (dil == ("Vietnamese"))
			{
				LanguageManager.Instance.ChangeLanguage("vi");
			}
			if (dil == ("Chinese"))
			{
				LanguageManager.Instance.ChangeLanguage("zh-CN");
			}
		}
		else
		{
			// Same index mapping as in Start; both copies must stay in step with the selector
			// methods when a language is added or renumbered.
			if (dilsecimi == 1)
			{
				LanguageManager.Instance.ChangeLanguage("en");
			}
			if (dilsecimi == 2)
			{
				LanguageManager.Instance.ChangeLanguage("tr");
			}
			if (dilsecimi == 3)
			{
				LanguageManager.Instance.ChangeLanguage("it");
			}
			if (dilsecimi == 4)
			{
				LanguageManager.Instance.ChangeLanguage("es");
			}
			if (dilsecimi == 5)
			{
				LanguageManager.Instance.ChangeLanguage("id");
			}
			if (dilsecimi == 6)
			{
				LanguageManager.Instance.ChangeLanguage("de");
			}
			if (dilsecimi == 7)
			{
				LanguageManager.Instance.ChangeLanguage("fr");
			}
			if (dilsecimi == 8)
			{
				LanguageManager.Instance.ChangeLanguage("vi");
			}
			if (dilsecimi == 9)
			{
				LanguageManager.Instance.ChangeLanguage("zh-CN");
			}
			if (dilsecimi == 10)
			{
				LanguageManager.Instance.ChangeLanguage("ja");
			}
			if (dilsecimi == 11)
			{
				LanguageManager.Instance.ChangeLanguage("uk");
			}
			if (dilsecimi == 12)
			{
				LanguageManager.Instance.ChangeLanguage("ru");
			}
		}
		// Same fifteen assignments as in Start, so a label added to one method needs the matching
		// line in the other.
		missionbuttontext.text = "" + LanguageManager.Instance.GetTextValue(missionKey);
		storebutontext.text = "" + LanguageManager.Instance.GetTextValue(storeKey);
		morebuttontext.text = "" + LanguageManager.Instance.GetTextValue(moreKey);
		settingsbuttontext.text = "" + LanguageManager.Instance.GetTextValue(settingsKey);
		backbuttontext.text = "" + LanguageManager.Instance.GetTextValue(backKey);
		playbuttontext.text = "" + LanguageManager.Instance.GetTextValue(playKey);
		lockedbuttontext.text = "" + LanguageManager.Instance.GetTextValue(lockedKey);
		selectlanguangetext.text = "" + LanguageManager.Instance.GetTextValue(selectLanguageKey);
		weaponsbuttontext.text = "" + LanguageManager.Instance.GetTextValue(weaponsKey);
		carsbuttontext.text = "" + LanguageManager.Instance.GetTextValue(carKey);
		backbuttonmarkettext.text = "" + LanguageManager.Instance.GetTextValue(backKey);
		buybuttontext.text = "" + LanguageManager.Instance.GetTextValue(buyKey);
		equipbuttontext.text = "" + LanguageManager.Instance.GetTextValue(equipKey);
		silahequip.text = "" + LanguageManager.Instance.GetTextValue(equipKey);
		silahbuy.text = "" + LanguageManager.Instance.GetTextValue(buyKey);

	}
	/// <summary>
	/// Each selector sets DilKontol to 1 so the saved index overrides the device language on later
	/// Start and FixedUpdate calls, stores its own index in DilSecimi, and switches the language at
	/// once. Here en stores 1, which both else branches map back to "en".
	/// </summary>
	public void en()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 1);
		LanguageManager.Instance.ChangeLanguage("en");
	}
	public void tr()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 2);
		LanguageManager.Instance.ChangeLanguage("tr");
	}
	public void it()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 3);
		LanguageManager.Instance.ChangeLanguage("it");
	}
	public void es()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 4);
		LanguageManager.Instance.ChangeLanguage("es");
	}
	public void id()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 5);
		LanguageManager.Instance.ChangeLanguage("id");
	}
	public void de()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 6);
		LanguageManager.Instance.ChangeLanguage("de");
	}
	public void fr()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 7);
		LanguageManager.Instance.ChangeLanguage("fr");
	}
	public void vi()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 8);
		LanguageManager.Instance.ChangeLanguage("vi");
	}
	/// <summary>
	/// Stores index 9, which both else branches map to "zh-CN".
	/// </summary>
	public void cin()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 9);
		LanguageManager.Instance.ChangeLanguage("zh-CN");
	}
	public void ja()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 10);
		LanguageManager.Instance.ChangeLanguage("ja");
	}
	public void uk()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 11);
		LanguageManager.Instance.ChangeLanguage("uk");
	}
	/// <summary>
	/// Index 12 is the highest value the Start and FixedUpdate branches recognize. A new language
	/// would need index 13 and matching branches in both methods.
	/// </summary>
	public void ru()
	{
		PlayerPrefs.SetInt("DilKontol", 1);
		PlayerPrefs.SetInt("DilSecimi", 12);
		LanguageManager.Instance.ChangeLanguage("ru");
	}
}
