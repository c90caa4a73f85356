/*
 * Shows the article data linked to one selected Revit element in a tabbed dialog. On load it fills
 * the caption labels from the language resources, reads the current selection, sets the error
 * label from the selection count, and only when exactly one element is selected asks
 * RevitController for its article information. If that object comes back, it is kept in
 * _TUArtikelInformatie and the Set methods copy its named parameter strings into the value labels
 * on each tab and its ETIM parameters into the table bound to the grid. Otherwise a "no article
 * linked" message is shown. The close button shuts the form, and the help link opens the address
 * supplied by BimProperties.
 */
using Autodesk.Revit.UI;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CALVOTRO.Models;
using CALVOTRO.Revit;
using CALVOTRO.Utils;

namespace CALVOTRO.Forms
{
    public partial class ArtikelInformatieForm : Form
    {
        private UIApplication _oApp;
        private BimProperties _oBIMProperties;
        private RevitController _oRvtController;
        /// <summary>
        /// Filled in ArtikelInformatie_Load and read by every Set method; it stays null when the
        /// selection count is not one or when no article is linked.
        /// </summary>
        private TUArtikelInformatie _TUArtikelInformatie;

        private bool _bUseSelectedRevitElements = true;

        public ArtikelInformatieForm(UIApplication oApp, bool bUseSelectedElements)
        {
            // The Load handler is subscribed inside InitializeComponent but only fires once the
            // form is shown, so the fields assigned below are already set when
            // ArtikelInformatie_Load reads them.
            InitializeComponent();
            this._oApp = oApp;
            // Built from the Revit Application; it is used only by the help link to get the
            // download address.
            this._oBIMProperties = new BimProperties(oApp.Application);
            this._bUseSelectedRevitElements = bUseSelectedElements;
            this._oRvtController = new RevitController(oApp);
        }

        private void ArtikelInformatie_Load(object sender, EventArgs e)
        {
            // Captions are filled before any selection check, so every tab shows its texts even
            // when no article data is loaded; this replaces the captions set in the designer.
            SetLabelNamen();

            // Reads the selection once; all later decisions in this handler use this one
            // collection.
            var SelectedElement = oGetSelectedRevitElementId();

            SetErrorLabel(SelectedElement.Count);

            // Only a single element is looked up; with, say, three selected, SetErrorLabel has
            // already shown the too-many message and the tabs keep their empty value labels.
            if (SelectedElement.Count == 1)
            {
                // First() is the only id here; GetElement resolves it in the active document
                // before the controller extracts the article information.
                _TUArtikelInformatie = _oRvtController.GetTUArtikelInformatie(_oApp.ActiveUIDocument.Document.GetElement(SelectedElement.First()));

                if (_TUArtikelInformatie != null)
                {
                    SetTUArtikelInformatie();
                }
                else
                {
                    // Reuses the label that SetErrorLabel just hid for a count of one, so it must
                    // be made visible again here.
                    lblError.Visible = true;
                    lblError.Text = LangResource.sGetText("ArtikelInfo_GeenArtikelGekoppeld");
                }
            }
        }

        /// <summary>
        /// Set de labelnamen 
        /// uit de resources stringtable lang bestand
        /// </summary>
        private void SetLabelNamen()
        {
            //set labelnaam bestellen
            lblArtikelNummerLabel.Text = LangResource.sGetText("ArtikelInfo_Bestel_ArtikelNummer");
            // Each key carries the tab name as a prefix (Bestel, Leverancier, Lever, Artikel,
            // Prijs), so a tab's captions can be found by that group in the language file.
            lblArtikelNummerVervangerLabel.Text = LangResource.sGetText("ArtikelInfo_Bestel_ArtikelNummerVervanger");
            lblArtikelOmschrijvingLabel.Text = LangResource.sGetText("ArtikelInfo_Bestel_ArtikelOmschrijving");
            lblGTINLabel.Text = LangResource.sGetText("ArtikelInfo_Bestel_GTIN");
            lblGTINVervangerLabel.Text = LangResource.sGetText("ArtikelInfo_Bestel_GTINVervanger");

            //set labelnaam leveranciers
            lblFabrikantLabel.Text = LangResource.sGetText("ArtikelInfo_Leverancier_Fabrikant");
            lblSerieLabel.Text = LangResource.sGetText("ArtikelInfo_Leverancier_Serie");
            lblTypeLabel.Text = LangResource.sGetText("ArtikelInfo_Leverancier_Type");
            lblArtikelCodeLeverancierLabel.Text = LangResource.sGetText("ArtikelInfo_Leverancier_ArtikelCodeLeverancier");

            //sel labelnaam lever
            lblMinimumAfnameLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_MinimumAfname");
            lblBestelhoeveelheidVeelvoudLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_BestelhoeveelheidVeelvoud");
            lblVoorraadArtikelLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_VoorraadArtikel");
            lblBeschikbaarLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_Beschikbaar");
            lblVoorraadOpDCLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_VoorraadOpDC");
            lblVoorraadOpUwVKLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_VoorraadOpUwVK");
            lblGevraagdAantalBeschikbaarLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_GevraagdAantalBeschikbaar");
            lblUwVKNummerLabel.Text = LangResource.sGetText("ArtikelInfo_Lever_UwVKNummer");

            //set artikel informatie
            lblBreedteLabel.Text  = LangResource.sGetText("ArtikelInfo_Artikel_Breedte");
            lblHoogteLabel.Text = LangResource.sGetText("ArtikelInfo_Artikel_Hoogte");
            lblLengteLabel.Text = LangResource.sGetText("ArtikelInfo_Artikel_Lengte");
            lblGewichtLabel.Text = LangResource.sGetText("ArtikelInfo_Artikel_Gewicht");
            lblCBSNummerLabel.Text = LangResource.sGetText("ArtikelInfo_Artikel_CBSNummer");
            lblOpmerkingLabel.Text = LangResource.sGetText("ArtikelInfo_Artikel_Opmerking");

            //set Prijs informatie
            lblBrutoVerkoopPrijsLabel.Text = LangResource.sGetText("ArtikelInfo_Prijs_BrutoVerkoopPrijs");
            lblAdviesPrijsLabel.Text = LangResource.sGetText("ArtikelInfo_Prijs_AdviesPrijs");
            lblNettoPrijsLabel.Text = LangResource.sGetText("ArtikelInfo_Prijs_NettoPrijs");
            lblKortingsCodeLabel.Text = LangResource.sGetText("ArtikelInfo_Prijs_KortingsCode");
            lblBTWPercentageLabel.Text = LangResource.sGetText("ArtikelInfo_Prijs_BTWPercentage");
            lblAfvalBeheerBijdrageLabel.Text = LangResource.sGetText("ArtikelInfo_Prijs_AfvalBeheerBijdrage");
        }

        /// <summary>
        /// Set EVRALIO Artikel Informatie
        /// </summary>
        private void SetTUArtikelInformatie()
        {
            // Fills the tabs in their on-screen order; each call reads a different section of
            // _TUArtikelInformatie, which the caller has already checked is not null.
            SetBestelInformatie();
            SetLeveranciersInformatie();
            SetLeverInformatie();
            SetArtikelInformatie();
            SetPrijsInformatie();
            SetEtimInformatie();
        }

        /// <summary>
        /// Set methode voor de EVRALIO Bestelinformatie
        /// </summary>
        private void SetBestelInformatie()
        {
            // Each value label shows the string that the BestelInformatie section returns for the
            // exact parameter name given; the name must match the parameter name in the article
            // data.
            lblArtikelNummer.Text = _TUArtikelInformatie.BestelInformatie.GetParameterString("TU_artikelnummer");
            lblArtikelNummerVervanger.Text = _TUArtikelInformatie.BestelInformatie.GetParameterString("TU_artikelnummer_vervanger");
            lblArtikelOmschrijving.Text = _TUArtikelInformatie.BestelInformatie.GetParameterString("TU_artikelomschrijving");
            lblGTINNummer.Text = _TUArtikelInformatie.BestelInformatie.GetParameterString("TU_GTIN");
            lblGTINNummerVervanger.Text = _TUArtikelInformatie.BestelInformatie.GetParameterString("TU_GTIN_vervanger");
        }

        /// <summary>
        /// Set methode voor de EVRALIO Leveranciers informatie
        /// </summary>
        private void SetLeveranciersInformatie()
        {
            // Same pattern as the order tab, reading from the LeveranciersInformatie section.
            lblFabrikant.Text = _TUArtikelInformatie.LeveranciersInformatie.GetParameterString("TU_fabrikant");
            lblSerie.Text = _TUArtikelInformatie.LeveranciersInformatie.GetParameterString("TU_serie");
            lblType.Text = _TUArtikelInformatie.LeveranciersInformatie.GetParameterString("TU_type");
            lblArtikelcodeLeverancier.Text = _TUArtikelInformatie.LeveranciersInformatie.GetParameterString("TU_artikelcode_leverancier");
        }

        /// <summary>
        /// Set methode voor de EVRALIO Lever informatie
        /// </summary>
        private void SetLeverInformatie()
        {
            // Eight lever values are read here, matching the eight caption labels set for this tab
            // in SetLabelNamen.
            lblMinimumAfname.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_minimum_afname");
            lblBestelhoeveelheidVeelvoud.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_bestelhoeveelheid_veelvoud");
            lblVoorraadArtikel.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_voorraadartikel");
            lblBeschikbaar.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_beschikbaar");
            lblVoorraadOpDC.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_voorraad_op_DC");
            lblVoorraadOpUwVK.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_voorraad_op_uw_VK");
            lblGevraagdAantalBeschikbaar.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_gevraagd_aantal_beschikbaar");
            lblUwVKNummer.Text = _TUArtikelInformatie.LeverInformatie.GetParameterString("TU_uw_VK_nummer");
        }

        /// <summary>
        /// Set methode voor de EVRALIO ArtikelInformatie
        /// </summary>
        private void SetArtikelInformatie()
        {
            // Dimensions and weight are shown as the raw strings returned, with no unit conversion
            // or formatting in this form.
            lblBreedte.Text = _TUArtikelInformatie.ArtikelInformatie.GetParameterString("TU_breedte");
            lblHoogte.Text = _TUArtikelInformatie.ArtikelInformatie.GetParameterString("TU_hoogte");
            lblLengte.Text = _TUArtikelInformatie.ArtikelInformatie.GetParameterString("TU_lengte");
            lblGewicht.Text = _TUArtikelInformatie.ArtikelInformatie.GetParameterString("TU_gewicht");
            lblCBSNummer.Text = _TUArtikelInformatie.ArtikelInformatie.GetParameterString("TU_CBS_nummer");
            lblOpmerking.Text = _TUArtikelInformatie.ArtikelInformatie.GetParameterString("TU_opmerking");
        }

        /// <summary>
        /// Fills the price tab; the section holds the values and this method only places them in
        /// labels.
        /// </summary>
        private void SetPrijsInformatie()
        {
            // These parameter names contain parentheses and must be written exactly so, or the
            // lookup will not match.
            lblBrutoVerkoopPrijs.Text = _TUArtikelInformatie.PrijsInformatie.GetParameterString("TU_brutoverkoopprijs_(ex_BTW)");
            lblAdviesPrijs.Text = _TUArtikelInformatie.PrijsInformatie.GetParameterString("TU_adviesprijs");
            lblNettoPrijs.Text = _TUArtikelInformatie.PrijsInformatie.GetParameterString("TU_nettoprijs_(ex_BTW)");
            lblKortingsCode.Text = _TUArtikelInformatie.PrijsInformatie.GetParameterString("TU_korting");
            lblBTWPercentage.Text = _TUArtikelInformatie.PrijsInformatie.GetParameterString("TU_BTW_percentage");
            lblAfvalBeheerBijdrage.Text = _TUArtikelInformatie.PrijsInformatie.GetParameterString("TU_afvalbeheerbijdrage");
        }

        /// <summary>
        /// Turns each ETIM parameter into a row of the EtimInformatie table, which the grid shows
        /// through its DataSource and DataMember binding.
        /// </summary>
        private void SetEtimInformatie()
        {
            //Add ETIM Parameters to Datagridview
            foreach (TUParameter Param in _TUArtikelInformatie.ETIMInformatie.parameters)
            {
                // The table is looked up by the name "EtimInformatie", which must equal the
                // TableName set in the designer; rows are appended to whatever the table already
                // holds.
                DataRow NewRow = dsEtimInformatie.Tables["EtimInformatie"].NewRow();

                // Only name and value are set; the Id column is AutoIncrement and gives each row
                // its own number.
                NewRow.SetField<string>("ParameterName", Param.sParamName);
                NewRow.SetField<string>("Value", Param.sParamValue);

                dsEtimInformatie.Tables["EtimInformatie"].Rows.Add(NewRow);
            }

            //hide id column
            dgvEtimInformatie.Columns[0].Visible = false;
        }

        /// <summary>
        /// Set de errorlabel met meegegeven foutmelding
        /// </summary>
        /// <param name="ElementsCount">het aantal elementen</param>
        private void SetErrorLabel(int ElementsCount)
        {
            // Maps the selection count to the label: 0 shows the no-elements message, 1 hides the
            // label and clears it, and any other count, for example 2, shows the too-many message.
            if (ElementsCount == 0)
            {
                lblError.Visible = true;
                lblError.Text = LangResource.sGetText("ArtikelInfo_GeenElementenError");
            }
            else if (ElementsCount == 1)
            {
                lblError.Visible = false;
                lblError.Text = "";
            }
            else
            {
                lblError.Visible = true;
                lblError.Text = LangResource.sGetText("ArtikelInfo_TeveelElementenError");
            }
        }

        /// <summary>
        /// Haal het geselecteerde element uit het revitbestand
        /// </summary>
        /// <returns>Het geselecteerde element</returns>
        private System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> oGetSelectedRevitElementId()
        {
            // Returns the ids of the elements currently selected in the active document; the
            // collection is empty when nothing is selected.
            return _oApp.ActiveUIDocument.Selection.GetElementIds();
        }

        /// <summary>
        /// Actie om de form te sluiten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oButSluiten_Click(object sender, EventArgs e)
        {
            // The same button is also the form's CancelButton with DialogResult Cancel, so
            // pressing Escape closes the form as well.
            Close();
        }

        /// <summary>
        /// Actie om de help link opent
        /// </summary>
        private void oHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help address comes from BimProperties on each click rather than being stored in
            // the form.
            string sDoc = _oBIMProperties.GetDownloadURL();

            // A value that is empty or only whitespace is skipped, so Process.Start only receives
            // text that has at least one visible character.
            if (!string.IsNullOrEmpty(sDoc.Trim()))
            {
                Process.Start(sDoc);
            }
        }
    }
}
