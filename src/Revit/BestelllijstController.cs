/*
 * Builds an order list from the active Revit document and opens it in Excel. GenerateBestellijst
 * first stores the passed properties in a static field. It then collects every non-type element
 * that the TU_artikelnummer shared parameter applies to. Each element becomes an article with
 * count 1; pipe, duct, cable tray and conduit curves also get a length in metres. The articles are
 * written as a semicolon-separated file in a temp subfolder, and Excel is launched on it. The
 * static field must be set first, because GetAllElements reads the UI application through it.
 */
using Autodesk.Revit.DB;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.IO;
using Autodesk.Revit.DB.Structure;
using CALVOTRO.Utils;
using CALVOTRO.Helper;
using CALVOTRO.Models;




namespace CALVOTRO.Revit
{
    static class BestelllijstController
    {
        /// <summary>
        /// Holds the properties of the most recent GenerateBestellijst call and is the only route
        /// GetAllElements has to the active document.
        /// </summary>
        private static BimProperties oBProp;

        internal static bool GenerateBestellijst(BimProperties BProp)
        {
            oBProp = BProp;

            Bestellijst bestellijst = ParseElements(GetAllElements());
            string filePath = GetFilePath();

            SaveBestellijst(bestellijst, filePath);

            // The file has to be written before this line, because Excel receives its path as the
            // argument, quoted so that a path with spaces stays one argument.
            Process.Start("excel.exe", "\"" + filePath + "\"");

            return true;
        }

        private static Bestellijst ParseElements(FilteredElementCollector collector)
        {
            Bestellijst bestellijst = new Bestellijst();
            // Each element yields one ParseElement result, passed to AddArtikel as is, including
            // the null returned for elements without an article number.
            foreach (Element element in collector)
            {
                bestellijst.AddArtikel(ParseElement(element));
            }
            return bestellijst;
        }

        private static BestellijstArtikel ParseElement(Element element)
        {
            Parameter paramArtNr = ParameterHelper.GetParameterFromElement(element, "TU_artikelnummer");
            // An element whose TU_artikelnummer is null, empty or whitespace gives no article and
            // makes this method return null.
            if (!string.IsNullOrWhiteSpace(paramArtNr.AsString()))
            {
                BestellijstArtikel artikel = new BestellijstArtikel();
                artikel.ArtikelNummer = paramArtNr.AsString();
                artikel.ArtikelOmschrijving = ParameterHelper.GetParameterFromElement(element, "TU_artikelomschrijving").AsString();
                // Each element counts as one instance; nothing is summed or grouped here.
                artikel.Aantal = 1;
                if (IsElementOfLengthBasedCategory(element))
                {
                    artikel.RevitLengte = GetLength(element);
                }
                else
                {
                    artikel.RevitLengte = 0;
                }

                return artikel;
            }
            return null;
        }

        private static bool IsElementOfLengthBasedCategory(Element element)
        {
            Category revitElementCategory = element.Category;
            if (revitElementCategory.Id.IntegerValue == (int)BuiltInCategory.OST_PipeCurves) return true;
            if (revitElementCategory.Id.IntegerValue == (int)BuiltInCategory.OST_FlexPipeCurves) return true;
            if (revitElementCategory.Id.IntegerValue == (int)BuiltInCategory.OST_DuctCurves) return true;
            if (revitElementCategory.Id.IntegerValue == (int)BuiltInCategory.OST_FlexDuctCurves) return true;
            if (revitElementCategory.Id.IntegerValue == (int)BuiltInCategory.OST_CableTray) return true;
            if (revitElementCategory.Id.IntegerValue == (int)BuiltInCategory.OST_Conduit) return true;
            return false;
        }

        /// <summary>
        /// Reads the Length parameter in Revit internal units (feet), converts it to millimetres,
        /// divides by 1000 to get metres and rounds to two decimals; for example 10 ft gives 3048
        /// mm, then 3.048 m, then 3.05.
        /// </summary>
        private static double GetLength(Element element)
        {
            return MakeNegativeZeroPositive(Math.Round(UnitUtils.ConvertFromInternalUnits(
                ParameterHelper.GetParameterFromElement(element, "Length").AsDouble(), UnitTypeId.Millimeters) / 1000, 2));
        }

        /// <summary>
        /// Math.Round can turn a tiny negative length into -0.0; since -0.0 == 0 is true, the
        /// literal 0 returned here replaces it with positive zero, so the list holds a plain 0.
        /// </summary>
        private static double MakeNegativeZeroPositive(double number)
        {
            if (number == 0) { return 0; }
            return number;
        }

        private static FilteredElementCollector GetAllElements()
        {
            Autodesk.Revit.UI.UIDocument uiDoc = oBProp._oUIApplication.ActiveUIDocument;
            Document oRevitDocument = uiDoc.Document;
            // SharedParameterApplicableRule keeps elements to which a shared parameter with this
            // name applies, whatever its value; WhereElementIsNotElementType drops type elements
            // so only placed instances are counted.
            ElementParameterFilter tuArticleDefinitionFilter = new ElementParameterFilter(new SharedParameterApplicableRule("TU_artikelnummer"));
            return new FilteredElementCollector(oRevitDocument).WhereElementIsNotElementType().WherePasses(tuArticleDefinitionFilter);
        }

        private static void SaveBestellijst(Bestellijst Bestellijst, string tempPath)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GenerateHeaderString());
            foreach (BestellijstArtikel artikel in Bestellijst.Artikelen)
            {
                // The empty third field lines up with the header's 'Te bestellen aantal' column
                // and is left blank; the length is formatted with the current culture.
                string s = string.Format("{0};{1};;{2};{3}", artikel.Aantal, artikel.RevitLengte, artikel.ArtikelNummer, artikel.ArtikelOmschrijving);
                sb.AppendLine(s);
            }
            // WriteAllText replaces an existing file, so two runs in the same minute share one
            // name and the later run's content remains.
            File.WriteAllText(tempPath, sb.ToString());
        }

        private static string GetFilePath()
        {
            string fileName = "Tu-Bim_Bestellijst_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm");
            // Path.GetTempPath ends with a directory separator, so plain concatenation yields a
            // subfolder of the user's temp directory.
            string filePath = Path.GetTempPath() + @"EVRALIO-bim\";
            CreateFolder(filePath);
            return filePath + fileName + ".csv";
        }

        private static void CreateFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }

        /// <summary>
        /// The five headers match, in order, the five fields written per article in
        /// SaveBestellijst.
        /// </summary>
        private static string GenerateHeaderString()
        {
            return "Revit-instances;Revit-length-total(m);Te bestellen aantal;EVRALIO Artikelnummer;EVRALIO artikelomschrijving";
        }
    }
}
