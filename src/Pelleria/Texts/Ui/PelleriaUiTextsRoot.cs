/*
 * Wraps two loaded text tables at construction: thirteen sections come from the main table and
 * Brand comes from the brand table. The properties have private setters, and only the constructor
 * sets them. Every reader of a PelleriaUiTexts therefore sees the same wrapper objects for its
 * whole life.
 */
namespace Wellelor.Pelleria.Texts.Ui
{
    /// <summary>
    /// All UI text wrappers, each built once from its table of the given strings. The brand texts
    /// come from their own table.
    /// </summary>
    public class PelleriaUiTexts
    {
        public PelleriaUiTexts(PelleriaStrings strings, PelleriaStringsBrand brandStrings)
        {
            // strings is read first here, so a null strings table throws NullReferenceException
            // before any wrapper exists.
            Game = new PelleriaUiTextsGame(strings.Game);
            GameList = new PelleriaUiTextsGameList(strings.GameList);
            Dialog = new PelleriaUiTextsDialog(strings.Dialog);
            FindOpponent = new PelleriaUiTextsFindOpponent(strings.FindOpponent);
            Settings = new PelleriaUiTextsSettings(strings.Settings);
            Messages = new PelleriaUiTextsMessages(strings.Messages);
            Invitation = new PelleriaUiTextsInvitation(strings.Invitation);
            EmailInvitation = new PelleriaUiTextsEmailInvitation(strings.EmailInvitation);
            SmsInvitation = new PelleriaUiTextsSmsInvitation(strings.SmsInvitation);
            Store = new PelleriaUiTextsStore(strings.Store);
            Tutorial = new PelleriaUiTextsTutorial(strings.Tutorial);
            Arena = new PelleriaUiTextsArena(strings.Arena);
            Chat = new PelleriaUiTextsChat(strings.Chat);
            // Brand is the only wrapper that takes the second argument, and it takes the whole
            // table rather than one section of it.
            Brand = new PelleriaUiTextsBrand(brandStrings);
        }

        /// <summary>
        /// These have private setters and are written only by the constructor, so they never change
        /// afterwards.
        /// </summary>
        public PelleriaUiTextsGame Game { get; private set; }
        public PelleriaUiTextsGameList GameList { get; private set; }
        public PelleriaUiTextsDialog Dialog { get; private set; }
        public PelleriaUiTextsFindOpponent FindOpponent { get; private set; }
        public PelleriaUiTextsSettings Settings { get; private set; }
        public PelleriaUiTextsMessages Messages { get; private set; }
        public PelleriaUiTextsInvitation Invitation { get; private set; }
        public PelleriaUiTextsEmailInvitation EmailInvitation { get; private set; }
        public PelleriaUiTextsSmsInvitation SmsInvitation { get; private set; }
        public PelleriaUiTextsStore Store { get; private set; }
        public PelleriaUiTextsTutorial Tutorial { get; private set; }
        public PelleriaUiTextsArena Arena { get; private set; }
        public PelleriaUiTextsChat Chat { get; private set; }
        public PelleriaUiTextsBrand Brand { get; private set; }
    }
}
