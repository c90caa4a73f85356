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
                Dialogs.vClick(oForm, "oButLogin");
                return true;
            }, d => d.bCloseMessage(), d => { Dialogs.oForm<Forms.Login>()?.Close(); return true; });
        }

        [Fact]
        public void J2_LogInStoresCredentialsPrefillsNextLoginAndLogOutClears()
        {
            UserCredentials.vClearLoginCredentials();
            using (var oDialogs = oLogInWith(Revit.KlantNr, Revit.Gebruiker, Revit.Wachtwoord))
            {
                Commands.Login oCommand = new Commands.Login();
                Revit.eRun(oCommand, Revit.oOpen(EmptyModel));
                Assert.Equal(new[] { LangResource.sGetText("Login_UBentIngelogd") }, oDialogs.Messages);
            }
            Assert.Equal(Revit.KlantNr, UserCredentials.sGetKlantnummer());
            Assert.NotEqual(Revit.Wachtwoord, UserCredentials.sGetRegistryValue("Wachtwoord"));

            string sPrefilled = null;
            using (new Dialogs(d =>
            {
                var oForm = Dialogs.oForm<Forms.Login>();
                if (oForm == null) { return false; }
                sPrefilled = Dialogs.oControl<TextBox>(oForm, "oTxtKlantnummer").Text + "/" + Dialogs.oControl<TextBox>(oForm, "oTxtGebruikersnaam").Text
                    + "/" + Dialogs.oControl<TextBox>(oForm, "oTxtWachtwoord").Text;
                Dialogs.oControl<Button>(oForm, "oButLogout").PerformClick();
                oForm.Close();
                return true;
            }))
            {
                Revit.eRun(new Commands.Login(), Revit.oOpen(EmptyModel));
            }
            Assert.Equal("100200/jansen/Voorbeeld1", sPrefilled);
            Assert.False(UserCredentials.bUserHasStoredCredentials());
        }

        [Theory]
        [InlineData("100200", "jansen", "fout", "Login_FoutieveGegevens")]
        [InlineData("", "jansen", "Voorbeeld1", "Login_GeenKlantNr")]
        public void J2_RefusedLoginShowsItsMessageAndStoresNothing(string sKlantNr, string sGebruiker, string sWachtwoord, string sMessageKey)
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
