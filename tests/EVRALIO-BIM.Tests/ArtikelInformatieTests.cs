/*
 * Tests the ArtikelInformatie command's dialog and the parameter grouping rules behind it. asShow
 * sets the Revit selection, runs the command, and reads the chosen labels from the open form. It
 * then appends one "name = value" entry per ETIM grid row, so every result array ends with the
 * grid rows. The first fact stores a TUArtikelInformatie entity on element 1 before reading. The
 * second covers an empty selection, two selected elements and an element without data. The third
 * calls ParameterGrouping and the information classes directly, with no model.
 */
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
    [Collection("EVRALIO")]
    public class ArtikelInformatieTests
    {
        /// <summary>
        /// Two electrical fixtures, ids 1 and 2, without parameters; element 2 never gets an
        /// entity, so it serves as the element without stored data.
        /// </summary>
        private const string Model = "<model><element id='1' name='a' category='OST_ElectricalFixtures'/><element id='2' name='b' category='OST_ElectricalFixtures'/></model>";

        /// <summary>Runs the command with this selection and reads the named labels (and the ETIM grid) of the dialog.</summary>
        private static string[] asShow(UIApplication oUiApp, int[] aiSelection, params string[] asLabels)
        {
            oUiApp.ActiveUIDocument.Selection.SetElementIds(aiSelection.Select(i => new ElementId(i)).ToList());
            string[] asShown = null;
            using (new Dialogs(d =>
            {
                var oForm = Dialogs.oForm<Forms.ArtikelInformatieForm>();
                if (oForm == null) { return false; }
                // A hidden lblError reads as "(verborgen)", which keeps a shown error text apart
                // from an absent one; grid cells 1 and 2 give each ETIM row's name and value.
                asShown = asLabels.Select(n => Dialogs.oControl<Label>(oForm, n)).Select(l => l.Name == "lblError" && !l.Visible ? "(verborgen)" : l.Text)
                    .Concat(Dialogs.oControl<DataGridView>(oForm, "dgvEtimInformatie").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " = " + r.Cells[2].Value)).ToArray();
                oForm.Close();
                return true;
            }))
            {
                Revit.eRun(new Commands.ArtikelInformatie(), oUiApp);
            }
            return asShown;
        }

        [Fact]
        public void ShowsTheStoredDataOfTheOneSelectedElement()
        {
            Revit.vLogIn();
            UIApplication oUiApp = Revit.oOpen(Model);
            var oInfo = new TUArtikelInformatie();
            oInfo.AddParameter(new TUParameter { sParamName = "TU_artikelnummer", sParamValue = "1000015" });
            oInfo.AddParameter(new TUParameter { sParamName = "TU_fabrikant", sParamValue = "Voltara" });
            oInfo.AddParameter(new TUParameter { sParamName = "TU_nettoprijs_(ex_BTW)", sParamValue = "5.20" });
            // The true argument places this parameter in the ETIM group, which fills the single
            // grid row the assertion expects last.
            oInfo.AddParameter(new TUParameter { sParamName = "ETIM_Kleur", sParamValue = "Wit" }, true);
            oUiApp.ActiveUIDocument.Document.GetElement(new ElementId(1)).SetEntity(oInfo);

            // No parameters for lblBreedte or lblAdviesPrijs were stored, and those labels are
            // expected to show the two "missing information" resource texts.
            Assert.Equal(new[] { "(verborgen)", "1000015", "Voltara", "5.20", LangResource.sGetText("ArtikelInfo_Error_GeenArtikelInfo"),
                LangResource.sGetText("ArtikelInfo_Error_GeenPrijsInfo"), "ETIM_Kleur = Wit" },
                asShow(oUiApp, new[] { 1 }, "lblError", "lblArtikelNummer", "lblFabrikant", "lblNettoPrijs", "lblBreedte", "lblAdviesPrijs"));
        }

        [Fact]
        public void ErrorLabelTellsNoneOrSeveralSelectedAndAnElementWithoutDataShowsTheNoDataTexts()
        {
            Revit.vLogIn();
            UIApplication oUiApp = Revit.oOpen(Model);
            // With no selection or with two elements selected, the error label shows and the
            // article number label stays empty; each array has exactly two entries, so the grid
            // adds no rows.
            Assert.Equal(new[] { LangResource.sGetText("ArtikelInfo_GeenElementenError"), "" }, asShow(oUiApp, new int[0], "lblError", "lblArtikelNummer"));
            Assert.Equal(new[] { LangResource.sGetText("ArtikelInfo_TeveelElementenError"), "" }, asShow(oUiApp, new[] { 1, 2 }, "lblError", "lblArtikelNummer"));
            Assert.Equal(new[] { "(verborgen)", LangResource.sGetText("ArtikelInfo_Error_GeenArtikelInfo"), LangResource.sGetText("ArtikelInfo_Error_GeenPrijsInfo") },
                asShow(oUiApp, new[] { 2 }, "lblError", "lblArtikelNummer", "lblBeschikbaar"));
        }

        [Fact]
        public void ParameterGroupingGivesGroupAndSourceAndTheTextsAMissingParameterShows()
        {
            // TU_beschikbaar falls in the delivery group yet comes from the price source, so group
            // and source are looked up separately; an unknown name gives NietBekend for both.
            Assert.Equal(ParameterGroup.LeverInformatie, ParameterGrouping.GetParameterGroupFromParameterName("TU_beschikbaar"));
            Assert.Equal(ParameterSource.Prijs, ParameterGrouping.GetParameterSourceFromParameterName("TU_beschikbaar"));
            Assert.Equal(ParameterGroup.NietBekend, ParameterGrouping.GetParameterGroupFromParameterName("TU_onbekend"));
            Assert.Equal(ParameterSource.NietBekend, ParameterGrouping.GetParameterSourceFromParameterName("TU_onbekend"));
            // Each group class answers an unknown name with its own fixed text: PrijsInformatie
            // with the GeenArtikelInfo resource, ArtikelInformatie with GeenPrijsInfo, and
            // NietGegroepeerdeInformatie with a literal.
            Assert.Equal(LangResource.sGetText("ArtikelInfo_Error_GeenArtikelInfo"), new PrijsInformatie().GetParameterString("TU_onbekend"));
            Assert.Equal(LangResource.sGetText("ArtikelInfo_Error_GeenPrijsInfo"), new ArtikelInformatie().GetParameterString("TU_korting"));
            Assert.Equal("Parameter niet gevonden", new NietGegroepeerdeInformatie().GetParameterString("TU_korting"));
        }
    }
}
