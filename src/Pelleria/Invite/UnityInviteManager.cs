using System;
using UnityEngine;

namespace Wellelor.Pelleria.Invite
{
    /// <summary>
    /// Opens the device's mail or SMS client through a mailto: or sms: URL.
    /// </summary>
    public class UnityInviteManager : IInviteManager
    {
        public void OpenMailClient(string toAddress, string subject, string body, bool isHtml)
        {
            Application.OpenURL("mailto:" + toAddress + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body));
        }

        public void OpenSMSClient(string body)
        {
            Application.OpenURL("sms:?body=" + Uri.EscapeDataString(body));
        }
    }
}
