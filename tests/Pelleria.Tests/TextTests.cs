/*
 * Checks that the texts in the context read back as the shipped files give them. Formatted entries
 * are filled with the product name, a username, the brand webpage link, a score and a version;
 * plain entries are read directly.
 */
using Wellelor.Pelleria.Model.Game;
using Wellelor.Pelleria.Texts.Ui;
using Xunit;

namespace Pelleria.Tests
{
    public class TextTests
    {
        [Fact]
        public void TheContextsTextsFormatAndReadBackAsTheFilesGiveThem()
        {
            using (TestProgram program = new TestProgram())
            {
                PelleriaUiTexts texts = program.Context.Texts;
                string product = texts.Brand.ProductName.Value;
                string link = program.Context.BrandParameters.WebpageUrl;
                Username me = new Username("tx_anna");

                Assert.Equal("Play Pelleria with me", texts.EmailInvitation.Title(product).Value);
                Assert.Equal("Hi! Let's play Pelleria. Get it at https://pelleria.example/ and challenge me, my user name is tx_anna.",
                    texts.EmailInvitation.Body(me, product, link).Value);
                Assert.Equal("Let's play Pelleria! Get it at https://pelleria.example/ and challenge me: tx_anna",
                    texts.SmsInvitation.Body(me, product, link).Value);
                // Arguments 7, 10, 2 and 5 give "7/10 in 2:05", with seconds shown as two digits.
                Assert.Equal("7/10 in 2:05", texts.Game.ScoreSummary(7, 10, 2, 5).Value);
                Assert.Equal("Version 1.4.2", texts.Settings.AppVersion("1.4.2").Value);
                Assert.Equal("Random opponent", texts.FindOpponent.InviteRandom.Value);
                Assert.Equal("Yes", texts.Dialog.Yes.Value);
            }
        }
    }
}
