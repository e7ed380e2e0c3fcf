/*
 * Maps the device language that Unity reports to the program's LanguageCode. Only Dutch, Swedish,
 * Norwegian, Danish and Finnish get their own codes; every other language, English and Unknown
 * included, falls back to AmericanEnglish.
 */
using UnityEngine;

namespace Wellelor.Play.Localization.Language.Detect.Unity {

    public class SystemLanguageUnity : ISystemLanguage {
        public SystemLanguageUnity() { }

        public LanguageCode Detect() {
            return TranslateFromUnity(Application.systemLanguage);
        }

        private LanguageCode TranslateFromUnity(SystemLanguage unityLanguage) {
            switch (unityLanguage) {
                case SystemLanguage.Dutch:
                    return LanguageCode.Dutch;
                case SystemLanguage.Swedish:
                    return LanguageCode.Swedish;
                case SystemLanguage.Norwegian:
                    return LanguageCode.Norwegian;
                case SystemLanguage.Danish:
                    return LanguageCode.Danish;
                case SystemLanguage.Finnish:
                    return LanguageCode.Finnish;
                default:
                    return LanguageCode.AmericanEnglish;
            }
        }
    }
}
