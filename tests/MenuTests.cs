using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void LanguageButtonSavesTheChoiceAndTheLabelsFollowIt ()
	{
		Sahne.Yukle ("Menu");
		TextManagerMenu menu = Sahne.Ekle<TextManagerMenu> ("Menu");
		foreach (var field in typeof (TextManagerMenu).GetFields ())
			if (field.FieldType == typeof (Text))
				field.SetValue (menu, new GameObject (field.Name).AddComponent<Text> ());
		Sahne.Kare ();
		menu.ja ();
		Sahne.Kare ();
		Assert.Equal (1, PlayerPrefs.GetInt ("DilKontol"));
		Assert.Equal (10, PlayerPrefs.GetInt ("DilSecimi"));
		Assert.Equal ("プレイ", menu.playbuttontext.text);
	}
}
