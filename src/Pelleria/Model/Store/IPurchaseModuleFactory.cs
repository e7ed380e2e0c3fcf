/*
 * Builds an IPurchaseModule for one user from a purchase service and an analytics logger.
 */
using Wellelor.Play.Payment.Client;
using Wellelor.Pelleria.Protocol.Api.Purchase;

namespace Wellelor.Pelleria.Model.Store
{
    public interface IPurchaseModuleFactory
    {
        IPurchaseModule CreatePurchaseModule(UserId user, IPelleriaPurchaseService service, IAnalyticsLogger analyticsLogger);
    }
}
