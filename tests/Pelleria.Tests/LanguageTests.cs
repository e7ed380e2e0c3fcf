/*
 * Sets Unity's reported system language to each of six values and checks that
 * SystemLanguageUnity.Detect maps Dutch, Swedish, Norwegian, Danish and Finnish to their own codes
 * and English to American English. The finally block restores the earlier language so later tests
 * see it unchanged.
 */
using UnityEngine;
using Wellelor.Play.Localization.Language;
using Wellelor.Play.Localization.Language.Detect.Unity;
using Xunit;

namespace Pelleria.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void DetectGivesTheSystemLanguageForTheFiveItKnowsAndElseAmericanEnglish()
        {
            SystemLanguage old = Application.systemLanguage;
            try
            {
                SystemLanguage[] unity = { SystemLanguage.Dutch, SystemLanguage.Swedish, SystemLanguage.Norwegian,
                    SystemLanguage.Danish, SystemLanguage.Finnish, SystemLanguage.English };
                LanguageCode[] expected = { LanguageCode.Dutch, LanguageCode.Swedish, LanguageCode.Norwegian,
                    LanguageCode.Danish, LanguageCode.Finnish, LanguageCode.AmericanEnglish };
                // The two arrays pair up by index.
                for (int i = 0; i < unity.Length; i++)
                {
                    Application.systemLanguage = unity[i];
                    Assert.Equal(expected[i], new SystemLanguageUnity().Detect());
                }
            }
            finally
            {
                Application.systemLanguage = old;
            }
        }
    }
}
