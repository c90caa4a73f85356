/*
 * Fills the designer-built About dialog from assembly attributes and language resources, then uses
 * a BimProperties object built from the Revit application to put a disclaimer link into the text,
 * show a new-version notice and open the download and services URLs. InitializeComponent has to
 * run first because every control the constructor writes is created there. _oBimProp is the one
 * piece of state shared by the constructor, vCheckLatest and the click handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using CALVOTRO.Properties;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using CALVOTRO.Utils;
namespace CALVOTRO.Forms
{
    internal partial class About : Form
    {
        /// <summary>
        /// Readonly, so it can only be assigned in the constructor and stays fixed for the life of
        /// the form.
        /// </summary>
        private readonly BimProperties _oBimProp;

        public About(Autodesk.Revit.ApplicationServices.Application oApp)
        {
            InitializeComponent();
            // The product name comes from AssemblyProductAttribute and is an empty string when
            // that attribute is absent.
            oLabAssemblyName.Text = sAssemblyProduct;

            // Labels ophalen uit resources obv taalinstelling
            oLabVersion.Text = string.Format("Versie {0}", sAssemblyVersion);
            oLabCopyright.Text = sAssemblyCopyright;
            oLinkDownload.Text = LangResource.sGetText("Over_LinkDownload");
            oLabTitle.Text = LangResource.sGetText("Over_Titel");
            oLabDisclaimer.Text = LangResource.sGetText("Over_TitelDisclaimer");
            oButNaarTUBIMdiensten.Text = LangResource.sGetText("Over_ButTUBIMdiensten");
            Text = LangResource.sGetText("Over_SchermTitel");
            var stDisclaimer = LangResource.sGetText("Over_DisclaimerTekst");
            // If creating BimProperties throws, _oBimProp stays null, the placeholder is removed
            // and the services button is hidden. vCheckLatest and the click handlers test for that
            // null.
            try
            {
                _oBimProp = new BimProperties(oApp);
                var stDisclaimerLink = _oBimProp.GetTUDisclaimerURL();
                // A whitespace-only URL counts as none, so the placeholder is removed instead of
                // leaving "( )" in the text.
                if (string.IsNullOrWhiteSpace(stDisclaimerLink))
                {
                    stDisclaimer = stDisclaimer.Replace("[[DISCLAIMERLINK]]", string.Empty);
                }
                else
                {
                    // For example, a URL u replaces the placeholder with "(u)", which the
                    // RichTextBox can then turn into a clickable link.
                    stDisclaimer = stDisclaimer.Replace("[[DISCLAIMERLINK]]","(" + stDisclaimerLink + ")");
                }

            }
            catch
            {
                stDisclaimer = stDisclaimer.Replace("[[DISCLAIMERLINK]]", string.Empty);
                oButNaarTUBIMdiensten.Visible = false;
            }
            
            // The text is set after the try/catch so the placeholder has been replaced on every
            // path.
            oTxtDisclaimer.Text = stDisclaimer;

            vAddTitleLine();
            vCheckLatest();
            // The hover handlers swap the button image, and MouseLeave restores the one set in the
            // designer.
            oButNaarTUBIMdiensten.MouseHover += oButNaarTUBIMdiensten_MouseHover;
            oButNaarTUBIMdiensten.MouseLeave += oButNaarTUBIMdiensten_MouseLeave;
            oTxtDisclaimer.LinkClicked+= oTxtDisclaimer_LinkClicked;
        }

        private void oButNaarTUBIMdiensten_MouseLeave(object sender, EventArgs e)
        {
            oButNaarTUBIMdiensten.BackgroundImage = Resources._00_green;
        }

        private void oButNaarTUBIMdiensten_MouseHover(object sender, EventArgs e)
        {
            oButNaarTUBIMdiensten.BackgroundImage = Resources._01_green;
        }

        /// <summary>
        /// Draws a red diagonal from (0,0) to (200,200) with a Graphics from CreateGraphics, then
        /// disposes the pen and the Graphics.
        /// </summary>
        private void vAddTitleLine()
        {
            var oPen = new Pen(Color.Red);
            var oGr = CreateGraphics();
            oGr.DrawLine(oPen, 0, 0, 200, 200);
            oPen.Dispose();
            oGr.Dispose();
        }

        private void vCheckLatest()
        {
            // The notice and the download link appear only when the properties loaded and report
            // an older version; otherwise the text box stays empty and the link stays hidden.
            if (_oBimProp != null && !_oBimProp.IsLatestVersion())
            {
                var laatsteVersie = _oBimProp.GetLatestVersion();
                var stVersieMessage = LangResource.sGetText("Alg_NieuweVersieBeschikbaar");
                // The version string from GetLatestVersion replaces the [LAATSTEVERSIE] token in
                // the localized message.
                stVersieMessage = stVersieMessage.Replace("[LAATSTEVERSIE]", laatsteVersie);
                oTxtVersieControle.Text = stVersieMessage;
                oLinkDownload.Visible = true;
            }
        }

        #region Assembly Attribute Accessors

        private string sAssemblyVersion
        {
            get
            {
                var assemblyver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (assemblyver.Revision != 0)
                {
                    return assemblyver.ToString(4);
                }
                else
                {
                    return assemblyver.ToString(3);
                }

            }

        }

        private string sAssemblyProduct
        {
            get
            {
                var oAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (oAttributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((System.Reflection.AssemblyProductAttribute)oAttributes[0]).Product;
            }
        }
        private string sAssemblyCopyright
        {
            get
            {
                // Like sAssemblyProduct, this falls back to an empty string when the attribute is
                // missing.
                var oAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                if (oAttributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((System.Reflection.AssemblyCopyrightAttribute)oAttributes[0]).Copyright;
            }
        }
        #endregion Assembly Attribute Accessors

        private void oLinkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_oBimProp != null)
            {
                var stURL = _oBimProp.GetDownloadURL();

                // The URL is trimmed before the test, so a whitespace-only URL opens nothing;
                // otherwise Process.Start passes it to the shell.
                if (!string.IsNullOrEmpty(stURL.Trim()))
                {
                    Process.Start(stURL);
                }
            }
        }

        private void oButNaarTUBIMdiensten_Click(object sender, EventArgs e)
        {
            if (_oBimProp != null)
            {
                var stURL = _oBimProp.GetCalvoTroDienstenURL();
                if (!string.IsNullOrEmpty(stURL.Trim()))
                {
                    Process.Start(stURL);
                }
            }
        }

        private void oTxtDisclaimer_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens the link text the RichTextBox detected in the disclaimer, such as the inserted
            // disclaimer URL.
            Process.Start(e.LinkText);
        }
    }
}
