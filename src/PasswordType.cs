/*
 * Draws a centered text field and an Enter button on each GUI pass, and on a click compares the
 * typed text against a fixed set of codes, each tied to its own PlayerPrefs counter key. A code's
 * counter goes up on every entry, but its reward and the purchase sound fire only when the counter
 * reaches exactly 1, so each code pays out once per saved profile. Matching is exact and
 * case-sensitive, and each code is tested independently rather than as an else-if chain.
 */
using System;
using UnityEngine;

public class PasswordType : MonoBehaviour
{
	/// <summary>
	/// Public, so the inspector can set the starting text; whatever the player types replaces it on
	/// each GUI pass.
	/// </summary>
	public string stringToEdit = "Type here...";
	void OnGUI()
	{
		// The field is 380 wide, so x = Screen.width / 2 - 190 centers it; input is capped at 35
		// characters.
		stringToEdit = GUI.TextField(new Rect(Screen.width / 2 - 190, Screen.height / 2, 380, 60), stringToEdit, 35);
		// GUI.Button returns true only on the click event, so the checks below run once per press;
		// the button's top is 60 px lower, right under the 60-high field.
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 60, 200, 70), "Enter"))
		{
			// GetInt reads a missing key as 0, so the first entry gives num = 1 and pays out; a
			// second entry gives 2, still stores the higher count, and grants nothing.
			if (stringToEdit == "Comet1")
			{
				int num = PlayerPrefs.GetInt("promo_code1") + 1;
				PlayerPrefs.SetInt("promo_code1", num);
				if (num == 1)
				{
					GameConstan.AddCoin(50000);
					GameConstan.AddGem(500);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			// Key suffixes do not follow the order of the codes; every code needs its own key,
			// since a shared key would let one redemption block the other.
			if (stringToEdit == "Breeze1")
			{
				int num = PlayerPrefs.GetInt("promo_code4") + 1;
				PlayerPrefs.SetInt("promo_code4", num);
				if (num == 1)
				{
					GameConstan.AddCoin(50000);
					GameConstan.AddGem(500);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Canyon1")
			{
				int num = PlayerPrefs.GetInt("promo_code2") + 1;
				PlayerPrefs.SetInt("promo_code2", num);
				if (num == 1)
				{
					GameConstan.AddCoin(110000);
					GameConstan.AddGem(1100);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Delta1")
			{
				int num = PlayerPrefs.GetInt("promo_code7") + 1;
				PlayerPrefs.SetInt("promo_code7", num);
				if (num == 1)
				{
					GameConstan.AddCoin(110000);
					GameConstan.AddGem(1100);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Ember1")
			{
				int num = PlayerPrefs.GetInt("promo_code3") + 1;
				PlayerPrefs.SetInt("promo_code3", num);
				if (num == 1)
				{
					GameConstan.AddCoin(250000);
					GameConstan.AddGem(2500);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Fjord1")
			{
				int num = PlayerPrefs.GetInt("promo_code8") + 1;
				PlayerPrefs.SetInt("promo_code8", num);
				if (num == 1)
				{
					GameConstan.AddCoin(250000);
					GameConstan.AddGem(2500);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			// From here on, some codes grant only coins or only gems.
			if (stringToEdit == "Glacier1")
			{
				int num = PlayerPrefs.GetInt("promo_code5") + 1;
				PlayerPrefs.SetInt("promo_code5", num);
				if (num == 1)
				{
					GameConstan.AddCoin(10000);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Harbor1")
			{
				int num = PlayerPrefs.GetInt("promo_code6") + 1;
				PlayerPrefs.SetInt("promo_code6", num);
				if (num == 1)
				{
					GameConstan.AddGem(100);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Island1")
			{
				int num = PlayerPrefs.GetInt("promo_code9") + 1;
				PlayerPrefs.SetInt("promo_code9", num);
				if (num == 1)
				{
					GameConstan.AddCoin(10000);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Jungle1")
			{
				int num = PlayerPrefs.GetInt("promo_code10") + 1;
				PlayerPrefs.SetInt("promo_code10", num);
				if (num == 1)
				{
					GameConstan.AddGem(100);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Kestrel1")
			{
				int num = PlayerPrefs.GetInt("promo_code16") + 1;
				PlayerPrefs.SetInt("promo_code16", num);
				if (num == 1)
				{
					GameConstan.AddCoin(10000);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Lagoon1")
			{
				int num = PlayerPrefs.GetInt("promo_code11") + 1;
				PlayerPrefs.SetInt("promo_code11", num);
				if (num == 1)
				{
					GameConstan.AddGem(50);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Meadow1")
			{
				int num = PlayerPrefs.GetInt("promo_code12") + 1;
				PlayerPrefs.SetInt("promo_code12", num);
				if (num == 1)
				{
					GameConstan.AddGem(50);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Nebula1")
			{
				int num = PlayerPrefs.GetInt("promo_code13") + 1;
				PlayerPrefs.SetInt("promo_code13", num);
				if (num == 1)
				{
					GameConstan.AddCoin(5000);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Orchid1")
			{
				int num = PlayerPrefs.GetInt("promo_code14") + 1;
				PlayerPrefs.SetInt("promo_code14", num);
				if (num == 1)
				{
					GameConstan.AddCoin(5000);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
			if (stringToEdit == "Prairie1")
			{
				int num = PlayerPrefs.GetInt("promo_code15") + 1;
				PlayerPrefs.SetInt("promo_code15", num);
				if (num == 1)
				{
					// Overwrites the stored Levels value with 270 instead of adding to it.
					PlayerPrefs.SetInt("Levels", 270);
					SoundManager.instance.Sound_BuyIAP();
				}
			}
		}
	}
}
