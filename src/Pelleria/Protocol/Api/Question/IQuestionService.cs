/*
 * One call, with no arguments, that returns the supported question languages.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Question
{
    public interface IQuestionService
    {
        IAsyncResponse<SupportedQuestionLanguagesResponseDTO> GetSupportedQuestionLanguages();
    }
}
