/*
 * Runs the Selectie and Updater commands end to end against the example model, scripting the
 * Selectie form through Dialogs handlers. The handlers find the form, select grid rows, press
 * named buttons and close message boxes, and they are passed to Dialogs in the order the test
 * expects the form and its messages to appear. Grid state is captured inside the handlers and
 * checked after the command returns, alongside values read back from element parameters and from
 * the TUArtikelInformatie entity. Other tests cover a refused login, a missing mapping file and
 * rollback on cancel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CALVOTRO.Models;
using CALVOTRO.Utils;
using VCExtensibleStorageExtension.ElementExtensions;
using Xunit;

namespace CALVOTRO.Tests
{
    /// <summary>
    /// xUnit runs tests that share a collection name one after another rather than in parallel,
    /// which matters here because these tests rewrite the stored login and move a file that other
    /// tests in the collection rely on.
    /// </summary>
    [Collection("EVRALIO")]
    public class SelectieTests
    {

        /// <summary>Selects every row of the Alles tab and presses the button.</summary>
        private static Func<Dialogs, bool> oPressOnAllRows(string sButton)
        {
            // Returns false while no Selectie form is found; once it is found, every row of oDGAll
            // is selected first so the button acts on all rows.
            return d =>
            {
                var oForm = Dialogs.oForm<Forms.Selectie>();
                if (oForm == null) { return false; }
                Dialogs.oControl<DataGridView>(oForm, "oDGAll").SelectAll();
                Dialogs.vClick(oForm, sButton);
                return true;
            };
        }

        private static Func<Dialogs, bool> oPress(string sButton)
        {
            // Unlike oPressOnAllRows, this neither waits for the form nor changes the selection;
            // it clicks at once.
            return d => { Dialogs.vClick(Dialogs.oForm<Forms.Selectie>(), sButton); return true; };
        }

        /// <summary>Element id, then the row's colour and error text, per row of the Alles tab.</summary>
        private static Dictionary<string, string> oRows()
        {
            // Keys come from the ElementID cell, and a duplicate id would make ToDictionary throw.
            // A back colour of exactly (191, 255, 191) maps to "groen", any other colour with
            // green channel 191 maps to "rood", and anything else maps to "". A space and the
            // row's ErrorText follow, so a green row without an error yields "groen ".
            return Dialogs.oControl<DataGridView>(Dialogs.oForm<Forms.Selectie>(), "oDGAll").Rows.Cast<DataGridViewRow>().ToDictionary(
                r => r.Cells["ElementID"].Value.ToString(),
                r => (r.DefaultCellStyle.BackColor == System.Drawing.Color.FromArgb(191, 255, 191) ? "groen" : r.DefaultCellStyle.BackColor.G == 191 ? "rood" : "") + " " + r.ErrorText);
        }

        /// <summary>
        /// Yields null when the element has no parameter of that name.
        /// </summary>
        private static string sValue(Document oDoc, int iId, string sName) { return oDoc.GetElement(new ElementId(iId)).LookupParameter(sName)?.AsString(); }

        /// <summary>
        /// Links article data, then price and stock, for all rows, and checks the grid after each
        /// step as well as what Voltooien leaves in the model.
        /// </summary>
        [Fact]
        public void SelectieLinksArticleDataPriceAndStockAndVoltooienKeepsIt()
        {
            Revit.vLogIn();
            UIApplication oUiApp = Revit.oOpen(Revit.ExampleModel);
            // The grid results are filled inside the handlers because the form is gone once
            // Voltooien is pressed.
            Dictionary<string, string> oAfterArticles = null, oAfterPrices = null;
            TUArtikelInformatie oSocketAfterArticles = null;
            Result eResult;
            // Handler order is link articles, close the confirmation, capture, link prices, close
            // the confirmation, capture, then finish.
            using (var oDialogs = new Dialogs(oPressOnAllRows("oButArtGegevens"), d => d.bCloseMessage(),
                d => { oAfterArticles = oRows(); oSocketAfterArticles = oUiApp.ActiveUIDocument.Document.GetElement(new ElementId(1)).GetEntity<TUArtikelInformatie>(); return true; }, oPressOnAllRows("oButPrijsVoorraad"), d => d.bCloseMessage(),
                d => { oAfterPrices = oRows(); return true; }, oPress("oButVoltooien")))
            {
                eResult = Revit.eRun(new Commands.Selectie(), oUiApp);
                // There is one confirmation for each linking button, so two identical messages in
                // total.
                Assert.Equal(Enumerable.Repeat(LangResource.sGetText("Selectie_ArtikeldataGekoppeld"), 2), oDialogs.Messages);
            }

            Assert.Equal(Result.Succeeded, eResult);
            // Elements 2 and 5 do not appear as rows in the Selectie grid.
            Assert.Equal(new[] { "1", "3", "4", "6", "7" }, oAfterArticles.Keys);
            Assert.Equal("groen ", oAfterArticles["1"]);
            Assert.Equal("rood Error: " + LangResource.sGetText("Selectie_FoutGeenArtikel"), oAfterArticles["6"]);
            Assert.Equal("rood Error: " + LangResource.sGetText("Selectie_NogGeenTUOfGTIN"), oAfterArticles["7"]);
            // Its charge type code is AEO: no waste-fee parameter.
            Assert.DoesNotContain(oSocketAfterArticles.PrijsInformatie.parameters, p => p.sParamName == "TU_afvalbeheerbijdrage");
            // Element 3 is green only after the price step.
            Assert.Equal("groen ", oAfterPrices["3"]);
            Assert.Equal("rood Error: " + LangResource.sGetText("Selectie_FoutGeenArtikel"), oAfterPrices["6"]);

            Document oDoc = oUiApp.ActiveUIDocument.Document;
            Assert.Equal("1000015", sValue(oDoc, 1, "TU_artikelnummer"));
            Assert.Equal("Wandcontactdoos enkel met randaarde, wit", sValue(oDoc, 1, "TU_artikelomschrijving"));
            Assert.Equal("8711111000039", sValue(oDoc, 3, "TU_GTIN_vervanger"));
            // Element 2 was not among the rows. Its shared parameter exists but holds no value,
            // which proves nothing was written to it.
            Parameter oUnselected = oDoc.GetElement(new ElementId(2)).LookupParameter("TU_artikelnummer");
            Assert.True(oUnselected.IsShared && !oUnselected.HasValue);

            // The entity is read again after Voltooien to show that the linked data persists.
            TUArtikelInformatie oSocket = oDoc.GetElement(new ElementId(1)).GetEntity<TUArtikelInformatie>();
            Assert.Equal("1000015", oSocket.BestelInformatie.GetParameterString("TU_artikelnummer"));
            Assert.Equal("Voltara", oSocket.LeveranciersInformatie.GetParameterString("TU_fabrikant"));
            Assert.Equal("Actueel artikel", oSocket.LeverInformatie.GetParameterString("TU_voorraadartikel"));
            Assert.Equal("ja", oSocket.LeverInformatie.GetParameterString("TU_beschikbaar"));
            Assert.Equal("80 mm", oSocket.ArtikelInformatie.GetParameterString("TU_breedte"));
            Assert.Equal("5.20", oSocket.PrijsInformatie.GetParameterString("TU_nettoprijs_(ex_BTW)"));
            // Assert.Equal compares sequences, so the ETIM parameters must also keep this order.
            Assert.Equal(new[] { "ETIM_Kleur : Wit", "ETIM_Nominale_spanning : 230 V", "ETIM_Met_randaarde : ja", "ETIM_Inbouwdiepte : 30 - 45 mm" },
                oSocket.ETIMInformatie.parameters.Select(p => p.sParamName + " : " + p.sParamValue));
            TUArtikelInformatie oGrille = oDoc.GetElement(new ElementId(3)).GetEntity<TUArtikelInformatie>();
            Assert.Equal("Uitlopend", oGrille.LeverInformatie.GetParameterString("TU_voorraadartikel"));
            Assert.Equal("nee", oGrille.LeverInformatie.GetParameterString("TU_beschikbaar"));
        }
    
        /// <summary>
        /// The Updater form lists every coded element on the Alles tab and counts each discipline's
        /// rows in its tab title.
        /// </summary>
        [Fact]
        public void UpdaterListsEveryElementWithACodeOnTheTabOfItsDiscipline()
        {
            Revit.vLogIn();
            string[] asTabs = null, asRows = null, asTypes = null;
            using (new Dialogs(d =>
            {
                var oForm = Dialogs.oForm<Forms.Selectie>();
                if (oForm == null) { return false; }
                asTabs = Dialogs.oControl<TabControl>(oForm, "oTabPages").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                asRows = oRows().Keys.ToArray();
                asTypes = Dialogs.oControl<DataGridView>(oForm, "oDGAll").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FamilyType"].Value.ToString()).ToArray();
                Dialogs.vClick(oForm, "oButAnnuleren");
                return true;
            }))
            {
                // Annuleren makes the Updater return Failed.
                Assert.Equal(Result.Failed, Revit.eRun(new Commands.Updater(), Revit.oOpen(Revit.ExampleModel)));
            }
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, asRows);
            Assert.Equal(new[] { "Enkel", "Enkel", "Rond 125", "PVC 110", "PVC 110", "Wastafel 60" }, asTypes);
            // The discipline counts add up to Alles: 2 + 3 + 1 = 6.
            Assert.Equal(new[] { "Alles (6)", "Elektra (2)", "Sanitair (3)", "Werktuigbouw (1)" }, asTabs);
        }

        /// <summary>
        /// Storing the password "verlopen" makes the service refuse the login.
        /// </summary>
        [Fact]
        public void SelectieAndUpdaterStopWhenTheStoredLoginIsRefused()
        {
            UserCredentials.vSaveLoginCredentials(Revit.KlantNr, Revit.Gebruiker, "verlopen");
            foreach (IExternalCommand oCommand in new IExternalCommand[] { new Commands.Selectie(), new Commands.Updater() })
            {
                // A fresh Dialogs is made for each command, so each collects its own messages and
                // expects exactly one.
                using (var oDialogs = new Dialogs(d => d.bCloseMessage()))
                {
                    Assert.Equal(Result.Failed, Revit.eRun(oCommand, Revit.oOpen(Revit.ExampleModel)));
                    Assert.Equal(new[] { LangResource.sGetText("Alg_NietIngelogd") }, oDialogs.Messages);
                }
            }
        }

        /// <summary>
        /// Without RevitMapping.xml, neither command can build its dialog, so both fail.
        /// </summary>
        [Fact]
        public void SelectieAndUpdaterFailWhenTheDialogCannotBeMade()
        {
            Revit.vLogIn();
            string sMapping = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RevitMapping.xml");
            // The finally block moves the file back, so later tests still find it even when an
            // assertion fails.
            File.Move(sMapping, sMapping + ".weg");
            try
            {
                Assert.Equal(Result.Failed, Revit.eRun(new Commands.Selectie(), Revit.oOpen(Revit.ExampleModel)));
                Assert.Equal(Result.Failed, Revit.eRun(new Commands.Updater(), Revit.oOpen(Revit.ExampleModel)));
            }
            finally { File.Move(sMapping + ".weg", sMapping); }
        }

        /// <summary>
        /// The document is serialised to XML before and after the run; equal strings mean the
        /// cancelled dialog left no change behind.
        /// </summary>
        [Fact]
        public void AnnulerenRollsBackEverythingTheDialogWrote()
        {
            Revit.vLogIn();
            UIApplication oUiApp = Revit.oOpen(Revit.ExampleModel);
            string sBefore = oUiApp.ActiveUIDocument.Document.oToXml().ToString();
            using (new Dialogs(oPressOnAllRows("oButArtGegevens"), d => d.bCloseMessage(), oPress("oButAnnuleren")))
            {
                Assert.Equal(Result.Failed, Revit.eRun(new Commands.Selectie(), oUiApp));
            }
            Assert.Equal(sBefore, oUiApp.ActiveUIDocument.Document.oToXml().ToString());
        }
    }
}
