using UnityEngine.Purchasing;

namespace Wellelor.Play.Payment.Client.Unity
{
    public static class UnityPurchableProductFactory
    {
        public static PurchableProduct CreatePurchableProductFromUnityProduct(UnityEngine.Purchasing.Product product)
        {
            return null;
        }

        public static PurchableProduct CreatePurchableProductFromMetaData(Product product, ProductMetadata metadata)
        {
            return null;
        }
    }
}
