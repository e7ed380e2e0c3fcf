/*
 * Request body holding one email address, which Newtonsoft.Json writes under the key email.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Email
{
    public class EmailValidationRequestDTO : RequestDTO
    {
        public EmailValidationRequestDTO(string email)
        {
            Email = email;
        }

        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
