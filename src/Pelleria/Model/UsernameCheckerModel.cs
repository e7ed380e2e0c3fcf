using Wellelor.Pelleria.Protocol.Api.Username;
using Wellelor.Pelleria.Protocol.Shared;
using Wellelor.Play.Log;

namespace Wellelor.Pelleria.Model
{
    /// <summary>
    /// Looks the name up on the server and waits for the answer, so the username service must
    /// deliver its responses directly, not through the frame's queue.
    /// </summary>
    public class UsernameCheckerModel : IUsernameCheckerModel
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(UsernameCheckerModel));

        private readonly IUsernameService usernameService;

        public UsernameCheckerModel(IUsernameService usernameService)
        {
            this.usernameService = usernameService;
        }

        /// <summary>
        /// A name the server knows is taken; an unknown one (NotFound) is available.
        /// </summary>
        public bool IsUsernameAvailable(string username)
        {
            try
            {
                usernameService.GetUsername(username).Await();
                log.Debug("Username {0} is taken", username);
                return false;
            }
            catch (NotFoundException)
            {
                log.Debug("Username {0} is available", username);
                return true;
            }
        }
    }
}
