/*
 * Tests the Login command through its WinForms dialog. oLogInWith queues three Dialogs steps: fill
 * the three text boxes and click login once the form is visible, close the message box that
 * follows, then close the form if it is still open. Each test clears stored credentials first, so
 * results do not depend on earlier runs. Each then checks what is stored afterwards.
 */
using System.Windows.Forms;
using CALVOTRO.Utils;
using Xunit;

namespace CALVOTRO.Tests
{
    [Collection("EVRALIO")]
    public class LoginTests
    {
        private const string EmptyModel = "<model />";

        private static Dialogs oLogInWith(string sKlantNr, string sGebruiker, string sWachtwoord)
        {
            return new Dialogs(d =>
            {
                var oForm = Dialogs.oForm<Forms.Login>();
                if (oForm == null) { return false; }
                Dialogs.oControl<TextBox>(oForm, "oTxtKlantnummer").Text = sKlantNr;
                Dialogs.oControl<TextBox>(oForm, "oTxtGebruikersnaam").Text = sGebruiker;
                Dialogs.oControl<TextBox>(oForm, "oTxtWachtwoord").Text = sWachtwoord;
                // vClick posts the click through BeginInvoke, so the message box it opens does not
                // block the timer tick that runs this step.
                Dialogs.vClick(oForm, "oButLogin");
                return true;
            }, d => d.bCloseMessage(), d => { Dialogs.oForm<Forms.Login>()?.Close(); return true; });
        }

        [Fact]
        public void LogInStoresCredentialsPrefillsNextLoginAndLogOutClears()
        {
            UserCredentials.vClearLoginCredentials();
            var oUiApp = Revit.oOpen(EmptyModel);
            // The ribbon as CreateMenu names it, with its data buttons locked (CreateMenu itself needs WPF).
            var oPulldown = (Autodesk.Revit.UI.PulldownButton)new Autodesk.Revit.UI.UIControlledApplication(oUiApp.Application)
                .CreateRibbonPanel("387C1B8F-295F-4E77-8991-2843E90EC2DB").AddItem(new Autodesk.Revit.UI.PulldownButtonData("TUDropdown", "EVRALIO-BIM"));
            // Both buttons start disabled so that the assertion after login can show that logging
            // in enables them.
            foreach (string sButton in new[] { "DALDANEXButSelectie", "DALDANEXButUpdater" })
            {
                oPulldown.AddPushButton(new Autodesk.Revit.UI.PushButtonData(sButton, sButton, "EVRALIO-BIM.dll", sButton)).Enabled = false;
            }
            using (var oDialogs = oLogInWith(Revit.KlantNr, Revit.Gebruiker, Revit.Wachtwoord))
            {
                Revit.eRun(new Commands.Login(), oUiApp);
                Assert.Equal(new[] { LangResource.sGetText("Login_UBentIngelogd") }, oDialogs.Messages);
            }
            // Every item in the pulldown must now be enabled, including the two that were locked.
            Assert.All(oPulldown.GetItems(), b => Assert.True(b.Enabled));
            Assert.Equal(Revit.KlantNr, UserCredentials.sGetKlantnummer());
            // The registry value must not equal the plain password, so the password is not stored
            // as typed.
            Assert.NotEqual(Revit.Wachtwoord, UserCredentials.sGetRegistryValue("Wachtwoord"));

            string sPrefilled = null;
            using (new Dialogs(d =>
            {
                var oForm = Dialogs.oForm<Forms.Login>();
                if (oForm == null) { return false; }
                sPrefilled = Dialogs.oControl<TextBox>(oForm, "oTxtKlantnummer").Text + "/" + Dialogs.oControl<TextBox>(oForm, "oTxtGebruikersnaam").Text
                    + "/" + Dialogs.oControl<TextBox>(oForm, "oTxtWachtwoord").Text;
                // The prefilled texts are read before Logout is clicked, because logging out
                // clears the stored credentials checked below.
                Dialogs.oControl<Button>(oForm, "oButLogout").PerformClick();
                oForm.Close();
                return true;
            }))
            {
                Revit.eRun(new Commands.Login(), Revit.oOpen(EmptyModel));
            }
            // All three fields, the password included, are prefilled from the first login's saved
            // values.
            Assert.Equal("100200/jansen/Voorbeeld1", sPrefilled);
            Assert.False(UserCredentials.bUserHasStoredCredentials());
        }

        [Theory]
        [InlineData("100200", "jansen", "fout", "Login_FoutieveGegevens")]
        [InlineData("", "jansen", "Voorbeeld1", "Login_GeenKlantNr")]
        public void RefusedLoginShowsItsMessageAndStoresNothing(string sKlantNr, string sGebruiker, string sWachtwoord, string sMessageKey)
        {
            UserCredentials.vClearLoginCredentials();
            using (var oDialogs = oLogInWith(sKlantNr, sGebruiker, sWachtwoord))
            {
                Revit.eRun(new Commands.Login(), Revit.oOpen(EmptyModel));
                Assert.Equal(new[] { LangResource.sGetText(sMessageKey) }, oDialogs.Messages);
            }
            Assert.False(UserCredentials.bUserHasStoredCredentials());
        }
    }
}
