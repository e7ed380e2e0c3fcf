/*
 * Loads brand settings once, at construction, from the brand parameter file named "params" that
 * the asset manager supplies. The text is deserialized from YAML into ParamDTO, whose fields are
 * all strings. Each value is then converted into a read-only property: integers through GetInt,
 * flags through GetBool, two server addresses through Uri, and the rest copied as strings. A value
 * that fails to convert throws out of the constructor, so no instance is created with partly
 * loaded settings.
 */
using System;
using Wellelor.Pelleria.Asset;
using Wellelor.Pelleria.ViewModel.App;

namespace Wellelor.Pelleria.Parameters
{
    public class BrandParameters : IBrandParameter
    {
        private readonly IAssetManager assetManager;
        private readonly ParamDTO paramDTO;

        public BrandParameters(IAssetManager assetManager)
        {
            this.assetManager = assetManager; 
            string paramStr = assetManager.GetBrandParameterFile("params");
            // If deserialization returns null, the first property read below throws
            // NullReferenceException.
            paramDTO = yaml.YamlDeserializer.Deserialize<ParamDTO>(paramStr);
            GameListBrandLogoWidth = GetInt(paramDTO.GameListBrandLogoWidth);
            GameListBrandLogoHeight = GetInt(paramDTO.GameListBrandLogoHeight);
            GameBrandLogoWidth = GetInt(paramDTO.GameBrandLogoWidth);
            GameBrandLogoHeight = GetInt(paramDTO.GameBrandLogoHeight);
            SplashBrandLogoWidth = GetInt(paramDTO.SplashBrandLogoWidth);
            SplashBrandLogoHeight = GetInt(paramDTO.SplashBrandLogoHeight);
            SplashBrandLogoY = GetInt(paramDTO.SplashBrandLogoY);
            // String settings are copied without checks, so a field the deserializer leaves unset
            // gives a null property.
            ITunesLink = paramDTO.ITunesLink;
            TosLink = paramDTO.TosLink;
            GooglePlayLink = paramDTO.GooglePlayLink;
            WebpageUrl = paramDTO.WebpageUrl;
            ServerUrl = paramDTO.ServerUrl;
            // new Uri needs an absolute address: a null value throws ArgumentNullException and a
            // relative or malformed one throws UriFormatException, and neither is caught here.
            ChatServerUrl = new Uri(paramDTO.ChatServerUrl);
            AnnouncementServerUrl = new Uri(paramDTO.AnnouncementServerUrl);
            // Parsed as a plain integer; nothing here limits it to 0 to 100, so "150" is accepted
            // as 150.
            GameListBackgroundAlphaPercent = GetInt(paramDTO.GameListBackgroundAlphaPercent);
            GoogleGCMSenderId = paramDTO.GoogleGCMSenderId;
            AndroidTrackingId = paramDTO.AndroidTrackingId;
            IOSTrackingId = paramDTO.IOSTrackingId;
            // Flags go through Boolean.Parse, so only "true" or "false" in any letter case, with
            // optional surrounding whitespace, are accepted; "1" or "yes" throws.
            PermissionToContactDialog = GetBool(paramDTO.PermissionToContactDialog);
            PermissionToContactDialogCheckBox = GetBool(paramDTO.PermissionToContactDialogCheckBox);
            AllowAccountWithoutEmail = GetBool(paramDTO.AllowAccountWithoutEmail);
            LocalizedBrandImages = GetBool(paramDTO.LocalizedBrandImages);
            ChatFeatureSwitch = GetBool(paramDTO.ChatFeatureSwitch);
            AnnouncementsFeatureSwitch = GetBool(paramDTO.AnnouncementsFeatureSwitch);
            ArenaFeatureSwitch = GetBool(paramDTO.ArenaFeatureSwitch);
            TopGradientInWelcomeView = GetBool(paramDTO.TopGradientInWelcomeView);
            BottomGradientInWelcomeView = GetBool(paramDTO.BottomGradientInWelcomeView);
            TopGradientInHomeView = GetBool(paramDTO.TopGradientInHomeView);
            BottomGradientInHomeView = GetBool(paramDTO.BottomGradientInHomeView);
            BottomGradientInInviteView = GetBool(paramDTO.BottomGradientInInviteView);
            GameListButtonsAlpha = GetInt(paramDTO.GameListButtonsAlpha);
            UseGradients = GetBool(paramDTO.UseGradients);
        }

        public int GameListBrandLogoWidth { get; private set; }
        public int GameListBrandLogoHeight { get; private set; }
        public int GameBrandLogoWidth { get; private set; }
        public int GameBrandLogoHeight { get; private set; }

        public int SplashBrandLogoWidth { get; private set; }
        public int SplashBrandLogoHeight { get; private set; }
        public int SplashBrandLogoY { get; private set; }
        public string ITunesLink { get; private set; }
        public string TosLink { get; private set; }
        public string GooglePlayLink { get; private set; }
        public string WebpageUrl { get; private set; }
        public string ServerUrl { get; private set; }
        public Uri ChatServerUrl { get; private set; }
        public Uri AnnouncementServerUrl { get; private set; }
        public int GameListBackgroundAlphaPercent { get; private set; }
        public string GoogleGCMSenderId { get; private set; }
        public bool PermissionToContactDialog { get; private set; }
        public bool PermissionToContactDialogCheckBox { get; private set; }
        public string AndroidTrackingId { get; private set; }
        public string IOSTrackingId { get; private set; }
        public bool AllowAccountWithoutEmail { get; private set; }
        public bool LocalizedBrandImages { get; private set; }
        public bool ChatFeatureSwitch { get; private set; }
        public bool AnnouncementsFeatureSwitch { get; private set; }
        public bool ArenaFeatureSwitch { get; private set; }
        public bool TopGradientInWelcomeView { get; private set; }
        public bool BottomGradientInWelcomeView { get; private set; }
        public bool TopGradientInHomeView { get; private set; }
        public bool BottomGradientInHomeView { get; private set; }
        public bool UseGradients { get; private set; }
        public bool BottomGradientInInviteView { get; private set; }

        public int GameListButtonsAlpha { get; private set; }

         /// <summary>
         /// Wraps Int32.Parse: "42" and " -7 " parse, while "4.2", "abc", null or a value beyond
         /// the int range throw. On failure the raw input is logged to the Unity console. The error
         /// is then rethrown as a plain Exception whose message holds only the input, without the
         /// field name or the original exception.
         /// </summary>
         private int GetInt(string input)
        {
            int output = 0;
            try
            {
                output = Int32.Parse(input);
            }
            catch (Exception)
            {
                UnityEngine.Debug.Log("INPUT: " + input);
                throw new Exception(input + " could not be parsed to an int");
            }
            return output;
        }

        /// <summary>
        /// Works like GetInt but writes nothing to the console. A null input gives a message that
        /// starts directly with the fixed text, because null concatenates as an empty string.
        /// </summary>
        private bool GetBool(string input)
        {
            bool output = false;
            try
            {
                output = Boolean.Parse(input);
            }
            catch (Exception)
            {
                throw new Exception(input + " could not be parsed to a bool");
            }
            return output;
        }
    }
    /// <summary>
    /// Holds the deserialized file: every setting, numbers and flags included, is a public string
    /// field, and conversion happens only in BrandParameters. A field that stays null makes GetInt,
    /// GetBool or new Uri throw, or leaves a string property null.
    /// </summary>
    public class ParamDTO
    {
        public string GameListBrandLogoWidth;
        public string GameListBrandLogoHeight;
        public string GameBrandLogoWidth;
        public string GameBrandLogoHeight;
        public string SplashBrandLogoHeight;
        public string SplashBrandLogoWidth;
        public string SplashBrandLogoY;
        public string GooglePlayLink;
        public string ITunesLink;
        public string TosLink;
        public string WebpageUrl;
        public string ServerUrl;
        public string ChatServerUrl;
        public string AnnouncementServerUrl;
        public string GameListBackgroundAlphaPercent;
        public string GoogleGCMSenderId;
        public string PermissionToContactDialog;
        public string PermissionToContactDialogCheckBox;
        public string AndroidTrackingId;
        public string IOSTrackingId;
        public string AllowAccountWithoutEmail;
        public string LocalizedBrandImages;
        public string ChatFeatureSwitch;
        public string AnnouncementsFeatureSwitch;
        public string ArenaFeatureSwitch;
        public string TopGradientInWelcomeView;
        public string BottomGradientInWelcomeView;
        public string TopGradientInHomeView;
        public string BottomGradientInHomeView;
        public string BottomGradientInInviteView;
        public string GameListButtonsAlpha;
        public string UseGradients;

        public ParamDTO()
        {
        }
    }
}
