/*
 * Lists the languages the program can name, one enum value each.
 */
namespace Wellelor.Play.Localization.Language {
    public enum LanguageCode {
        AmericanEnglish,
        Dutch,
        Swedish,
        Norwegian,
        Danish,
        Finnish,
    }
}
