/*
 * Tests BestellijstGenereren, which writes an order list as CSV and opens it, and the Bestellijst
 * merging it relies on. sElement builds elements carrying article number, description and
 * replacement GTIN, plus an optional length in feet; Bindings declares two shared parameters for
 * three categories. sRun puts a script named excel.exe first on PATH, runs the command, and checks
 * that the newest CSV in the add-in's temp folder is the file the script received. The tests then
 * compare the CSV lines, the created schedule, and an unchanged model when the parameters are
 * missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.UI;
using CALVOTRO.Models;
using Xunit;

namespace CALVOTRO.Tests
{
    [Collection("EVRALIO")]
    public class BestellijstTests
    {
        /// <summary>
        /// A null sLengthFeet leaves the Length parameter out entirely; any other value becomes a
        /// read-only Double length in feet.
        /// </summary>
        private static string sElement(int iId, string sCategory, string sArtNr, string sOms, string sVervanger, string sLengthFeet)
        {
            return "<element id='" + iId + "' name='e' category='" + sCategory + "'>"
                + "<parameter name='TU_artikelnummer' storage='String' shared='true'>" + sArtNr + "</parameter>"
                + "<parameter name='TU_artikelomschrijving' storage='String' shared='true'>" + sOms + "</parameter>"
                + "<parameter name='TU_GTIN_vervanger' storage='String' shared='true'>" + sVervanger + "</parameter>"
                + (sLengthFeet == null ? "" : "<parameter name='Length' storage='Double' spec='length' readonly='true'>" + sLengthFeet + "</parameter>") + "</element>";
        }

        /// <summary>
        /// Only article number and replacement GTIN get bindings; the description parameter exists
        /// on the elements but is not bound.
        /// </summary>
        private const string Bindings = "<binding name='TU_artikelnummer' spec='TEXT' group='PG_IDENTITY_DATA' categories='OST_ElectricalFixtures OST_PipeCurves OST_DuctTerminal'/>"
            + "<binding name='TU_GTIN_vervanger' spec='TEXT' group='PG_IDENTITY_DATA' categories='OST_ElectricalFixtures OST_PipeCurves OST_DuctTerminal'/>";

        /// <summary>Runs the command with an Excel stand-in on PATH that notes the file it was given; returns that file.</summary>
        private static string sRun(UIApplication oUiApp, out Result eResult, Dialogs oDialogs)
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            // The script writes its first argument into the file "gegeven" in its own folder, so
            // the test learns which path the command asked to open.
            File.WriteAllText(Path.Combine(sFolder, "excel.exe"), "#!/bin/sh\nprintf '%s' \"$1\" > \"" + sFolder + "/gegeven\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + sFolder + "/excel.exe\"").WaitForExit();
            string sPath = Environment.GetEnvironmentVariable("PATH");
            // The ':' separator follows the Unix PATH form; the finally restores the old PATH even
            // when the command throws.
            Environment.SetEnvironmentVariable("PATH", sFolder + ":" + sPath);
            try { eResult = Revit.eRun(new Commands.BestellijstGenereren(), oUiApp); }
            finally { Environment.SetEnvironmentVariable("PATH", sPath); }
            // The command may start the program without waiting for it, so this polls up to 50
            // times at 100 ms, about five seconds, for the script's output.
            for (int i = 0; i < 50 && !File.Exists(sFolder + "/gegeven"); i++) { System.Threading.Thread.Sleep(100); }
            // The temp folder has a space in its path (scripts/test.sh); the add-in puts a backslash before the file name.
            string sList = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "EVRALIO-bim")).GetFiles("*.csv").OrderBy(f => f.LastWriteTime).Last().FullName;
            Assert.Equal(sList, File.ReadAllText(sFolder + "/gegeven").Replace("\\", "/"));
            return sList;
        }

        [Fact]
        public void CreatesTheScheduleAndTheOrderListAndOpensItInExcel()
        {
            Revit.vLogIn();
            // Elements 1 and 2 share article 1000015 and merge into one row of 2; element 3 has a
            // replacement GTIN; pipes 4 and 5, at 16.404 and 10 feet, merge into one row of 2;
            // element 6 has no article number and is expected to yield no row.
            UIApplication oUiApp = Revit.oOpen("<model>" + sElement(1, "OST_ElectricalFixtures", "1000015", "Wandcontactdoos", "", null)
                + sElement(2, "OST_ElectricalFixtures", "1000015", "Wandcontactdoos", "", null) + sElement(3, "OST_DuctTerminal", "1000022", "Rooster", "8711111000039", null)
                + sElement(4, "OST_PipeCurves", "1000046", "PVC buis", "", "16.4041994750656") + sElement(5, "OST_PipeCurves", "1000046", "PVC buis", "", "10")
                + sElement(6, "OST_PipeCurves", "", "", "", "1") + Bindings + "</model>");
            Result eResult;
            string sFile;
            using (var oDialogs = new Dialogs()) { sFile = sRun(oUiApp, out eResult, oDialogs); }

            Assert.Equal(Result.Succeeded, eResult);
            // Columns are separated by semicolons. The length total is in metres with two
            // decimals: 5 m + 3.048 m = 8.048, shown as 8.05. Rows without a length show 0, and
            // the quantity column stays empty.
            Assert.Equal(new[] { "Revit-instances;Revit-length-total(m);Te bestellen aantal;EVRALIO Artikelnummer;EVRALIO artikelomschrijving",
                "2;0;;1000015;Wandcontactdoos", "1;0;;1000022;Rooster", "2;8.05;;1000046;PVC buis" }, File.ReadAllLines(sFile));
            XElement oSchedule = oUiApp.ActiveUIDocument.Document.oToXml().Element("schedule");
            // The schedule is not itemized, lists both parameters, filters on a replacement GTIN
            // greater than 0, and sorts by article number and then by GTIN.
            Assert.Equal("<schedule id=\"7\" name=\"Controlelijst EVRALIO-GTIN-Vervangers\" itemized=\"false\"><field name=\"TU_artikelnummer\" /><field name=\"TU_GTIN_vervanger\" />"
                + "<filter field=\"TU_GTIN_vervanger\" type=\"GreaterThan\" value=\"0\" /><sortgroup field=\"TU_artikelnummer\" /><sortgroup field=\"TU_GTIN_vervanger\" /></schedule>",
                oSchedule.ToString(SaveOptions.DisableFormatting));
        }

        [Fact]
        public void WithoutTheEvralioParametersItShowsItsMessageAndLeavesTheModel()
        {
            Revit.vLogIn();
            // A single pipe with no TU_ parameters and no bindings in the model is expected to
            // trigger the refusal message.
            UIApplication oUiApp = Revit.oOpen("<model><element id='1' name='e' category='OST_PipeCurves'/></model>");
            // Serialising the model before and after the run shows that the cancelled run changed
            // nothing, not even by adding a schedule.
            string sBefore = oUiApp.ActiveUIDocument.Document.oToXml().ToString();
            Result eResult;
            using (var oDialogs = new Dialogs(d => d.bCloseMessage()))
            {
                sRun(oUiApp, out eResult, oDialogs);
                Assert.Equal(new[] { "EVRALIO parameters bestaan niet voer aub selectie uit." }, oDialogs.Messages);
            }
            Assert.Equal(Result.Cancelled, eResult);
            Assert.Equal(sBefore, oUiApp.ActiveUIDocument.Document.oToXml().ToString());
        }

        [Fact]
        public void AddArtikelMergesByArticleNumberCountingEachOnceAndSummingLengths()
        {
            var oLijst = new Bestellijst();
            oLijst.AddArtikel(new BestellijstArtikel { ArtikelNummer = "1", Aantal = 1, RevitLengte = 2.5 });
            oLijst.AddArtikel(new BestellijstArtikel { ArtikelNummer = "1", Aantal = 7, RevitLengte = 1.0 });
            // A null article is passed to check that it adds no entry.
            oLijst.AddArtikel(null);
            oLijst.AddArtikel(new BestellijstArtikel { ArtikelNummer = "2", Aantal = 1, RevitLengte = 0 });
            // Article 1 ends with 2, not 8, because each AddArtikel adds one whatever its Aantal.
            // Its lengths 2.5 + 1.0 give 3.5. Invariant culture keeps the decimal point.
            Assert.Equal(new[] { "1:2:3.5", "2:1:0" }, oLijst.Artikelen.Select(a => a.ArtikelNummer + ":" + a.Aantal + ":" + a.RevitLengte.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
