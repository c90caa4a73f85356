/*
 * Maps a parameter name to its storage group and its source, using ParameterGrouping.xml in the
 * assembly's directory. The file is loaded on first use and cached in a static XmlDocument, so
 * later edits to the file are not seen while the process runs. For a matching parameter element,
 * the group comes from the text of its first child and the source from the text of its second
 * child. No match, an unexpected text or any exception gives NietBekend.
 */
using System.IO;
using System.Reflection;
using System.Xml;

namespace CALVOTRO.Models
{
    internal static class ParameterGrouping
    {
        /// <summary>
        /// The path is built once, when the class is first used, from the assembly directory that
        /// RevitController reports.
        /// </summary>
        private static string ParameterGroupingFile = Revit.RevitController.sAssemblyDirectory + "\\ParameterGrouping.xml";
        private static XmlDocument XmlDocument = null;

        internal static ParameterGroup GetParameterGroupFromParameterName(string ParameterName)
        {
            try
            {
                // The document is loaded on first use, and every call after that reuses it.
                if (XmlDocument == null) { LoadXmlDocument(); }
                XmlNode parameterNode = FindParameterNode(ParameterName);

                if (parameterNode != null)
                {
                    // The child is chosen by position, not by name. Because XmlDocument drops
                    // insignificant whitespace by default, the first child is the first element.
                    // The text must match exactly, so "artikelinformatie" in lower case gives
                    // NietBekend.
                    string groupNameOfParameterNode = parameterNode.FirstChild.InnerText;

                    if (groupNameOfParameterNode == "ArtikelInformatie") { return ParameterGroup.ArtikelInformatie; }
                    if (groupNameOfParameterNode == "BestelInformatie") { return ParameterGroup.BestelInformatie; }
                    if (groupNameOfParameterNode == "ETIMInformatie") { return ParameterGroup.ETIMInformatie; }
                    if (groupNameOfParameterNode == "LeveranciersInformatie") { return ParameterGroup.LeveranciersInformatie; }
                    if (groupNameOfParameterNode == "LeverInformatie") { return ParameterGroup.LeverInformatie; }
                    if (groupNameOfParameterNode == "PrijsInformatie") { return ParameterGroup.PrijsInformatie; }
                    if (groupNameOfParameterNode == "NietGegroepeerdeInformatie") { return ParameterGroup.NietGegroepeerd; }
                }
            }
            catch (System.Exception)
            {
            }
            return ParameterGroup.NietBekend;
        }

        internal static ParameterSource GetParameterSourceFromParameterName(string ParameterName)
        {
            try
            {
                if (XmlDocument == null) { LoadXmlDocument(); }
                XmlNode parameterNode = FindParameterNode(ParameterName);

                if (parameterNode != null)
                {
                    // The source is read from the second child by position, and only "Artikel" and
                    // "Prijs" are recognized. Example: a text of "Prijs" returns
                    // ParameterSource.Prijs, and a missing second child throws, which the catch
                    // turns into NietBekend.
                    string groupNameOfParameterNode = parameterNode.FirstChild.NextSibling.InnerText;

                    if (groupNameOfParameterNode == "Artikel") { return ParameterSource.Artikel; }
                    if (groupNameOfParameterNode == "Prijs") { return ParameterSource.Prijs; }
                }
            }
            catch (System.Exception)
            {
            }
            return ParameterSource.NietBekend;
        }

        private static XmlNode FindParameterNode(string ParameterName)
        {
            // Scans every parameter element under the root and returns the first whose name
            // attribute matches exactly. Elements with no name attribute are skipped.
            foreach (XmlNode node in XmlDocument.SelectNodes("/parameters/parameter"))
            {
                XmlAttribute nameAttribute = node.Attributes["name"];
                if (nameAttribute != null && nameAttribute.Value == ParameterName) { return node; }
            }
            return null;
        }

        private static void LoadXmlDocument()
        {
            XmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not fetched while
            // it loads.
            XmlDocument.XmlResolver = null;
            XmlDocument.Load(ParameterGroupingFile);
        }
    }
}
