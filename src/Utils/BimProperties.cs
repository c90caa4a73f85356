/*
 * Downloads an XML properties document from a URL taken from application settings, with the
 * [REVITVERSION] token replaced by the running Revit version, and answers lookups against it. Each
 * constructor loads the document once and synchronously, so a network or parse failure surfaces as
 * an exception from the constructor itself. Every getter selects one entry element by its key
 * attribute and returns its trimmed text, or an empty string when no such entry exists.
 * IsLatestVersion compares the plug-in's own assembly version with one of those entries.
 */
using System;
using System.Xml;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CALVOTRO.Properties;

namespace CALVOTRO.Utils {
    /// <summary>
    /// This class downoads and parses the properties from the EVRALIO-Site.
    /// </summary>
    public class BimProperties {
        /// <summary>
        /// Set by the first two constructors only; the constructor that takes a version string
        /// leaves it null.
        /// </summary>
        internal UIApplication _oUIApplication;

        /// <summary>
        /// Holds the parsed properties document for the lifetime of the object; every getter reads
        /// from it and nothing downloads it again.
        /// </summary>
        private XmlDocument _oBimProperties;

        /// <summary>
        /// Constructor
        /// </summary>
        public BimProperties( ExternalCommandData oExtCmdData ) {
            this._oUIApplication = oExtCmdData.Application;
            // The setting is a URL template; for example a template ending in
            // "[REVITVERSION]/props.xml" ends in "2019/props.xml" when Revit reports version
            // number 2019.
            string sUrl = Properties.Settings.Default.sRvtPropertiesUrl;
            string sRevitVersion = oExtCmdData.Application.Application.VersionNumber;
            sUrl = sUrl.Replace( "[REVITVERSION]" , sRevitVersion );
            _oBimProperties = new XmlDocument( );
            // XmlDocument.Load fetches and parses the URL synchronously; an unreachable address or
            // malformed XML throws here and no instance is created.
            _oBimProperties.Load( sUrl );
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public BimProperties( Autodesk.Revit.ApplicationServices.Application oApp ) {
            // A UIApplication is wrapped around the application services object so that
            // _oUIApplication is set as in the other constructor.
            this._oUIApplication = new UIApplication( oApp );
            string sUrl = Properties.Settings.Default.sRvtPropertiesUrl;
            string sRevitVersion = oApp.VersionNumber;
            sUrl = sUrl.Replace( "[REVITVERSION]" , sRevitVersion );
            _oBimProperties = new XmlDocument( );
            _oBimProperties.Load( sUrl );
        }
        /// <summary>
        /// Lets callers supply the version text directly, without a Revit session; the same token
        /// replacement and download follow.
        /// </summary>
        public BimProperties( string sRevitVersion ) {
            string sUrl = Properties.Settings.Default.sRvtPropertiesUrl;
            sUrl = sUrl.Replace( "[REVITVERSION]" , sRevitVersion );
            _oBimProperties = new XmlDocument( );
            _oBimProperties.Load( sUrl );
        }
        internal bool IsLatestVersion( ) {
            Version oCurrentVersion = GetCurrentVersion( );
            Version oLatestVersion = new Version( GetLatestVersion( ) );
            return oCurrentVersion.CompareTo( oLatestVersion ) >= 0;
        }

        internal string GetLatestVersion( ) {
            // The leading // matches a properties element at any depth; when several entries share
            // the key, SelectSingleNode returns the first in document order.
            string sXPath = "//properties/entry[@key='plugin.current.version']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                // Trimming removes whitespace and line breaks that surround the value inside the
                // element.
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetDownloadURL( ) {
            string sXPath = "//properties/entry[@key='plugin.download.url']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetHelpURL( ) {
            string sXPath = "//properties/entry[@key='plugin.help.url']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetBasketURL( ) {
            // Unlike the other getters this path starts with a single slash, so it matches only
            // when properties is the document's root element.
            string sXPath = "/properties/entry[@key='punchout.basket.url']";

            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetBasketFilledURL( ) {
            string sXPath = "//properties/entry[@key='punchout.basketfilled.url']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetGetBasketURL( ) {
            string sXPath = "//properties/entry[@key='punchout.getbasket.url']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }
        internal string GetEtimProductServiceURL( ) {
            string sXPath = "//properties/entry[@key='webservice.getproduct.url']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetEtimProductServiceSOAPAction( ) {
            string sXPath = "//properties/entry[@key='webservice.getproduct.soap']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetStockAndPriceForItemURL( ) {
            string sXPath = "//properties/entry[@key='webservice.getstockprice.url']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetStockAndPriceForItemSOAPAction( ) {
            string sXPath = "//properties/entry[@key='webservice.getstockprice.soap']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetCalvoTroDienstenURL( ) {
            string sXPath = "//properties/entry[@key='plugin.bimdiensten.url']";
            XmlNode oNodeValue = this._oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetTUWachtwoordVergetenURL( ) {
            string sXPath = "//properties/entry[@key='plugin.wachtwoordvergeten.url']";
            XmlNode oNodeValue = _oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetTUVoordelenURL( ) {
            string sXPath = "//properties/entry[@key='plugin.voordelen.url']";
            XmlNode oNodeValue = _oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetCalvoTroKlantwordenURL( ) {
            string sXPath = "//properties/entry[@key='plugin.klantworden.url']";
            XmlNode oNodeValue = _oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        internal string GetTUDisclaimerURL( ) {
            string sXPath = "//properties/entry[@key='plugin.disclaimer.url']";
            XmlNode oNodeValue = _oBimProperties.SelectSingleNode( sXPath );
            if ( oNodeValue != null ) {
                return oNodeValue.InnerText.Trim( );
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the AssemblyVersion of the assembly that contains this class, not anything from
        /// the downloaded document; IsLatestVersion compares it with the server value.
        /// </summary>
        internal Version GetCurrentVersion( ) {
            return typeof( BimProperties ).Assembly.GetName( ).Version;
        }
    }
}
