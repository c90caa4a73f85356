using System;
using System.IO;
using System.Net;
using System.Xml;
using CALVOTRO.Utils;

namespace CALVOTRO.WebServices {
    /// <summary>
    /// Abstract base class for all EVRALIO Webservices. 
    /// The methods decleared as abstract are called in each TUWebService.
    /// </summary>
    public abstract class TUWebServiceBase : TUWebservice {
        /// <summary>BIM Properties downloaded from the BIM website.</summary>
        protected BimProperties _oBIMProperties;
        /// <summary>Response XMLDocument retrieved from the webservice.</summary>
        protected XmlDocument _oResponse;

        /// <summary>Call Web service to retrieve Xmldocument.</summary>
        public abstract bool bCallService( );
        /// <summary>Gets the base xPath for the given GTIN.</summary>
        public abstract string sGetBaseXPathGTIN( string sGTINCode );
        ///<summary>Gets the base xPath for the given TUArtNr.</summary>
        public abstract string sGetBaseXPathTUArtNr( string sTUArtNr );
        /// <summary>The status of the WebService.</summary>
        public abstract bool bStatusIsOk( string sTUArtNr , string sGTIN );

        /// <summary>Contains a message if an error occurred.</summary>
        protected string _sLastErrorMessage = "";
        /// <summary>Constructor for the Abstract Class TUWebService.</summary>
        public TUWebServiceBase( BimProperties oBProp ) {
            // Starts as an empty document, not null. Lookups before bCallService find no node and
            // return an empty value or an empty list.
            this._oResponse = new XmlDocument( );
            _oBIMProperties = oBProp;
        }
        /// <summary>
        /// Gets the message if an error occurred.
        /// </summary>
        /// <returns>Error Message</returns>
        public string sGetLastErrorMessage( ) {
            return this._sLastErrorMessage;
        }
        /// <summary>
        /// Gets the given base xPath.
        /// </summary>
        /// <param name="sTUArtNr">Renriza supplier item Nr.</param>
        /// <param name="sGTINCode">EVRALIO-GTIN</param>
        /// <returns>The xPath for the corresponding Nr.</returns>
        public string sGetBaseXPath( string sTUArtNr , string sGTINCode ) {
            // Only an exact empty string selects the GTIN path. A null sTUArtNr takes the
            // item-number path, where TrimStart throws.
            if ( sTUArtNr != "" ) {
                return sGetBaseXPathTUArtNr( sTUArtNr );
            } else {
                return sGetBaseXPathGTIN( sGTINCode );
            }
        }
        /// <summary>
        /// Gets the give ete value for a given sTUArtNr.
        /// </summary>
        /// <param name="sTUArtNr">Renriza supplier item Nr.</param>
        /// <param name="sGTIN">TUGTIN</param>
        /// <param name="sXPath">The structure where the value can be found</param>
        /// <returns>The xPath as XmlNodeList for the corresponding sTUArtNr.</returns>
        public XmlNodeList oGetXMLValues( string sTUArtNr , string sGTIN , string sXPath ) {
            if ( sTUArtNr != "" ) {
                return this.oGetXMLValuesTUArtNr( sTUArtNr , sXPath );
            } else {
                return this.oGetXMLValuesGTIN( sGTIN , sXPath );
            }
        }
        private XmlNodeList oGetXMLValuesGTIN( string sGTIN , string sXPath ) {
            string sBase = this.sGetBaseXPathGTIN( sGTIN );
            return this.oGetXMLValues( sBase , sXPath );
        }
        private XmlNodeList oGetXMLValuesTUArtNr( string sTUArtNr , string sXPath ) {
            string sBase = this.sGetBaseXPathTUArtNr( sTUArtNr );
            return oGetXMLValues( sBase , sXPath );
        }
        private XmlNodeList oGetXMLValues( string sBase , string sXPath ) {
            try {
                XmlNamespaceManager xNsmgr = new XmlNamespaceManager( this._oResponse.NameTable );
                // Rebuilt on every call. xsi and i map to the same namespace, so either prefix
                // works in caller paths, and a and b cover the stock-and-price response.
                xNsmgr.AddNamespace( "s" , "http://schemas.xmlsoap.org/soap/envelope/" );
                xNsmgr.AddNamespace( "xsi" , "http://www.w3.org/2001/XMLSchema-instance" );
                xNsmgr.AddNamespace( "xsd" , "http://www.w3.org/2001/XMLSchema" );
                xNsmgr.AddNamespace( "a" , "http://schemas.datacontract.org/2004/07/Renriza.NL.WebServices.GetStockAndPrice" );
                xNsmgr.AddNamespace( "b" , "Renriza.NL.WebServices.GetStockAndPrice" );
                xNsmgr.AddNamespace( "i" , "http://www.w3.org/2001/XMLSchema-instance" );
                // Plain concatenation: sXPath must begin with "/" or "[" to continue the base
                // path, for example base + "/MetaData/ResponseStatus".
                string sSearchString = sBase + sXPath;
                // Returns an empty list when nothing matches. Null comes only from the catch, when
                // the expression is invalid, so callers must handle both.
                return this._oResponse.SelectNodes( sSearchString , xNsmgr );
            } catch ( Exception oEx ) {
                _sLastErrorMessage = oEx.Message;
                return null;
            }
        }

        /// <summary>
        /// Gets the give ete value for a given sTUArtNr.
        /// </summary>
        /// <param name="sTUArtNr">Renriza supplier item Nr.</param>
        /// <param name="sGTIN">TUGTIN</param>
        /// <param name="sXPath">The structure where the value can be found</param>
        /// <returns>The text of the xPath for the corresponding sTUArtNr.</returns>
        public string sGetXMLValue( string sTUArtNr , string sGTIN , string sXPath ) {
            if ( sTUArtNr != "" ) {
                return this.sGetXMLValueTUArtNr( sTUArtNr , sXPath );
            } else {
                return this.sGetXMLValueGTIN( sGTIN , sXPath );
            }
        }
        private string sGetXMLValueGTIN( string sGTIN , string sXPath ) {
            string sBase = this.sGetBaseXPathGTIN( sGTIN );
            return this.sGetXMLValue( sBase , sXPath );
        }
        private string sGetXMLValueTUArtNr( string sTUArtNr , string sXPath ) {
            string sBase = this.sGetBaseXPathTUArtNr( sTUArtNr );
            return this.sGetXMLValue( sBase , sXPath );
        }
        private string sGetXMLValue( string sBase , string sXPath ) {
            try {
                XmlNamespaceManager xNsmgr = new XmlNamespaceManager( this._oResponse.NameTable );
                xNsmgr.AddNamespace( "s" , "http://schemas.xmlsoap.org/soap/envelope/" );
                xNsmgr.AddNamespace( "xsi" , "http://www.w3.org/2001/XMLSchema-instance" );
                xNsmgr.AddNamespace( "xsd" , "http://www.w3.org/2001/XMLSchema" );
                xNsmgr.AddNamespace( "a" , "http://schemas.datacontract.org/2004/07/Renriza.NL.WebServices.GetStockAndPrice" );
                xNsmgr.AddNamespace( "b" , "Renriza.NL.WebServices.GetStockAndPrice" );
                xNsmgr.AddNamespace( "i" , "http://www.w3.org/2001/XMLSchema-instance" );
                string sSearchString = sBase + sXPath;
                // Only the first match is read. With no match, the exception is caught and an
                // empty string is returned, so an empty result can mean an empty element or a
                // missing node.
                return this._oResponse.SelectSingleNode( sSearchString , xNsmgr ).InnerText;
            } catch ( Exception oEx ) {
                _sLastErrorMessage = oEx.Message;
                return "";
            }
        }
        /// <summary>
        /// Method for creating a webrequest.
        /// </summary>
        /// <param name="sURL">WebService URL</param>
        /// <param name="sAction">SOAPAction</param>
        /// <returns>HttpWebRequestObject</returns>
        protected static HttpWebRequest oCreateWebRequest( string sURL , string sAction ) {
            // The cast throws for a URL that is not http or https. An empty URL, as returned for a
            // missing property, throws UriFormatException.
            HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create( sURL );
            oRequest.Headers.Add( "SOAPAction" , sAction );
            // Text/xml with a separate SOAPAction header is the SOAP 1.1 form; the action comes
            // from the properties file.
            oRequest.ContentType = "text/xml;charset=\"utf-8\"";
            oRequest.Accept = "text/xml";
            oRequest.Method = "POST";
            return oRequest;
        }
        /// <summary>
        /// Inserts the xml envelope into the web request.
        /// </summary>
        /// <param name="oSoapEnvelopeXml">Soap Document containing the request envelope.</param>
        /// <param name="oWebRequest">Webrequest containing the url and soapaction.</param>
        protected static void vInsertSoapEnvelopeIntoWebRequest( XmlDocument oSoapEnvelopeXml , HttpWebRequest oWebRequest ) {
            // Must run before BeginGetResponse. Disposing the stream completes the request body.
            using ( Stream stream = oWebRequest.GetRequestStream( ) ) {
                oSoapEnvelopeXml.Save( stream );
            }
        }
    }
}
