/*
 * Converts Unity IAP products into the program's PurchableProduct. The Unity product type is first
 * mapped to the program's ProductType, and the store metadata then supplies the price, currency
 * code, price text, title and description. A product of any other Unity type is logged at debug
 * level and gives null.
 */
using Wellelor.Play.Log;
using UnityEngine.Purchasing;

namespace Wellelor.Play.Payment.Client.Unity
{
    /// <summary>
    /// Builds PurchableProducts from Unity IAP products and their store metadata.
    /// </summary>
    public static class UnityPurchableProductFactory
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(UnityPurchableProductFactory));

        /// <summary>
        /// Null for a product that is neither consumable nor non-consumable.
        /// </summary>
        public static PurchableProduct CreatePurchableProductFromUnityProduct(UnityEngine.Purchasing.Product product)
        {
            ProductType type;
            switch (product.definition.type)
            {
                case UnityEngine.Purchasing.ProductType.Consumable:
                    type = ProductType.Consumable;
                    break;

                case UnityEngine.Purchasing.ProductType.NonConsumable:
                    type = ProductType.NonConsumable;
                    break;

                // Any Unity type other than the two above, such as Subscription, lands here, so
                // callers must handle the null.
                default:
                    log.Debug("Cannot convert product {0} of type {1}", product.definition.id, product.definition.type);
                    return null;
            }

            // Only the id and the mapped type come from the definition; everything else is read
            // from the metadata.
            return CreatePurchableProductFromMetaData(new Product(product.definition.id, type), product.metadata);
        }

        public static PurchableProduct CreatePurchableProductFromMetaData(Product product, ProductMetadata metadata)
        {
            // localizedPrice is the store's decimal amount and isoCurrencyCode its ISO 4217 code,
            // while localizedPriceString is the store's formatted text, kept beside the number for
            // display.
            var price = new Price(metadata.localizedPrice, new Currency(metadata.isoCurrencyCode));
            var localizedPrice = new LocalizedPrice(price, metadata.localizedPriceString);
            var description = new PurchableProductDescription(metadata.localizedTitle, metadata.localizedDescription);
            return new PurchableProduct(product, localizedPrice, description);
        }
    }
}
