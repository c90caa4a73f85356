using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALVOTRO.Utils;

namespace CALVOTRO.Forms
{
    /// <summary>
    /// Toont de webshop van EVRALIO in een browser. De gebruiker vult daar het winkelmandje met de
    /// meegegeven referentie; zodra de browser de pagina "mandje gevuld" bereikt, sluit het scherm met OK.
    /// </summary>
    internal class Search : Form
    {
        private WebBrowser oWebBrowser;
        private readonly string _sBasketFilledURL;

        public Search(BimProperties oBimProperties, string sBasketReference)
        {
            this.InitializeComponent();
            this.Text = LangResource.sGetText("Search_SchermTitel");
            this._sBasketFilledURL = oBimProperties.GetBasketFilledURL();

            // Dezelfde plaatshouders als in GetBasket: %1 gebruikersnaam, %2 klantnummer,
            // %3 wachtwoord en %4 de referentie van het mandje, in een keer en gecodeerd ingevuld.
            string[] asWaarden = { UserCredentials.sGetGebruikersnaam(), UserCredentials.sGetKlantnummer(), UserCredentials.sGetWachtwoord(), sBasketReference };
            string sURL = Regex.Replace(oBimProperties.GetBasketURL(), "%[1-4]", oMatch => Uri.EscapeDataString(asWaarden[oMatch.Value[1] - '1']));
            this.oWebBrowser.Navigate(sURL);
        }

        private void oWebBrowser_Navigated(object oSender, WebBrowserNavigatedEventArgs oEvent)
        {
            if (this._sBasketFilledURL != "" && oEvent.Url.ToString().StartsWith(this._sBasketFilledURL, StringComparison.OrdinalIgnoreCase))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.oWebBrowser = new WebBrowser();
            this.SuspendLayout();
            // 
            // oWebBrowser
            // 
            this.oWebBrowser.Dock = DockStyle.Fill;
            this.oWebBrowser.Name = "oWebBrowser";
            this.oWebBrowser.ScriptErrorsSuppressed = true;
            this.oWebBrowser.Navigated += new WebBrowserNavigatedEventHandler(this.oWebBrowser_Navigated);
            // 
            // Search
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.oWebBrowser);
            this.Name = "Search";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
