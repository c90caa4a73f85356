/*
 * Exercises the Revit-side rules directly instead of through the commands. It covers
 * RevitController filling parameters from the ETIM product service's reply, RevitInstanceParameter
 * creating and setting a parameter by its data type, and TUArtikelInformatie sorting parameters
 * into groups by name. oOpenExample loads the example model and switches on the add-in's shared
 * parameter file before a test touches it. oParameter looks a parameter up by element id and name
 * for the assertions.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CALVOTRO.Models;
using CALVOTRO.Revit;
using CALVOTRO.Utils;
using CALVOTRO.WebServices;
using Xunit;

namespace CALVOTRO.Tests
{
    /// <summary>The rules under Selectie and Updater: filling parameters, creating them, routing stored data.</summary>
    [Collection("EVRALIO")]
    public class RevitTests
    {
        /// <summary>The example model with the add-in's shared parameter file switched on, as Selectie does.</summary>
        private static UIApplication oOpenExample()
        {
            UIApplication oUiApp = Revit.oOpen(Revit.ExampleModel);
            new RevitSharedParameterFile(oUiApp).vSetTU();
            return oUiApp;
        }

        private static Parameter oParameter(UIApplication oUiApp, int iId, string sName)
        {
            return oUiApp.ActiveUIDocument.Document.GetElement(new ElementId(iId)).LookupParameter(sName);
        }

        [Fact]
        public void FillRevitParametersStoresEmptyTextForAMissingValueAndRefusesAnUnknownElement()
        {
            Revit.vLogIn();
            UIApplication oUiApp = oOpenExample();
            var oService = new GetEtimProductService(new BimProperties(oUiApp.Application));
            // Asks the service for article 1000046 by article number; the call must succeed before
            // the controller uses the reply.
            oService.vAddNr("1000046", GetEtimProductService.REQUEST_ON_TUARTNR);
            Assert.True(oService.bCallService());
            var oController = new RevitController(oUiApp);
            oController.vSetWebservice("GetEtimProductService");

            // Element 4 with an empty third argument: a missing value comes back as empty text,
            // both in the parameter and in the stored article information.
            Assert.True(oController.bFillRevitParameters("4", "1000046", "", oService));
            Assert.Equal("", oParameter(oUiApp, 4, "TU_GTIN_vervanger").AsString());
            Assert.Equal("", oController.GetTUArtikelInformatie(oUiApp.ActiveUIDocument.Document.GetElement(new ElementId(4))).ArtikelInformatie.GetParameterString("TU_opmerking"));

            // Id 999 is not in the model, so filling fails; the last error is the resource text
            // followed by two newlines.
            Assert.False(oController.bFillRevitParameters("999", "1000046", "", oService));
            Assert.Equal(LangResource.sGetText("Selectie_GeenRevitElementBijId") + "\n\n", oController.sGetLastErrorOccurred());
        }

        [Fact]
        public void InstanceParameterIsCreatedAndSetByItsDataType()
        {
            UIApplication oUiApp = oOpenExample();
            Element oSocket = oUiApp.ActiveUIDocument.Document.GetElement(new ElementId(1));
            Func<string, string, string, bool> bBind = (sName, sValue, sType) => new RevitInstanceParameter(oSocket, sName, sValue, sType, "Identity Data", oUiApp).bBind();

            // Values use a comma as the thousands separator, so "1,000" becomes 1000 and "1,234.5"
            // becomes 1234.5; for YESNO, "TRUE" becomes 1.
            Assert.True(bBind("TU_test_aantal", "1,000", "INTEGER"));
            Assert.Equal(1000, oParameter(oUiApp, 1, "TU_test_aantal").AsInteger());
            Assert.True(bBind("TU_test_prijs", "1,234.5", "CURRENCY"));
            Assert.Equal(1234.5, oParameter(oUiApp, 1, "TU_test_prijs").AsDouble());
            Assert.True(bBind("TU_test_ja", "TRUE", "YESNO"));
            Assert.Equal(1, oParameter(oUiApp, 1, "TU_test_ja").AsInteger());
            Assert.True(bBind("TU_test_tekst", "abc", "STRING"));
            Assert.Equal("abc", oParameter(oUiApp, 1, "TU_test_tekst").AsString());
            // Element 2 was never bound directly, yet it has the text parameter as a shared one,
            // so the binding reaches beyond element 1.
            Assert.True(oParameter(oUiApp, 2, "TU_test_tekst").IsShared);

            // 12.5 is not a whole number, so binding it as INTEGER fails and records an error
            // message that names the parameter.
            var oFraction = new RevitInstanceParameter(oSocket, "TU_test_aantal", "12.5", "INTEGER", "", oUiApp);
            Assert.False(oFraction.bBind());
            Assert.StartsWith("Error setting parameter TU_test_aantal", oFraction.sGetLastErrorMessage());

            Element oPipe = oUiApp.ActiveUIDocument.Document.GetElement(new ElementId(4));
            // bBind reports success for "1" on Length, yet the value stays at 16.4041994750656
            // feet, checked to nine decimal places.
            Assert.True(new RevitInstanceParameter(oPipe, "Length", "1", "DOUBLE", "", oUiApp).bBind());
            Assert.Equal(16.4041994750656, oParameter(oUiApp, 4, "Length").AsDouble(), 9);
        }

        [Fact]
        public void AddParameterRoutesByGroupAndStampsTheSource()
        {
            var oInfo = new TUArtikelInformatie();
            // TU_GTIN lands in the order group with source Artikel, TU_voorraad_op_DC in the
            // delivery group with source Prijs, and TU_korting in the price group.
            oInfo.AddParameter(new TUParameter { sParamName = "TU_GTIN", sParamValue = "1" });
            oInfo.AddParameter(new TUParameter { sParamName = "TU_voorraad_op_DC", sParamValue = "2" });
            oInfo.AddParameter(new TUParameter { sParamName = "TU_korting", sParamValue = "3" });
            oInfo.AddParameter(new TUParameter { sParamName = "ETIM_Kleur", sParamValue = "Wit" }, true);
            // The same ETIM name added again, with false, still leaves the ETIM group with a
            // single entry.
            oInfo.AddParameter(new TUParameter { sParamName = "ETIM_Kleur", sParamValue = "Wit" }, false);
            using (var oDialogs = new Dialogs(d => d.bCloseMessage()))
            {
                // An unknown name opens a message box that names it, so a Dialogs step closes the
                // box and records its text.
                oInfo.AddParameter(new TUParameter { sParamName = "TU_onbekend", sParamValue = "4" });
                Assert.Equal(new[] { "Parametergroup not found.\r\nParametername: TU_onbekend" }, oDialogs.Messages);
            }

            Assert.Equal(ParameterSource.Artikel, oInfo.BestelInformatie.parameters.Single().Source);
            Assert.Equal(ParameterSource.Prijs, oInfo.LeverInformatie.parameters.Single().Source);
            Assert.Equal("3", oInfo.PrijsInformatie.GetParameterString("TU_korting"));
            Assert.Single(oInfo.ETIMInformatie.parameters);
            // The article, ungrouped and supplier groups stay empty, so neither the unknown name
            // nor the second ETIM call stored anything there.
            Assert.Empty(oInfo.ArtikelInformatie.parameters.Concat(oInfo.NietGegroepeerdeInformatie.parameters).Concat(oInfo.LeveranciersInformatie.parameters));
        }
    }
}
