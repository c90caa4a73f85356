/*
 * Checks the credential and web-service helpers directly, without Revit commands: the order of
 * login validation, whether stored credentials are refused, per-line status and error text from
 * the ETIM and stock lookups, and the basket lookup.
 */
using System.Net;
using CALVOTRO.Utils;
using CALVOTRO.WebServices;
using Xunit;

namespace CALVOTRO.Tests
{
    /// <summary>The rules under Login and the lookups: credential checks, statuses, errors, the basket.</summary>
    [Collection("EVRALIO")]
    public class ServiceTests
    {
        /// <summary>
        /// Builds BimProperties from an Application created with version string "2024".
        /// </summary>
        private static BimProperties oProperties() { return new BimProperties(new Autodesk.Revit.ApplicationServices.Application("2024")); }

        /// <summary>
        /// Each call fills in one more field, so the messages show the order in which missing
        /// fields are reported.
        /// </summary>
        [Fact]
        public void CredentialsOkChecksCustomerNumberThenUserNameThenPasswordThenTheService()
        {
            BimProperties oProp = oProperties();
            // A field holding only a space counts as missing.
            Assert.Equal(LangResource.sGetText("Login_GeenKlantNr"), UserCredentials.sCredentialsOk(" ", "", "", oProp));
            Assert.Equal(LangResource.sGetText("Login_GeenGebruikersnaam"), UserCredentials.sCredentialsOk("100200", " ", "", oProp));
            Assert.Equal(LangResource.sGetText("Login_GeenWachtwoord"), UserCredentials.sCredentialsOk("100200", "jansen", " ", oProp));
            Assert.Equal(LangResource.sGetText("Login_FoutieveGegevens"), UserCredentials.sCredentialsOk("100200", "jansen", "fout", oProp));
            // An empty string means the credentials were accepted.
            Assert.Equal("", UserCredentials.sCredentialsOk(Revit.KlantNr, Revit.Gebruiker, Revit.Wachtwoord, oProp));
        }

        /// <summary>
        /// With nothing stored there is nothing to refuse, so the user counts as valid.
        /// </summary>
        [Fact]
        public void UserIsValidUnlessStoredCredentialsAreRefused()
        {
            var oApp = new Autodesk.Revit.ApplicationServices.Application("2024");
            UserCredentials.vClearLoginCredentials();
            Assert.True(UserCredentials.bIsUserValid(oApp));
            UserCredentials.vSaveLoginCredentials(Revit.KlantNr, Revit.Gebruiker, "verlopen");
            Assert.False(UserCredentials.bIsUserValid(oApp));
            Revit.vLogIn();
            Assert.True(UserCredentials.bIsUserValid(oApp));
        }

        /// <summary>
        /// bCallService succeeds for the request as a whole, while each number carries its own
        /// status.
        /// </summary>
        [Fact]
        public void RequestLineAnsweredNotOkGivesItsNote()
        {
            Revit.vLogIn();
            var oEtim = new GetEtimProductService(oProperties());
            oEtim.vAddNr("1000015", GetEtimProductService.REQUEST_ON_TUARTNR);
            oEtim.vAddNr("0009999999", GetEtimProductService.REQUEST_ON_TUARTNR);
            Assert.True(oEtim.bCallService());
            Assert.True(oEtim.bStatusIsOk("1000015", ""));
            Assert.False(oEtim.bStatusIsOk("0009999999", ""));
            // The error text of the failing line is returned.
            Assert.Equal("Item not found", oEtim.sGetLastErrorMessage());

            var oStock = new GetStockAndPriceForItem(oProperties());
            oStock.vAddNr("9999999", 1, GetStockAndPriceForItem.REQUEST_ON_TUARTNR);
            Assert.True(oStock.bCallService());
            Assert.False(oStock.bStatusIsOk("9999999", ""));
            Assert.Equal("Item not found", oStock.sGetLastErrorMessage());
        }

        /// <summary>
        /// A refused login makes bCallService return false, and the two services report it with
        /// different messages.
        /// </summary>
        [Fact]
        public void RefusingServiceGivesTheLocalizedMessage()
        {
            UserCredentials.vSaveLoginCredentials(Revit.KlantNr, Revit.Gebruiker, "verlopen");
            var oEtim = new GetEtimProductService(oProperties());
            oEtim.vAddNr("1000015", GetEtimProductService.REQUEST_ON_TUARTNR);
            Assert.False(oEtim.bCallService());
            Assert.Equal(LangResource.sGetText("Selectie_FoutWebservice"), oEtim.sGetLastErrorMessage());

            var oStock = new GetStockAndPriceForItem(oProperties());
            oStock.vAddNr("1000015", 1, GetStockAndPriceForItem.REQUEST_ON_TUARTNR);
            Assert.False(oStock.bCallService());
            Assert.Equal(LangResource.sGetText("Login_FoutieveGegevens"), oStock.sGetLastErrorMessage());
        }

        /// <summary>
        /// The basket is first filled under the reference mandje42 through the shop of the test
        /// environment.
        /// </summary>
        [Fact]
        public void GetBasketReadsTheBasketFilledInTheShop()
        {
            Revit.vLogIn();
            new WebClient().DownloadString("http://localhost:8780/shop/add?ref=mandje42&artnr=1000022");
            var oBasket = new GetBasket("mandje42", oProperties());
            Assert.True(oBasket.bCallService());
            Assert.Equal("8711111000022", oBasket.sGetGTIN());
            Assert.Equal("1000022", oBasket.sGetTUArtNr());
            Assert.Equal("Ventilatierooster rond 125 mm, wit", oBasket.sGetSupplierDescription());

            // A password with characters that are reserved in a URL.
            UserCredentials.vSaveLoginCredentials("100400", "devries", "Zon&Zee+1");
            // The call must still succeed with those characters in the stored password.
            Assert.True(new GetBasket("mandje42", oProperties()).bCallService());
        }
    }
}
