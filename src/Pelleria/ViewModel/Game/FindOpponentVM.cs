/*
 * A view model for the opponent-search screen that passes user actions to a FindOpponentModel and
 * turns the model's events into its own UI events, mapping error notifications to localized texts.
 * The constructor subscribes to the model and the user profile, and Dispose removes the same
 * handlers, so each instance should be disposed to stop receiving callbacks. A Facebook invite can
 * span a login: ClickInviteViaFacebook logs in first, the login callback sets a pending flag, and
 * the profile's connection-changed event then opens the invite dialog. Clicking an opponent stores
 * it for a later ClickChallenge.
 */
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Client.Model.UserProfile;
using Wellelor.Pelleria.Facebook;
using Wellelor.Pelleria.Model.Game;
using Wellelor.Pelleria.Texts.Ui;
using Wellelor.Pelleria.ViewModel;
using Wellelor.Pelleria.ViewModel.App;
using Wellelor.Play.Localization.Text;

namespace Wellelor.Pelleria.ViewModel.Game
{
    public class FindOpponentVM : IVM, IDisposable
    {
        /// <summary>
        /// Set by ClickedOpponent and cleared by ClickCancelSelection; ClickChallenge requires it
        /// to be non-null.
        /// </summary>
        private FoundOpponentModel selectedOpponent;
        private FindOpponentModel model;
        private PelleriaUiTexts texts;
        private IUserProfileModel myUserProfile;
        private IBrandParameter brandParameters;
        private IFacebookManager facebookManager;
        private bool findChatPerson = false;
        /// <summary>
        /// Set true only after a successful login started by ClickInviteViaFacebook;
        /// ConnectFacebook and ClickInviteViaFacebook reset it, and the profile's
        /// connection-changed handler reads it.
        /// </summary>
        private bool pendingFacebookInvite = false;

        public FindOpponentVM(FindOpponentModel model, PelleriaUiTexts texts, IUserProfileModel myUserProfile, IBrandParameter brandParameters,
            IFacebookManager facebookManager, bool findChatPerson) {
            this.findChatPerson = findChatPerson;
            this.texts = texts;
            this.myUserProfile = myUserProfile;
            this.model = model;
            this.brandParameters = brandParameters;
            this.facebookManager = facebookManager;
            // Wiring runs after every field is assigned, because the handlers read texts, the
            // profile and facebookManager.
            WireModel();
        }
        /// <summary>
        /// Apart from OnOpponentSelected, these events are invoked without a null check, so a view
        /// must subscribe before the model can raise the matching event.
        /// </summary>
        public event Action<List<FoundOpponentModel>> SearchResultUpdated;
        public event Action<FoundOpponentModel> OnOpponentSelected;
        public event Action OnBack;
        public event Action<LocalizedString> AlreadyWaitingForGameError;
        public event Action<LocalizedString> MaxGamesReachedForOpponent;
        public event Action<LocalizedString> MaxGamesReachedForYou;

        public bool FindChatPerson {
            get { return findChatPerson; }
        }

        public TransitionType TransitionType {
            get { return TransitionType.APPEAR_WITH_FADE; }
        }

        public void Dispose() {
            UnWireModel();
        }

        /// <summary>
        /// Refreshes by resubmitting an empty search text to the model rather than touching any
        /// view directly.
        /// </summary>
        public void RefreshAllViews() {
            model.EnterSearchText(string.Empty);
        }

        void WireModel() {
            model.SearchResultUpdated += Model_SearchResultUpdated;
            model.ChallengeResolved += Model_ChallengeResolved;
            model.SearchFinished += Model_SearchFinished;
            model.AlreadyWaitingForGameError += Model_AlreadyWaitingForGameError;
            model.AlreadyWaitingForRandomGameError += Model_AlreadyWaitingForRandomGameError;
            model.MaxGamesReachedForOpponent += Model_MaxGamesReachedForOpponent;
            model.MaxGamesReachedForYou += Model_MaxGamesReachedForYou;
            myUserProfile.FacebookConnectedChanged += UserProfile_FacebookConnectedChanged;
        }

        /// <summary>
        /// An invite opens only when the flag is true and Facebook was not connected before; for
        /// example, flag true with a previous value of false opens the dialog. In every case the
        /// search is then reset with empty text.
        /// </summary>
        void UserProfile_FacebookConnectedChanged(bool facebookPreviouslyConnected) {
            // Only trigger invite dialogs if we did not previously have facebook connected
            if (this.pendingFacebookInvite && !facebookPreviouslyConnected) {
                string message = texts.FindOpponent.InviteByFacebook.Value;
                facebookManager.InviteFriends(message, message);
            }
            model.EnterSearchText(string.Empty);
        }

        /// <summary>
        /// Must remove exactly the handlers added in WireModel.
        /// </summary>
        void UnWireModel() {
            model.SearchResultUpdated -= Model_SearchResultUpdated;
            model.ChallengeResolved -= Model_ChallengeResolved;
            model.SearchFinished -= Model_SearchFinished;
            model.AlreadyWaitingForGameError -= Model_AlreadyWaitingForGameError;
            model.AlreadyWaitingForRandomGameError -= Model_AlreadyWaitingForRandomGameError;
            model.MaxGamesReachedForOpponent -= Model_MaxGamesReachedForOpponent;
            model.MaxGamesReachedForYou -= Model_MaxGamesReachedForYou;
            myUserProfile.FacebookConnectedChanged -= UserProfile_FacebookConnectedChanged;
        }

        /// <summary>
        /// Clearing the flag means a plain connect never opens the invite dialog; Login is called
        /// only from Init's callback.
        /// </summary>
        public void ConnectFacebook() {
            this.pendingFacebookInvite = false;
            facebookManager.Init(() => {
                facebookManager.Login(true, false, OnFacebookLoggedIn);
            });
        }

        public void OnFacebookLoggedIn(FacebookResult result) {
            // Code 0 counts as success; any other code is ignored and the profile stays unchanged.
            if (result.Code == 0) {
                string fbToken = result.GetAccessToken();
                myUserProfile.ConnectFacebook(fbToken);
            }
        }

        /// <summary>
        /// The random-game error is reported through the general already-waiting event.
        /// </summary>
        void Model_AlreadyWaitingForRandomGameError() {
            AlreadyWaitingForGameError(texts.GameList.AlreadyWaitingForGame);
        }

        void Model_MaxGamesReachedForYou() {
            MaxGamesReachedForYou(texts.GameList.YouReachedMaxGames);
        }

        void Model_MaxGamesReachedForOpponent() {
            MaxGamesReachedForOpponent(texts.GameList.OpponentReachedMaxGames);
        }

        /// <summary>
        /// The plain already-waiting error is swallowed and raises nothing.
        /// </summary>
        void Model_AlreadyWaitingForGameError() {
            // Ignore
            // It's ok if we are waiting for a game
        }

        /// <summary>
        /// Both a finished search and a resolved challenge close the screen through OnBack.
        /// </summary>
        void Model_SearchFinished() {
            OnBack();
        }

        void Model_ChallengeResolved() {
            OnBack();
        }

        public void HardwareBackPressed() {
            OnBack();
        }

        private void Model_SearchResultUpdated(List<FoundOpponentModel> searchResult) {
            SearchResultUpdated(searchResult);
        }

        public void EnterText(string text) {
            model.EnterSearchText(text);
        }

        public void ClickCancelSearch() {
            model.CancelSearch();
        }

        public void ClickCancelSelection() {
            this.selectedOpponent = null;
        }

        /// <summary>
        /// Throws ApplicationException if no opponent was clicked or the selection was cancelled.
        /// </summary>
        public void ClickChallenge() {
            if (selectedOpponent == null) {
                throw new ApplicationException("No opponent has been selected");
            }

            model.Challenge(selectedOpponent.UserId, null);
        }

        public bool IsFacebookConnected() {
            return myUserProfile.IsFacebookConnected;
        }

        /// <summary>
        /// When already connected the invite opens at once; otherwise a login starts, and the
        /// invite waits for its callback to set the flag.
        /// </summary>
        public void ClickInviteViaFacebook() {
            pendingFacebookInvite = false;
            if (myUserProfile.IsFacebookConnected) {
                string message = texts.FindOpponent.InviteByFacebook.Value;
                facebookManager.InviteFriends(message, message);
            }
            else {
                facebookManager.Init(() => {
                    facebookManager.Login(true, false, OnFacebookLoggedInWithPendingInviteViaFacebook);
                });
            }
        }

        public void OnFacebookLoggedInWithPendingInviteViaFacebook(FacebookResult result) {
            if (result.Code == 0) {
                // The flag is set before ConnectFacebook so it is already true if the profile
                // raises its connection-changed event during that call.
                this.pendingFacebookInvite = true;
                string fbToken = result.GetAccessToken();
                myUserProfile.ConnectFacebook(fbToken);
            }
        }

        public void ClickInviteByEmail() {
            // The product name fills both subject and body, and the body also carries the username
            // and the brand's webpage URL.
            LocalizedString subject = texts.EmailInvitation.Title(texts.Brand.ProductName.Value);
            LocalizedString content = texts.EmailInvitation.Body(myUserProfile.Username, texts.Brand.ProductName.Value, brandParameters.WebpageUrl);
            model.InviteByEmail(subject.Value, content.Value);
        }

        public void ClickInviteBySMS() {
            LocalizedString content = texts.SmsInvitation.Body(myUserProfile.Username, texts.Brand.ProductName.Value, brandParameters.WebpageUrl);
            model.InviteBySMS(content.Value);
        }

        /// <summary>
        /// Chooses a prefix by the presence of an at sign: "a@b" gives "email:", "bob" gives
        /// "username:".
        /// </summary>
        string Predicate(string text) {
            if (text.Contains("@")) {
                return "email:";
            }
            return "username:";
        }

        internal void ClickedOpponent(FoundOpponentModel opponent) {
            this.selectedOpponent = opponent;
            // Unlike the other events, this one is checked for subscribers before being raised.
            if (OnOpponentSelected != null) OnOpponentSelected(selectedOpponent);
        }


        /// <summary>
        /// This screen has no floating view model: the property returns null and HasFloatingVM
        /// returns false.
        /// </summary>
        public IDisposable FloatingVM {
            get { return null; }
        }

        public bool HasFloatingVM() {
            return false;
        }
    }
}
