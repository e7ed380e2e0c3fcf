/*
 * Holds the language and login identity chosen before login, with one setter method for each of
 * the three values.
 */
using Wellelor.Play.Localization.Language;
using Wellelor.Pelleria.Model.Game;

namespace Wellelor.Pelleria.Client.Model.UserProfile
{
    public interface IPreLoginUserProfileModel
    {
        LanguageCode LanguageCode { get; }

        Username LoginUsername { get; }

        string Email { get; }

        void SetLanguageCode(LanguageCode languageCode);

        void SetLoginUsername(Username username);

        void SetLoginEmail(string email);
    }
}
