namespace Wellelor.Pelleria.Client.Core.Email
{
    public static class EmailAddress
    {
        /// <summary>
        /// One @, a non-empty name before it and a dotted domain after it, with no empty label.
        /// </summary>
        public static bool IsValid(string email)
        {
            if (email == null)
                return false;
            string[] parts = email.Split('@');
            if (parts.Length != 2 || parts[0].Length == 0 || !parts[1].Contains("."))
                return false;
            foreach (string label in parts[1].Split('.'))
            {
                if (label.Length == 0)
                    return false;
            }
            return true;
        }
    }
}
