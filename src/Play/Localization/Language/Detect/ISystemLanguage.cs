/*
 * Declares system language detection, which returns a LanguageCode value.
 */
namespace Wellelor.Play.Localization.Language.Detect
{
    public interface ISystemLanguage
    {
        LanguageCode Detect();
    }
}
