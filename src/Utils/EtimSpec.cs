/*
 * Loads an ETIM classification XML file that sits next to the executing assembly, once per
 * instance, and answers lookups of class, feature, value and unit texts by code. Each lookup
 * builds an XPath from the code and returns the cached answer when that exact XPath was resolved
 * before. Otherwise it queries the document and caches the result only when a node was found.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace CALVOTRO.Utils {
    /// <summary>
    /// EtimSpec is an Utility class that is able to provide information about Etim Classification, Features, Values and Units.
    /// </summary>
    public class EtimSpec {
        /// <summary>
        /// Filled in the constructor; all lookups read this document and never change it.
        /// </summary>
        private XmlDocument _oEtimClassification = new XmlDocument( );
        /// <summary>
        /// Keyed by the complete XPath string, so the same code looked up by two different methods
        /// gets two separate entries. Misses are not stored, so an unknown code queries the
        /// document again each time.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> _oEtimCache = new System.Collections.Generic.Dictionary<string, string>( );
        private string _sLastErrorOccurred = string.Empty;

        /// <summary>public constructor</summary>
        public EtimSpec( ) {
            // Loading happens in the constructor, so a missing or malformed file throws from new
            // EtimSpec() rather than from a lookup.
            vLoadEtimClassification( );
        }
        /// <summary>returns any errors that occurred</summary>
        public string sGetLastErrorOccurred( ) {
            return _sLastErrorOccurred;
        }
        private void vLoadEtimClassification( ) {
            string sFilename = Properties.Settings.Default.sEtimFilename;
            // The file name comes from application settings and is joined to the assembly folder
            // with a forward slash, which Windows file paths accept.
            using ( XmlTextReader oReader = new XmlTextReader( sAssemblyDirectory + "/" + sFilename ) ) {
                // With namespace processing off, prefixed element names are read as plain names,
                // so the unprefixed XPaths below match them directly.
                oReader.Namespaces = false;
                // A null resolver keeps the reader from fetching external DTDs or entities that
                // the file references.
                oReader.XmlResolver = null;
                _oEtimClassification.Load( oReader );
            }
        }
        /// <summary>Returns the directory of the Etim files</summary>
        public static string sAssemblyDirectory {
            get {
                // CodeBase is a file URI, and UriBuilder exposes its path part with special
                // characters still percent-escaped.
                UriBuilder oUri = new UriBuilder( Assembly.GetExecutingAssembly( ).CodeBase );
                // Unescaping restores characters such as spaces before the folder is taken; for
                // example, a path ending "Program%20Files/App/x.dll" yields a folder ending
                // "Program Files\App".
                return Path.GetDirectoryName( Uri.UnescapeDataString( oUri.Path ) );
            }
        }
        /// <summary>
        /// Returns the description of a Etim class based on the class code.
        /// </summary>
        public string sGetClassDescription( string sEtimClassCode ) {
            // Matches a Class whose Code child has exactly the given text and returns its Dutch
            // (nl-NL) description; the code must match character for character, including any
            // leading zeros.
            string sXPath = "//IXF/Classes/Class[Code[text()='" + sEtimClassCode + "']]/Translations/Translation[@language='nl-NL']/Description";
            if ( this._oEtimCache.ContainsKey( sXPath ) ) {
                return this._oEtimCache[sXPath];
            }

            XmlNode oNodeValue = this._oEtimClassification.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                this._oEtimCache.Add( sXPath , oNodeValue.InnerText );
                return oNodeValue.InnerText;
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the type of a Etim feature, e.g. measurable, logical or text.
        /// </summary>
        public string sGetType( string sEtimFeatureCode ) {
            string sXPath = "//IXF/Features/Feature[Code[text()='" + sEtimFeatureCode + "']]/Type";
            if ( this._oEtimCache.ContainsKey( sXPath ) ) {
                return this._oEtimCache[sXPath];
            }

            XmlNode oNodeValue = this._oEtimClassification.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                this._oEtimCache.Add( sXPath , oNodeValue.InnerText );
                return oNodeValue.InnerText;
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the description of a etim code.
        /// </summary>
        public string sGetDesc( string sEtimFeatureCode ) {
            string sXPath = "//IXF/Features/Feature[Code[text()='" + sEtimFeatureCode + "']]/Translations/Translation[@language='nl-NL']/Description";
            if ( this._oEtimCache.ContainsKey( sXPath ) ) {
                return this._oEtimCache[sXPath];
            }

            XmlNode oNodeValue = this._oEtimClassification.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                this._oEtimCache.Add( sXPath , oNodeValue.InnerText );
                return oNodeValue.InnerText;
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the value of a etim value.
        /// </summary>
        public string sGetValueDesc( string sEtimValueCode ) {

            string sXPath = "//IXF/Values/Value[Code[text()='" + sEtimValueCode + "']]/Translations/Translation[@language='nl-NL']/Description";
            if ( this._oEtimCache.ContainsKey( sXPath ) ) {
                return this._oEtimCache[sXPath];
            }

            XmlNode oNodeValue = this._oEtimClassification.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                this._oEtimCache.Add( sXPath , oNodeValue.InnerText );
                return oNodeValue.InnerText;
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the unit of a etim unit.
        /// </summary>
        public string sGetUnitDesc( string sEtimUnitCode ) {

            // Unlike the other lookups, this one returns the unit's Abbreviation element rather
            // than a Description.
            string sXPath = "//IXF/Units/Unit[Code[text()='" + sEtimUnitCode + "']]/Translations/Translation[@language='nl-NL']/Abbreviation";
            if ( this._oEtimCache.ContainsKey( sXPath ) ) {
                return this._oEtimCache[sXPath];
            }

            XmlNode oNodeValue = this._oEtimClassification.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                this._oEtimCache.Add( sXPath , oNodeValue.InnerText );
                return oNodeValue.InnerText;
            }
            return string.Empty;
        }
    }
}
