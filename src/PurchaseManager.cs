/*
 * Wraps Unity IAP in one object that persists across scenes. Start registers every product from
 * IapDB with the store. OnInitialized keeps the controller and extensions in static fields, and
 * IsInitialized checks those fields. Purchase looks up the store ID, stores the caller's success
 * and failure callbacks, and starts a purchase. The store later answers through ProcessPurchase or
 * OnPurchaseFailed, which clear the busy flag and call back. Only one callback pair is held at a
 * time, so each new Purchase or RestorePurchases call replaces the earlier one.
 */
using UnityEngine;
using UnityEngine.Purchasing;
#pragma warning disable CS0108

public class PurchaseManager : MonoBehaviour, IStoreListener
{
    // error codes
    public const int ERROR_NOT_INITIALIZED = 0;
    public const int ERROR_PRODUCT_NOT_FOUND = 1;
    public const int ERROR_RESTORE_NOT_AVAILABLE = 2;
    public const int ERROR_PRODUCT_UNRECOGNIZED = 3;
    public const int ERROR_PURCHASE_FAILED = 4;
    public const int ERROR_PURCHASE_CANCELLED = 5;

    // singleton reference
    public static PurchaseManager INSTANCE;

    // Unity IAP objects
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    // action callbacks
    public delegate void OnActionSuccess();
    public delegate void OnActionFail(int errorCode, string errorDesc);

    // action callbacks
    private OnActionSuccess onActionSuccess;
    private OnActionFail onActionFail;

    // misc
    private bool bProcessingPurchase = false;

    private void Awake()
    {
        // Make this persistent across scenes.
        if(INSTANCE != null)
        {
            // A second copy loaded with a later scene removes itself, so INSTANCE stays the first
            // one.
            Destroy(gameObject);
            return;
        }

        INSTANCE = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        // Init Unity IAP
        if(m_StoreController == null)
            InitializePurchasing();
    }

    public static PurchaseManager GetInstance()
    {
        return INSTANCE;
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
            return;

        // Each product is registered under its store ID, with the type that IapData reports for
        // its item ID. Initialize answers later through OnInitialized or OnInitializeFailed.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        var database = IapDB.GetInstance();
        var productList = database.GetProductList();
        foreach(var kvp in productList)
        {
            int itemID = kvp.Key;
            string productID = kvp.Value;
            builder.AddProduct(productID, IapData.GetProductType(itemID));
        }

        UnityPurchasing.Initialize(this, builder);
    }

    public bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    // Return price of fully-qualifed product
    public string GetLocalizedPriceString(string productID)
    {
        // Callers must handle null, which is returned until the store has called OnInitialized.
        if (IsInitialized() == false)
            return null;

        return m_StoreController.products.WithID(productID).metadata.localizedPriceString;
    }

    // Iap Wrappers
    public void Purchase(int itemID, OnActionSuccess successCallback, OnActionFail failCallback)
    {
        // Turns the game's item ID into the store product ID through IapDB.
        BuyProductID(IapDB.GetInstance().GetProductID(itemID), successCallback, failCallback);
    }

    void BuyProductID(string productID, OnActionSuccess successCallback, OnActionFail failCallback)
    {
        // if we're in the middle of processing another purchase, don't allow any extra purchases
        if (bProcessingPurchase == true)
            return;
        
        // store the action callbacks
        onActionSuccess = successCallback;
        // The callbacks are stored before the checks, so the early failures below also go to the
        // new pair.
        onActionFail = failCallback;

        // if store is not ready, response with failure immediately
        if (IsInitialized() == false)
        {
            if(onActionFail != null)
                onActionFail(ERROR_NOT_INITIALIZED, "Please check your network if you have internet access.");
            return;
        }

        Product product = m_StoreController.products.WithID(productID);
        if (product == null || !product.availableToPurchase)
        {
            if(onActionFail != null)
                onActionFail(ERROR_PRODUCT_NOT_FOUND, "This product was not found. Please contact Support.");
            return;
        }

        // Set only after every check passes, so an early failure leaves the flag clear.
        bProcessingPurchase = true;
        m_StoreController.InitiatePurchase(product);
    }

    public void RestorePurchases(OnActionFail failCallback)
    {
        // Replaces any stored failure callback, including one waiting on a pending purchase.
        onActionFail = failCallback;

        if (!IsInitialized())
        {
            if (onActionFail != null)
                onActionFail(ERROR_NOT_INITIALIZED, "Please check your network if you have internet access.");
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Restore runs only on iOS and macOS players. The result is ignored, and restored
            // products arrive through ProcessPurchase, which uses whatever callbacks are stored
            // then.
            apple.RestoreTransactions((result) => { });
        }
        else
        {
            if (onActionFail != null)
                onActionFail(ERROR_RESTORE_NOT_AVAILABLE, "Restore purchases are not available.");
        }
    }

    // IStoreListener callbacks
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Set only here; until this runs, IsInitialized is false and purchases fail with
        // ERROR_NOT_INITIALIZED.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    /// <summary>
    /// The failure is ignored, so IsInitialized stays false and later calls fail with
    /// ERROR_NOT_INITIALIZED.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Cleared first, so every exit path below frees the flag.
        bProcessingPurchase = false;

        int itemID = IapDB.GetInstance().GetItemID(args.purchasedProduct.definition.id);
        // A negative item ID means IapDB does not know the purchased product ID.
        if (itemID < 0)
        {
            // Purchased item is not recognized.
            if(onActionFail != null)
                onActionFail(ERROR_PRODUCT_UNRECOGNIZED, "The item you are buying no longer exists.");
            // Complete is returned even for unknown items, so the store treats the transaction as
            // finished and does not deliver it again.
            return PurchaseProcessingResult.Complete;
        }

        // The item is granted before the success callback runs.
        IapData.Process(itemID);

        if(onActionSuccess != null)
            onActionSuccess();

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        bProcessingPurchase = false;

        // Cancelling gets its own code, so callers can tell it apart from real failures.
        if(failureReason == PurchaseFailureReason.UserCancelled)
        {
            if (onActionFail != null)
                onActionFail(ERROR_PURCHASE_CANCELLED, "Canceled the purchase.");
        }
        else
        {
            if (onActionFail != null)
                onActionFail(ERROR_PURCHASE_FAILED, "Error: " + failureReason + ". Please contact Support.");
        }
    }
}
