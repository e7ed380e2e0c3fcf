/*
 * Exposes one admin service instance through a single read-only property.
 */
namespace Wellelor.Admin.Protocol.Client
{
    public interface IAdminServices
    {
        IAdminService AdminService { get; }
    }
}
