/// <summary>
/// A store product: its store id, image, price text and the coins it gives (0 for remove-ads).
/// </summary>
public class ProductData
{
    public string ProductId;
    public string ProductImage;
    public string PriceDes;
    public int GoldNum;

    public ProductData(string productId, string productImage, string priceDes, int goldNum)
    {
        ProductId = productId;
        ProductImage = productImage;
        PriceDes = priceDes;
        GoldNum = goldNum;
    }
}
