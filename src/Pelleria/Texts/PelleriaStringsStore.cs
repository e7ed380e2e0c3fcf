/*
 * Public string fields for the store screen with no logic; any field the loaded data does not set
 * stays null.
 */
namespace Wellelor.Pelleria.Texts
{
    /// <summary>
    /// Raw store texts.
    /// </summary>
    public class PelleriaStringsStore
    {
        public string Title;
        public string Coinz;
        public string Buy;
        public string PurchaseFailed;
        public string PurchaseFailedReceiptExhausted;
        public string PremiumUpgrade;
        public string PremiumUpgradeInfo;
        public string GetPremium;
        public string UpgradeText;
    }
}
