/*
 * Checks the About dialog of the Over command. asShowAbout opens a model of a given Revit version
 * and runs the command. A Dialogs step reads five control texts plus the download link's
 * visibility from the form, then closes the form so the modal command can return. Both facts read
 * the results by fixed index, 0 to 5, in the order the step collects them.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CALVOTRO.Tests
{
    [Collection("EVRALIO")]
    public class AboutTests
    {
        /// <summary>Runs the Over command on a model of this Revit version and reads the dialog.</summary>
        private static string[] asShowAbout(string sRevitVersion)
        {
            string[] asShown = null;
            using (new Dialogs(d =>
            {
                var oForm = Dialogs.oForm<Forms.About>();
                // Returning false keeps this step queued, so the timer tries it again on each tick
                // until a visible About form exists.
                if (oForm == null) { return false; }
                asShown = new[] { "oLabAssemblyName", "oLabVersion", "oLabCopyright", "oTxtDisclaimer", "oTxtVersieControle" }
                    .Select(n => Dialogs.oControl<Control>(oForm, n).Text).ToArray();
                // Index 5 holds the download link's Visible flag as the text "True" or "False",
                // appended after the five control texts.
                asShown = asShown.Concat(new[] { Dialogs.oControl<LinkLabel>(oForm, "oLinkDownload").Visible.ToString() }).ToArray();
                oForm.Close();
                return true;
            }))
            {
                Revit.eRun(new Commands.Over(), Revit.oOpen("<model />", sRevitVersion));
            }
            return asShown;
        }

        [Fact]
        public void AboutShowsProductVersionCopyrightAndDisclaimerWithItsLink()
        {
            string[] asShown = asShowAbout("2024");
            Assert.Equal("EVRALIO-BIM", asShown[0]);
            Assert.Equal("Versie 2.4.0", asShown[1]);
            Assert.Equal("Copyright © EVRALIO 2026", asShown[2]);
            Assert.Contains("(http://localhost:8780/disclaimer)", asShown[3]);
            // The placeholder must have been replaced by the link, not merely left next to it.
            Assert.DoesNotContain("[[DISCLAIMERLINK]]", asShown[3]);
            Assert.Equal("False", asShown[5]);
        }

        [Fact]
        public void AboutShowsNoticeAndDownloadLinkWhenTheServiceReportsANewerVersion()
        {
            string[] asShown = asShowAbout("2023");
            Assert.Equal("Er is een nieuwe versie beschikbaar: 2.5.0.", asShown[4]);
            Assert.Equal("True", asShown[5]);
        }
    }
}
