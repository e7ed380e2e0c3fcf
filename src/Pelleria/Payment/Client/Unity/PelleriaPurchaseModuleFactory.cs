using Wellelor.Pelleria.Asset;
using Wellelor.Play.Payment.Client;
using Wellelor.Pelleria.Model.Store;
using Wellelor.Play.Log;
using Wellelor.Play.Net;
using Wellelor.Play.Payment.Client.Unity;
using Wellelor.Pelleria.Protocol.Api.Purchase;
using Wellelor.Pelleria.Protocol.Shared;
using Wellelor.Pelleria.Model;

namespace Wellelor.Pelleria.Payment.Client.Unity
{
    public class PelleriaPurchaseModuleFactory : IPurchaseModuleFactory
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(PelleriaPurchaseModuleFactory));

        public PelleriaPurchaseModuleFactory()
        {
        }

        /// <summary>
        /// Each call wires a new PelleriaReceiptRecorder for this userId into a new
        /// UnityPurchaseModule, so every receipt that module records is sent for that user.
        /// </summary>
        public IPurchaseModule CreatePurchaseModule(UserId userId, IPelleriaPurchaseService purchaseService, IAnalyticsLogger analyticsLogger)
        {
            var pelleriaReceiptRecorder = new PelleriaReceiptRecorder(userId, purchaseService, analyticsLogger);
            return new UnityPurchaseModule(pelleriaReceiptRecorder);
        }
    }
}
