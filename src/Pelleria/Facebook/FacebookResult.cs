namespace Wellelor.Pelleria.Facebook
{
    /// <summary>
    /// The answer of a Facebook call; Code 0 means it worked.
    /// </summary>
    public class FacebookResult
    {
        private readonly string accessToken;

        public FacebookResult(int code, string accessToken)
        {
            Code = code;
            this.accessToken = accessToken;
        }

        public int Code { get; private set; }

        public string GetAccessToken()
        {
            return accessToken;
        }
    }
}
