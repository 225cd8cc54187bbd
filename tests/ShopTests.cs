/*
 * Tests the shop, promo codes, native dialogs and cross promotion on a gameplay canvas. Purchases
 * are approved or refused through UnityPurchasing.SetApproved, and dialog buttons are pressed
 * through MobileNativePopups.Press.
 */
using System.Linq;
using TheNextFlow.UnityPlugins;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : GameTest
{
	readonly Transform canvas;

	public ShopTests()
	{
		canvas = Scene.Gameplay().transform.root;
	}

	/// <summary>
	/// Which product to buy comes from the name of the selected object, not from buyIAPs' argument.
	/// For example, "500Coins" buys the 2500-coin product.
	/// </summary>
	static void Click(string button)
	{
		EventSystem.current.SetSelectedGameObject(new GameObject(button));
	}

	[Fact]
	public void TheShopShowsTheStoresPricesAndRestoreAnswersForThePlatform()
	{
		foreach (string id in new[] { GameConstan.IAP_2500_COINS, GameConstan.IAP_4500_COINS, GameConstan.IAP_10000_COINS, GameConstan.IAP_JUNIOR_CHEF_PACK,
			GameConstan.IAP_MASTER_CHEF_PACK, GameConstan.IAP_SOUS_CHEF_PACK, GameConstan.STARTER_PACK, IAPManager.kProductIDSubscription })
			UnityPurchasing.SetMetadata(id, new ProductMetadata { isoCurrencyCode = "EUR", localizedPrice = id.Length / 100m });
		IAPManager shop = Scene.Show(Scene.Make<IAPManager>("Shop", canvas));
		Run(0.1f);

		Assert.Contains("OnInitialized: PASS", log);
		Assert.All(shop.arrayCurrencyText.Take(6), text => Assert.Equal("EUR", text.text));
		Assert.Equal((GameConstan.IAP_2500_COINS.Length / 100m).ToString(), shop.arrayPriceText[0].text);
		Assert.Equal((GameConstan.IAP_SOUS_CHEF_PACK.Length / 100m).ToString(), shop.arrayPriceText[5].text);

		// Restoring is refused on Linux. On iPhone it goes ahead and reports False.
		shop.RestorePurchases();
		Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", log);
		Application.platform = RuntimePlatform.IPhonePlayer;
		shop.RestorePurchases();
		Assert.Contains(log, l => l.StartsWith("RestorePurchases continuing: False"));
	}

	[Fact]
	public void AnUnpaidPurchasePaysNothingWhileAnApprovedOnePaysOnce()
	{
		IAPManager shop = Scene.Show(Scene.Make<IAPManager>("Shop", canvas));
		Run(0.1f);
		// A purchase that is not approved fails, adds no coins and sets no purchase flag.
		Click("500Coins");
		shop.buyIAPs("");
		Assert.Contains(log, l => l.StartsWith("OnPurchaseFailed: FAIL. Product: '" + GameConstan.IAP_2500_COINS + "'"));
		Assert.Equal(0, GameConstan.GetCoin());
		Assert.False(PlayerPrefs.HasKey("buyAnyThing"));

		// Once approved, the same button adds 800 coins.
		UnityPurchasing.SetApproved(true);
		shop.buyIAPs("");
		Assert.Equal(800, GameConstan.GetCoin());
		Assert.True(PlayerPrefs.HasKey("buyAnyThing"));

		// The starter pack adds 4000 coins and 25 gems, and it is marked as bought.
		Click("btnBuyStarterPack");
		shop.buyIAPs("");
		Assert.Equal(4800, GameConstan.GetCoin());
		Assert.Equal(3 + 25, GameConstan.GetGem());
		Assert.True(PlayerPrefs.HasKey(GameConstan.is_buy_starter_pack));

		// The special pack adds 25000 coins and 250 gems.
		shop.special();
		Assert.Equal(29800, GameConstan.GetCoin());
		Assert.Equal(3 + 25 + 250, GameConstan.GetGem());
	}

	[Fact]
	public void APromoCodePaysOnceAndOnlyAsTyped()
	{
		Scene.Show(Scene.Make<PasswordType>("Promo", canvas));
		// The same code is entered twice exactly, once in lower case and once with a trailing
		// space. Only exact entries are accepted. The reward is paid once, and the code's counter
		// ends at 2.
		foreach (string code in new[] { "Comet1", "Comet1", "comet1", "Comet1 " })
		{
			GUI.Type(code);
			GUI.Press("Enter");
			PlayerLoop.RunFrame();
		}
		Assert.Equal(50000, GameConstan.GetCoin());
		Assert.Equal(3 + 500, GameConstan.GetGem());
		Assert.Equal(2, PlayerPrefs.GetInt("promo_code1"));
	}

	[Fact]
	public void EachPromoCodeKeepsItsOwnCounter()
	{
		Scene.Show(Scene.Make<PasswordType>("Promo", canvas));
		// Two different codes both pay, 20000 coins in total, because each is counted separately.
		foreach (string code in new[] { "Island1", "Kestrel1" })
		{
			GUI.Type(code);
			GUI.Press("Enter");
			PlayerLoop.RunFrame();
		}
		Assert.Equal(20000, GameConstan.GetCoin());
	}

	[Fact]
	public void ThePopupsOpenTheNativeDialogAndTheirFirstButtonOpensTheAddress()
	{
		GameSetting.showNoInternetPopup();
		// Dialogs are logged as "Dialog: title | message". An empty title leaves two spaces before
		// the bar.
		Assert.Contains(log, l => l.StartsWith("Dialog: No Internet Connection! |"));
		GameSetting.PopupNotEnoughGem();
		Assert.Contains(log, l => l.StartsWith("Dialog:  | You don't have enough gems."));
		GameSetting.PopupNotEnoughCoin();
		Assert.Contains(log, l => l.StartsWith("Dialog:  | You don't have enough coins."));
		GameSetting.PopupAlertConfirm("Done", "Saved", "Fine");
		// Press returns whether the open dialog has that button.
		Assert.True(MobileNativePopups.Press("Fine"));

		PlayerPrefs.SetString("Version", "2.1");
		GameSetting.showHasNewVersionAskToUpdatePopup();
		Assert.Contains(log, l => l.Contains("(2.1) is avaiable. Would you like"));
		Assert.True(MobileNativePopups.Press("Update"));
		Assert.Contains("OpenURL: " + GameConstan.LINK_NEW_VERSION, log);

		log.Clear();
		GameSetting.showHasNewVersionForceUpdatePopup();
		// The forced-update dialog has no "Don't Update" button, only "Update".
		Assert.False(MobileNativePopups.Press("Don't Update"));
		Assert.True(MobileNativePopups.Press("Update"));
		Assert.Contains("OpenURL: " + GameConstan.LINK_NEW_VERSION, log);

		// The custom popup's "Yes" button opens the link it was given.
		GameSetting.customPopup("News", "A new dish", "https://example.com/dish");
		Assert.True(MobileNativePopups.Press("Yes"));
		Assert.Contains("OpenURL: https://example.com/dish", log);
	}

	[Fact]
	public void CrossPromotionAsksForInternetOpensItsStorePagesAndShowsPanelsAtTheirCounts()
	{
		// With no network, showing the cross promotion first opens the no-internet dialog.
		Application.internetReachability = NetworkReachability.NotReachable;
		MyCrossPromote cross = Scene.Show(Scene.Make<MyCrossPromote>("CrossPromote", canvas));
		Run(0.1f);
		Assert.Contains(log, l => l.StartsWith("Dialog: No Internet Connection!"));
		cross.cross1();
		cross.cross2();
		cross.cross3();
		// Each of the three buttons opens a different store page.
		Assert.Equal(3, log.Where(l => l.StartsWith("OpenURL: https://play.google.com/store/apps/details?id=")).Distinct().Count());

		// Showing the panels raises the counter from 99 to 100. At 100, the cross promotion and
		// the first offer appear, but the second offer does not.
		PlayerPrefs.SetInt("myCrossy", 99);
		showCrossPromo panels = Scene.Make<showCrossPromo>("Panels", canvas);
		foreach (GameObject panel in new[] { panels.CrossPromoPrefab, panels.SpecialOffer1Prefab, panels.SpecialOffer2Prefab }) panel.SetActive(false);
		Scene.Show(panels);
		Run(0.1f);
		Assert.Equal(100, PlayerPrefs.GetInt("myCrossy"));
		Assert.True(panels.CrossPromoPrefab.activeSelf);
		Assert.True(panels.SpecialOffer1Prefab.activeSelf);
		Assert.False(panels.SpecialOffer2Prefab.activeSelf);
	}
}
