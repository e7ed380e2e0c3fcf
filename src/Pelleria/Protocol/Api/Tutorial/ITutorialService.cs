/*
 * Fetches tutorial data for the language string passed as lang.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Tutorial
{
    public interface ITutorialService
    {
        IAsyncResponse<GetTutorialDataResponseDTO> GetTutorialData(string lang);
    }
}
