/*
 * Looks a username up with a GET on the shared IAsyncService.
 */
using System;
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Username
{
    public class UsernameService : IUsernameService
    {
        private IAsyncService service;

        public UsernameService(IAsyncService service)
        {
            this.service = service;
        }

        /// <summary>
        /// An unknown username fails with NotFoundException.
        /// </summary>
        public IAsyncResponse<GetUsernameResponseDTO> GetUsername(string username)
        {
            // The name is escaped into one path segment, so a b becomes /username/a%20b; a null
            // name throws ArgumentNullException before any request.
            return this.service.Get<GetUsernameResponseDTO>("/username/" + Uri.EscapeDataString(username));
        }
    }
}
