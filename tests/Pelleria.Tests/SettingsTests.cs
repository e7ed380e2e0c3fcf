/*
 * Tests the settings view models for email, password and username against a user signed in on the
 * test server. Each event a view model raises is stored as a short string in `seen`, and the whole
 * sequence is compared. Steps that need the server, such as availability checks and saves, are
 * awaited with RunUntil until the event count grows. Events that arrive without any frame are
 * asserted directly. Server-side results are read from the User objects held in the server state.
 */
using System.Collections.Generic;
using GameServer;
using Wellelor.Pelleria.Unity.Controller;
using Wellelor.Pelleria.ViewModel.Settings;
using Xunit;

namespace Pelleria.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void EditEmailChecksTheAddressSavesItOnTheServerAndResendsTheValidationMail()
        {
            using (TestProgram program = new TestProgram())
            {
                User anna = program.SignIn("ee_anna");
                TestProgram.Server.State.AddUser("ee_bert", "ee_bert@mail.example", "secret");
                PelleriaContext context = program.Context;
                // ServerEmail holds the address the server already has. Entering that address
                // again is expected to be reported as valid without asking the server.
                EditEmailVM vm = new EditEmailVM(context.UserId, context.UserProfile, context.EmailService);
                vm.ServerEmail = context.UserProfile.Email;
                List<string> seen = new List<string>();
                vm.InputValid += () => seen.Add("valid");
                vm.EmailAlreadyTaken += () => seen.Add("taken");
                vm.InputInValid += () => seen.Add("invalid");
                vm.ResetInput += () => seen.Add("reset");
                vm.EmailUpdateFailedEmailInUse += () => seen.Add("in use");
                vm.EmailInvalid += () => seen.Add("invalid on save");
                vm.OnBack += () => seen.Add("back");
                vm.SetResendValidationEmailDisabled += () => seen.Add("resend disabled");

                vm.EmailEntered("ee_anna@new.example");
                // Availability is checked on the server, so frames must run before the "valid"
                // event arrives.
                program.RunUntil(() => seen.Count == 1);
                // Bert's address in upper case is reported as taken, so the availability check
                // ignores case.
                vm.EmailEntered("EE_BERT@mail.example");
                program.RunUntil(() => seen.Count == 2);
                // No dot in the domain part. This is refused at once: the next events follow with
                // no frames in between.
                vm.EmailEntered("ee_anna@new");
                vm.EmailEntered(vm.ServerEmail);
                vm.EmailEntered(vm.ServerEmail);
                // Empty input raises "reset" instead of "invalid".
                vm.EmailEntered("");
                Assert.Equal(new[] { "valid", "taken", "invalid", "valid", "valid", "reset" }, seen);

                // Setting Email directly skips EmailEntered, so the save path has to run its own
                // checks. A taken address gives "in use" and a malformed one gives "invalid on
                // save".
                vm.Email = "ee_bert@mail.example";
                vm.SaveEmailClicked();
                program.RunUntil(() => seen.Count == 7);
                vm.Email = "ee_anna@new";
                vm.SaveEmailClicked();
                program.RunUntil(() => seen.Count == 8);
                Assert.Equal(new[] { "in use", "invalid on save" }, seen.GetRange(6, 2));
                // Neither refused save reached the user on the server.
                Assert.Equal("ee_anna@mail.example", anna.Email);

                vm.Email = "ee_anna@new.example";
                // A successful save raises "back" and updates both the server user and the local
                // profile.
                vm.SaveEmailClicked();
                program.RunUntil(() => seen.Count == 9);
                Assert.Equal("back", seen[8]);
                Assert.Equal("ee_anna@new.example", anna.Email);
                Assert.Equal("ee_anna@new.example", context.UserProfile.Email);

                // Resending disables the resend action. The server records the mail under the new
                // address, so the resend uses the saved email.
                vm.ResendValidationEmailClicked();
                program.RunUntil(() => seen.Count == 10);
                Assert.Equal("resend disabled", seen[9]);
                Assert.Contains("ee_anna@new.example", TestProgram.Server.State.SentValidationEmails);
            }
        }

        [Fact]
        public void EditPasswordFlagsAShortOrMismatchedPasswordAndStoresAValidOne()
        {
            using (TestProgram program = new TestProgram())
            {
                User cleo = program.SignIn("ep_cleo");
                EditPasswordVM vm = new EditPasswordVM(program.Context.UserProfile);
                List<string> seen = new List<string>();
                vm.NewPasswordInValid += () => seen.Add("new");
                vm.RepeatPasswordInValid += () => seen.Add("repeat");
                vm.OnBack += () => seen.Add("back");
                vm.ResetRepeatPasswordInput += () => seen.Add("repeat reset");

                // Expects two "new" events, then two "repeat" events, from this short password and
                // the mismatched pair, each followed by a save. The server password stays "secret"
                // throughout.
                vm.NewPasswordEntered("abc");
                vm.SavePasswordClicked();
                vm.NewPasswordEntered("abcd1");
                vm.RepeatPasswordEntered("abcd2");
                vm.SavePasswordClicked();
                Assert.Equal(new[] { "new", "new", "repeat", "repeat" }, seen);
                Assert.Equal("secret", cleo.Password);

                // The new password now matches the repeat. Saving raises "repeat reset" and "back"
                // at once, but the server copy changes only after frames run.
                vm.NewPasswordEntered("abcd2");
                vm.SavePasswordClicked();
                Assert.Equal(new[] { "repeat reset", "back" }, seen.GetRange(4, 2));
                program.RunUntil(() => cleo.Password == "abcd2");
                Assert.True(program.Context.UserProfile.PasswordIsSet);
            }
        }

        [Fact]
        public void EditUsernameChecksFormatAndAvailabilityAndSavesTheName()
        {
            using (TestProgram program = new TestProgram())
            {
                User dora = program.SignIn("eu_dora");
                TestProgram.Server.State.AddUser("eu_taken", "eu_taken@mail.example", "secret");
                PelleriaContext context = program.Context;
                EditUsernameVM vm = new EditUsernameVM(context.UserProfile, context.UsernameChecker);
                // The view model starts with the signed-in name, so an unchanged name is its
                // starting point.
                vm.ServerUsername = context.UserProfile.Username.Raw;
                vm.Username = vm.ServerUsername;
                List<string> seen = new List<string>();
                vm.InputValid += () => seen.Add("valid");
                vm.InputInValid += () => seen.Add("invalid");
                vm.OnBack += () => seen.Add("back");
                vm.OnEditCanceled += () => seen.Add("canceled");
                string changed = null;
                context.UserProfile.UsernameChanged += name => changed = name;

                // Unknown to the server, so only the format check can refuse it.
                vm.UsernameEntered("eu dora");
                // An existing name in another case is refused, so the availability check ignores
                // case.
                vm.UsernameEntered("EU_TAKEN");
                vm.UsernameEntered("eu_dora2");
                // The same valid name entered twice raises "valid" twice.
                vm.UsernameEntered("eu_dora2");
                Assert.Equal(new[] { "invalid", "invalid", "valid", "valid" }, seen);
                // Back with a valid but unsaved name raises "back" and leaves the server name
                // alone.
                vm.BackClicked();
                Assert.Equal("back", seen[4]);
                Assert.Equal("eu_dora", dora.Username);

                vm.SaveUsernameClicked();
                // UsernameChanged on the profile fires once the save has gone through the server.
                program.RunUntil(() => changed != null);
                Assert.Equal("eu_dora2", dora.Username);
                Assert.Equal("eu_dora2", context.UserProfile.Username.Raw);

                vm.UsernameEntered("eu dora");
                vm.BackClicked();
                // The save itself raised "back". After invalid input, BackClicked raises
                // "canceled" instead of "back".
                Assert.Equal(new[] { "back", "invalid", "canceled" }, seen.GetRange(5, 3));
            }
        }
    }
}
