/*
 * Stores, reads and checks a customer number, user name and password for the current Windows user.
 * Each value is encrypted with its own key constant and written under HKEY_CURRENT_USER at a path
 * built from two application settings. The getters read each value back and decrypt it, returning
 * an empty string when nothing is stored. bIsUserValid loads the stored set and passes it to
 * sCredentialsOk, which rejects blank fields before asking GetEtimProductService to validate them.
 */
using System;
using CALVOTRO.WebServices;

namespace CALVOTRO.Utils
{
    class UserCredentials
    {
        /// <summary>
        /// Each field has its own key, so a value must be decrypted with the same constant it was
        /// encrypted with in vSaveLoginCredentials.
        /// </summary>
        private const string sKlantnummerKey = "<KLANTNUMMER_ENCRYPTION_KEY>";
        private const string sGebruikersnaamKey = "<GEBRUIKERSNAAM_ENCRYPTION_KEY>";
        private const string sWachtwoordKey = "<WACHTWOORD_ENCRYPTION_KEY>";

        public static bool bUserHasStoredCredentials()
        {
            string sKlantnummer = sGetKlantnummer();
            string sUsername = sGetGebruikersnaam();
            string sWachtwoord = sGetWachtwoord();

            // If any one of the three values is blank, the user counts as having no stored
            // credentials.
            if (string.IsNullOrEmpty(sKlantnummer) || string.IsNullOrEmpty(sUsername) || string.IsNullOrEmpty(sWachtwoord))
            {
                return false;
            }

            return true;
        }

        public static bool bIsUserValid(Autodesk.Revit.ApplicationServices.Application oApp)
        {
            // With nothing stored, the method still returns true; only a stored set that
            // sCredentialsOk rejects gives false.
            if (bUserHasStoredCredentials())
            {
                string sKlantnummer = sGetKlantnummer();
                string sUsername = sGetGebruikersnaam();
                string sPassword = sGetWachtwoord();

                BimProperties oBProp = new BimProperties(oApp);

                string sError = sCredentialsOk(sKlantnummer, sUsername, sPassword, oBProp);
                if (!string.IsNullOrEmpty(sError))
                {
                    // User is not valid anymore
                    return false;
                }
            }
    
            return true;
        }

        /// <summary>
        /// Returns an empty string on success, otherwise a localized message. Checks run in order
        /// customer number, user name, password, so a blank customer number and a blank password
        /// report only the customer number.
        /// </summary>
        public static string sCredentialsOk(string sKlantNr, string sGebrNaam, string sWachtwoord, BimProperties oBProp)
        {
            if (sKlantNr.Trim() == string.Empty)
            {
                return LangResource.sGetText("Login_GeenKlantNr");
            }

            if (sGebrNaam.Trim() == string.Empty)
            {
                return LangResource.sGetText("Login_GeenGebruikersnaam");
            }

            if (sWachtwoord.Trim() == string.Empty)
            {
                return LangResource.sGetText("Login_GeenWachtwoord");
            }

            // Reached only when all three fields are non-blank after trimming; on failure the
            // service's last error message is returned unchanged.
            var oSvc = new GetEtimProductService(oBProp);
            if (!oSvc.bValidateCredentials(sKlantNr, sGebrNaam, sWachtwoord))
            {
                return oSvc.sGetLastErrorMessage();
            }

            return string.Empty;
        }

        public static void vClearLoginCredentials()
        {
            // Overwrites the three values through the normal save path instead of deleting them,
            // so each field is encrypted from an empty string.
            vSaveLoginCredentials(string.Empty, string.Empty, string.Empty);
        }

        public static void vSaveLoginCredentials(string sKlantNr, string sGebrNaam, string sWachtwoord)
        {
            // This path must match the one in sGetRegistryValue, or the getters will not find the
            // saved values.
            string sPath = string.Format("SOFTWARE\\{0}\\{1}", Properties.Settings.Default.sInternalCompany, Properties.Settings.Default.sInternalName);

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sPath, true);
            if (key == null)
            {
                // The key is created on the first save when it does not exist yet.
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sPath);
            }

            key.SetValue("Klantnummer", Encryption.sEncrypt(sKlantNr, sKlantnummerKey));
            key.SetValue("Gebruikersnaam", Encryption.sEncrypt(sGebrNaam, sGebruikersnaamKey));
            key.SetValue("Wachtwoord", Encryption.sEncrypt(sWachtwoord, sWachtwoordKey));
            key.Close();
        }

        public static string sGetKlantnummer()
        {
            // Get klantnummer from registry
            string sKlantnummer = sGetRegistryValue("Klantnummer");
            // An empty registry value skips decryption and yields "", which
            // bUserHasStoredCredentials treats as not stored.
            if (sKlantnummer.Length > 0)
            {
                // decrypt from registry
                return Encryption.sDecrypt(sKlantnummer, sKlantnummerKey);
            }
            return "";
        }

        public static string sGetGebruikersnaam()
        {
            // Get gebruikersnaam from registry
            string sGebruikersnaam = sGetRegistryValue("Gebruikersnaam");
            if (sGebruikersnaam.Length > 0)
            {
                // decrypt from registry
                return Encryption.sDecrypt(sGebruikersnaam, sGebruikersnaamKey);
            }
            return "";
        }

        public static string sGetWachtwoord()
        {
            // Get wachtwoord from registry
            string sWachtwoord = sGetRegistryValue("Wachtwoord");
            if (sWachtwoord.Length > 0)
            {
                // decrypt from registry
                return Encryption.sDecrypt(sWachtwoord, sWachtwoordKey);
            }
            return "";
        }

        public static string sGetRegistryValue(string sKey)
        {
            string sReturn = string.Empty;
            string sPath = string.Format("SOFTWARE\\{0}\\{1}", Properties.Settings.Default.sInternalCompany, Properties.Settings.Default.sInternalName);
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sPath, true);

            if (key != null)
            {
                // A missing value, or one not stored as a string, becomes an empty string; a
                // missing key also gives empty, so callers never receive null.
                sReturn = (key.GetValue(sKey) as string) ?? string.Empty;
                key.Close();
            }

            return sReturn;
        }
    }
}
