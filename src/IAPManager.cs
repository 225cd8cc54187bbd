/*
 * Sells in-app products through Unity IAP and turns completed purchases into coins, gems and saved
 * flags. On enable it registers the product IDs and starts store initialization. The store then
 * calls OnInitialized, which keeps the controller in static fields and writes store prices into UI
 * labels over the fallback prices Start placed there. A button click goes through buyIAPs, which
 * maps the clicked object's name to a product ID and calls BuyProductID. The store later calls
 * ProcessPurchase, which passes the ID to addCoinGem to apply the reward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

/// <summary>
/// Implementing IStoreListener makes this component the receiver of the store's initialization,
/// purchase and failure callbacks.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    public static string kProductIDConsumable = "consumable";

    public static string kProductIDNonConsumable = "nonconsumable";

    /// <summary>
    /// Generic subscription ID; InitializePurchasing maps the store-specific names below onto it.
    /// </summary>
    public static string kProductIDSubscription = "subscription";

    /// <summary>
    /// Store-specific subscription IDs for the Apple and Google Play stores; both hold the same
    /// string.
    /// </summary>
    private static string kProductNameAppleSubscription = "com.renvevan.dessertcookingcakemaker";
    private static string kProductNameGooglePlaySubscription = "com.renvevan.dessertcookingcakemaker";

    /// <summary>
    /// Static, so OnInitialized sets these for every instance; IsInitialized treats both being
    /// non-null as ready.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Start and OnInitialized each write indexes 0 to 5 of both arrays, so each needs at least six
    /// entries.
    /// </summary>
    public Text[] arrayCurrencyText;
    public Text[] arrayPriceText;

    private string[] arrayCurrency;
    /// <summary>
    /// ISO currency code of the last available product seen in OnInitialized, shown in every
    /// currency label.
    /// </summary>
    private string _Currency;
    public Text startPackPrice;

    /// <summary>
    /// Set in Awake; if several of these components wake, the last one wins.
    /// </summary>
    public static IAPManager instance { get; set; }

    private void Awake()
    {
        instance = this;
    }



    private void Start()
    {
        // Fallback labels from the game's settings, shown until the store reports its own prices.
        for (int i = 0; i < 6; i++)
        {
            arrayCurrencyText[i].text = GameSetting.IAP_Currency;
        }


        arrayPriceText[0].text = GameSetting.localPriceArray[3];
        arrayPriceText[1].text = GameSetting.localPriceArray[4];
        arrayPriceText[2].text = GameSetting.localPriceArray[5];
        arrayPriceText[3].text = GameSetting.localPriceArray[6];
        arrayPriceText[4].text = GameSetting.localPriceArray[7];
        arrayPriceText[5].text = GameSetting.localPriceArray[7];
    }

    private void OnEnable()
    {
        // Clearing the controller makes IsInitialized false, so every enable runs a fresh store
        // initialization.
        m_StoreController = null;
        InitializePurchasing();
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        // The standard module selects the store for the current platform; each product below is
        // registered under the ID that BuyProductID and ProcessPurchase later match on.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct("com.renvevan.dessertcookingcakemaker.2500coins", ProductType.Consumable);
        builder.AddProduct("com.renvevan.dessertcookingcakemaker.4500coins", ProductType.Consumable);
        builder.AddProduct("com.renvevan.dessertcookingcakemaker.10000coins", ProductType.Consumable);
        builder.AddProduct("com.renvevan.dessertcookingcakemaker.juniorchefpack", ProductType.Consumable);
        builder.AddProduct("com.renvevan.dessertcookingcakemaker.masterchefpack", ProductType.Consumable);
        builder.AddProduct("com.renvevan.dessertcookingcakemaker.souschefpack", ProductType.Consumable);
        builder.AddProduct("com.renvevan.dessertcookingcakemaker.beststarterpack", ProductType.NonConsumable);

        // Registers the subscription under the generic ID, with per-store IDs for the Apple and
        // Google Play stores.
        builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs() {
			{kProductNameAppleSubscription,AppleAppStore.Name},
			{kProductNameGooglePlaySubscription,GooglePlay.Name},
		});

        // Asynchronous: the result arrives later through OnInitialized or OnInitializeFailed, and
        // until then BuyProductID only logs a failure.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    /// <summary>
    /// Chooses the product by the name of the currently selected UI object, not by the argument;
    /// for example, a click on the object named juniorpack buys the junior chef pack product. A
    /// name with no case plays only the click sound. A click that leaves no object selected would
    /// make the name lookup throw.
    /// </summary>
    public void buyIAPs(string name)
    {
        SoundManager.instance.SoundButtonClick();
        Debug.Log("Name of button:::" + EventSystem.current.currentSelectedGameObject.name);
        switch (EventSystem.current.currentSelectedGameObject.name)
        {
            case "500Coins":
                BuyProductID("com.renvevan.dessertcookingcakemaker.2500coins");
                break;
            case "3000Coins":
                BuyProductID("com.renvevan.dessertcookingcakemaker.4500coins");
                break;
            case "6000Coins":
                BuyProductID("com.renvevan.dessertcookingcakemaker.10000coins");
                break;
            case "juniorpack":
                BuyProductID("com.renvevan.dessertcookingcakemaker.juniorchefpack");
                break;
            case "masterpack":
                BuyProductID("com.renvevan.dessertcookingcakemaker.masterchefpack");
                break;
            case "sounspack":
                BuyProductID("com.renvevan.dessertcookingcakemaker.souschefpack");
                break;
            case "btnBuyStarterPack":
                BuyProductID("com.renvevan.dessertcookingcakemaker.beststarterpack");
                break;
        }
    }

    /// <summary>
    /// Grants fixed rewards directly, without any store purchase.
    /// </summary>
    public void special()
    {
        GameConstan.AddCoin(25000);
        GameConstan.AddGem(250);
        SoundManager.instance.Sound_BuyIAP();
    }
    public void special2()
    {
        GameConstan.AddCoin(75000);
        GameConstan.AddGem(750);
        SoundManager.instance.Sound_BuyIAP();
    }

    /// <summary>
    /// Applies the reward for a product ID, or for the starter pack button name, which
    /// ProcessPurchase passes in place of the starter pack product ID.
    /// </summary>
    public void addCoinGem(string name)
    {
        Debug.Log("Name of button:::" + EventSystem.current.currentSelectedGameObject.name);
        switch (name)
        {
            case "com.renvevan.dessertcookingcakemaker.2500coins":
                GameConstan.AddCoin(800);
                SoundManager.instance.Sound_BuyIAP();
                break;
            case "com.renvevan.dessertcookingcakemaker.4500coins":
                GameConstan.AddCoin(4500);
                SoundManager.instance.Sound_BuyIAP();
                break;
            case "com.renvevan.dessertcookingcakemaker.10000coins":
                GameConstan.AddCoin(10000);
                SoundManager.instance.Sound_BuyIAP();
                break;
            case "com.renvevan.dessertcookingcakemaker.juniorchefpack":
                GameConstan.AddCoin(50000);
                GameConstan.AddGem(500);
                SoundManager.instance.Sound_BuyIAP();
                break;
            case "com.renvevan.dessertcookingcakemaker.masterchefpack":
                GameConstan.AddCoin(110000);
                GameConstan.AddGem(1100);
                SoundManager.instance.Sound_BuyIAP();
                break;
            case "com.renvevan.dessertcookingcakemaker.souschefpack":
                GameConstan.AddCoin(250000);
                GameConstan.AddGem(2500);
                 SoundManager.instance.Sound_BuyIAP();
                break;
            case "btnBuyStarterPack":
                GameConstan.AddCoin(4000);
                GameConstan.AddGem(25);
                // Saved so that other code can tell the starter pack was bought.
                PlayerPrefs.SetInt("is_buy_starter_pack", 1);
                SoundManager.instance.Sound_BuyIAP();
                break;
        }
        // Set after the switch, so any call, even with an unmatched name, marks that something was
        // bought.
        PlayerPrefs.SetInt("buyAnyThing", 1);
    }

    /// <summary>
    /// Public entry point for buying by product ID, skipping the button-name mapping in buyIAPs.
    /// </summary>
    public void BuyProductWithID(string id)
    {
        BuyProductID(id);
    }

    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            // WithID returns null for an ID that InitializePurchasing did not register, which
            // leads to the failure log below.
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product id : '{0}'", product.definition.id));
                // Only starts the purchase; the reward is granted when the store later calls
                // ProcessPurchase, and failures arrive in OnPurchaseFailed.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restore runs only on iPhone and macOS players; other platforms only log.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");


            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

            // The callback only logs the result; any restored transactions are delivered through
            // ProcessPurchase.
            apple.RestoreTransactions((bool result) =>
            {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");

        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

        // Prices are appended in the order the store lists its products, skipping unavailable
        // ones. So label index i shows the price of the i-th available product, not of a fixed
        // product.
        foreach (var product in controller.products.all)
        {
            if (product.availableToPurchase)
            {
                Debug.Log(string.Join(" LOCAL PRICEEEE::::: ", new[]
                    {
                        product.metadata.localizedTitle,
                        product.metadata.localizedDescription,
                        product.metadata.isoCurrencyCode,
                        product.metadata.localizedPrice.ToString(),
                        product.metadata.localizedPriceString,
                        product.transactionID,
                        product.receipt
                    }));

                // Overwritten on each pass, so the last available product decides the currency
                // shown.
                _Currency = product.metadata.isoCurrencyCode;
				localPriceArray.Add(product.metadata.localizedPrice.ToString());

            }
        }

        // Reading list indexes 0 to 5 needs at least six available products; with fewer, the
        // indexing below throws ArgumentOutOfRangeException.
        for (int i = 0; i < 6; i++)
        {
            arrayCurrencyText[i].text = _Currency;
        }


		arrayPriceText[0].text = localPriceArray[0];
		arrayPriceText[1].text = localPriceArray[1];
		arrayPriceText[2].text = localPriceArray[2];
		arrayPriceText[3].text = localPriceArray[3];
		arrayPriceText[4].text = localPriceArray[4];
		arrayPriceText[5].text = localPriceArray[5];
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

	/// <summary>
	/// Matches the purchased ID by exact ordinal comparison and hands it to addCoinGem. Returning
	/// Complete in every branch, including an unknown ID, tells Unity IAP that the transaction is
	/// finished.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.5gems", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.5gems");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.45gems", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.45gems");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.100gems", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.100gems");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.2500coins", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.2500coins");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.4500coins", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.4500coins");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.10000coins", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.10000coins");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.juniorchefpack", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.juniorchefpack");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.masterchefpack", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.masterchefpack");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.souschefpack", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            addCoinGem("com.renvevan.dessertcookingcakemaker.souschefpack");
        }
        else
        if (String.Equals(args.purchasedProduct.definition.id, "com.renvevan.dessertcookingcakemaker.beststarterpack", StringComparison.Ordinal))
        {
            Debug.Log(string.Format("Success Purchase: Product: '{0}'",
                args.purchasedProduct.definition.id));
            // In addCoinGem the starter pack reward is keyed by the button name, so the button
            // name is passed instead of the product ID.
            addCoinGem("btnBuyStarterPack");
        }
        else
        {
            Debug.Log("Error no product !");
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific ID, which can differ from the ID the product was registered
        // under.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }

    /// <summary>
    /// Localized prices in the order OnInitialized appended them; the price labels read the first
    /// six.
    /// </summary>
    private List<string> localPriceArray = new List<string>();
}
