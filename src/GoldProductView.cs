/*
 * A single buy tile in the gold shop: UpdateDisplay stores the product and fills the image, price
 * and gold amount, and a click queues a BuyProduct event that carries that product.
 */
using Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GoldProductView : MonoBehaviour, IPointerClickHandler
{
    public Image GoldImage;
    public Text PriceText;
    public Text GoldText;

    private GameObject _blinEffect;

    private ProductData _curData;

    public void UpdateDisplay(ProductData data)
    {
        _curData = data;
        GoldImage.overrideSprite = Resources.Load<Sprite>(data.ProductImage);
        PriceText.text = data.PriceDes;
        GoldText.text = data.GoldNum.ToString();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks before UpdateDisplay has run carry no product, so they are ignored.
        if (_curData == null)
        {
            return;
        }

        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<ProductData>((uint)GameEvent.BuyProduct, _curData));
    }
}
