using Facebook.Unity;
using GooglePlayBilling;
using UnityEngine;

/// <summary>
/// Starts the Facebook SDK and buys store products: a paid remove-ads product turns ads off, a
/// paid gold pack adds its coins.
/// </summary>
public static class SdkLogic
{
    public static void Init()
    {
        FB.Init(OnFBInited);
        FBFriends.Init();
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.BuyProduct, OnBuyProduct);
    }

    private static void OnFBInited()
    {
        Debug.Log("FB inited: " + FB.IsInitialized);
    }

    private static void OnBuyProduct(IEventData obj)
    {
        var product = (obj as ParamEvent<ProductData>).GetParam();
        GooglePlayStore.Purchase(product.ProductId, (productId, paid) =>
        {
            if (!paid)
            {
                Debug.Log("purchase not paid: " + productId);
                return;
            }
            if (productId == GameConfig.NoAdProductData.ProductId)
            {
                GameData.NoAds = true;
                AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.RemoveAds);
            }
            else
            {
                GameData.Coins = GameData.Coins + product.GoldNum;
            }
            GameData.Save();
        });
    }
}
