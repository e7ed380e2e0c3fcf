/*
 * Hands a prepared message to the device's mail or SMS client; neither call returns anything.
 */
namespace Wellelor.Pelleria.Invite
{
    public interface IInviteManager
    {
        void OpenMailClient(string toAddress, string subject, string body, bool isHtml);

        void OpenSMSClient(string body);
    }
}
