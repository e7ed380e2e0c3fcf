namespace Wellelor.Pelleria.Model.Game
{
    public class Username
    {
        public Username(string raw)
        {
            Raw = raw;
        }

        public string Raw { get; private set; }

        /// <summary>
        /// A valid name is 3 to 20 characters, each a letter, a digit or an underscore.
        /// </summary>
        public static bool IsValid(string username)
        {
            if (username == null || username.Length < 3 || username.Length > 20)
                return false;
            foreach (char c in username)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return false;
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("[Username: Raw={0}]", Raw);
        }
    }
}
