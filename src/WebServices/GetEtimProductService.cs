/*
 * Queries the ETIM product web service for a batch of item numbers and GTINs and answers per-item
 * lookups against the reply. Callers first add codes with vAddNr, which keeps two duplicate-free
 * lists. bCallService then builds a SOAP envelope with the stored user credentials in its header
 * and one request line per code, posts it, waits for the reply and loads it into the shared
 * _oResponse document. After that, the base-class value lookups use the base XPaths defined here,
 * which select a response line by supplier item number or GTIN with leading zeros removed, and
 * bStatusIsOk reads that line's status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using CALVOTRO.Utils;

namespace CALVOTRO.WebServices {
    /// <summary>
    /// GetEtimProductService gets ETIM and EVRALIO-Attributes of one or more Products.
    /// </summary>
    public class GetEtimProductService : TUWebServiceBase {
        /// <summary>Request product for the EVRALIO-GTIN</summary>
        public const int REQUEST_ON_GTIN = 1;
        /// <summary>Request product for the supplier item nr.</summary>
        public const int REQUEST_ON_TUARTNR = 2;
        /// <summary>
        /// Item numbers, in order of first addition; they are sent before the GTINs and so take the
        /// lowest line numbers.
        /// </summary>
        private List<string> oListNrsTU = new List<string>( );
        private List<string> oListNrsGTIN = new List<string>( );
        /// <summary>Constructor for the Class GetEtimProductService.</summary>
        public GetEtimProductService( BimProperties oBProp ) : base( oBProp ) { }
        /// <summary>
        /// Receives the value to be added to the request.
        /// </summary>
        public void vAddNr( string sCode, int iBasedOnType ) {
            // Any type other than the two constants is ignored without error.
            switch ( iBasedOnType ) {
                case REQUEST_ON_GTIN:
                    this.AddNr( this.oListNrsGTIN, sCode );
                    break;
                case REQUEST_ON_TUARTNR:
                    this.AddNr( this.oListNrsTU, sCode );
                    break;
                default:
                    break;
            }
        }
        private void AddNr( List<string> oList, string sCode ) {
            // The duplicate check is an exact string comparison, so "0123" and "123" are both kept
            // and sent as two lines.
            if ( !oList.Contains( sCode ) ) {
                oList.Add( sCode );
            }
        }
        /// <summary>
        /// The number of request lines in the request.
        /// </summary>
        public int GetNrOfRequestLines( ) {
            // Counts distinct codes across both lists; zero means bCallService would send an
            // envelope with an empty request-lines element.
            return this.oListNrsGTIN.Count + this.oListNrsTU.Count;
        }
        /// <summary>
        /// Calls the Web service to retrieve the Etim information.
        /// </summary>
        public override bool bCallService( ) {
            try {
                // Validate the server certificate.
                if ( Properties.Settings.Default.bIgnoreSSLErrors.ToLower( ) == "true" ) {
                    // The callback is assigned on the static ServicePointManager, so it applies to
                    // every later HTTPS request in the process, not only this one.
                    ServicePointManager.ServerCertificateValidationCallback = ( a, e, o, x ) => x == SslPolicyErrors.None;
                }
                string sURL = base._oBIMProperties.GetEtimProductServiceURL( );
                string sSoapAction = base._oBIMProperties.GetEtimProductServiceSOAPAction( );
                // Uses the lists as they stand at call time; codes added afterwards need another
                // call.
                XmlDocument xDocRequest = oCreateSoapEnvelope( sGetRequestLines( ) );
                HttpWebRequest oRequest = oCreateWebRequest( sURL, sSoapAction );
                vInsertSoapEnvelopeIntoWebRequest( xDocRequest, oRequest );
                // BeginGetResponse followed by WaitOne blocks the calling thread until the reply
                // arrives, with no time limit, so the call behaves synchronously.
                IAsyncResult iAsyncRes = oRequest.BeginGetResponse( null, null );
                iAsyncRes.AsyncWaitHandle.WaitOne( );
                string sResult = "";
                // EndGetResponse throws WebException for HTTP error statuses and connection
                // failures; those reach the first catch below.
                using ( WebResponse oResponse = oRequest.EndGetResponse( iAsyncRes ) ) {
                    using ( StreamReader oStreamReader = new StreamReader( oResponse.GetResponseStream( ) ) ) {
                        sResult = oStreamReader.ReadToEnd( );
                    }
                }
                // Removing this exact default-namespace declaration lets the unprefixed element
                // names in the XPaths match. The match is literal, so a reply that declares the
                // namespace with other spacing or quoting keeps it, and the lookups then find
                // nothing.
                sResult = sResult.Replace( " xmlns=\"Renriza.NL.WebServices.GetEtimProductService\"" , "" );
                // Replaces any earlier response; every lookup after this reads the new document.
                base._oResponse.LoadXml( sResult );
                _sLastErrorMessage = string.Empty;
                return true;
            } catch ( WebException ) {
                // Web failures get a localized message; other failures, such as malformed reply
                // XML rejected by LoadXml, keep the exception's own message.
                this._sLastErrorMessage = LangResource.sGetText( "Selectie_FoutWebservice" );
            } catch ( Exception oEx ) {
                this._sLastErrorMessage = oEx.Message;
            }
            return false;
        }
        private string sGetRequestLines( ) {
            string sRequestLines = string.Empty;
            int iLineNumber = 1;
            foreach ( string sArtNr in this.oListNrsTU ) {
                sRequestLines += "<son:GetEtimProductRequestLine>";
                sRequestLines += "<son:LineNumber>" + iLineNumber.ToString( ) + "</son:LineNumber>";
                // SecurityElement.Escape replaces &, <, >, quote and apostrophe with entities, so
                // a code cannot break the envelope's XML.
                sRequestLines += "<son:TradeItemID>" + SecurityElement.Escape( sArtNr ) + "</son:TradeItemID>";
                sRequestLines += "</son:GetEtimProductRequestLine>";
                iLineNumber++;
            }
            foreach ( string sArtNr in this.oListNrsGTIN ) {
                sRequestLines += "<son:GetEtimProductRequestLine>";
                sRequestLines += "<son:LineNumber>" + iLineNumber.ToString( ) + "</son:LineNumber>";
                sRequestLines += "<son:GTIN>" + SecurityElement.Escape( sArtNr ) + "</son:GTIN>";
                // GTIN lines also carry an empty TradeItemID element.
                sRequestLines += "<son:TradeItemID></son:TradeItemID>";
                sRequestLines += "</son:GetEtimProductRequestLine>";
                iLineNumber++;
            }
            return sRequestLines;
        }
        /// <summary>
        /// Gets the XmlNode of the given Nr.
        /// </summary>
        /// <param name="sTUArtNr">Renriza supplier item nr.</param>
        /// <returns>XMLNode of the corresponding response.</returns>
        public XmlNode oGetResponseLineBasedOnTUArtNr( string sTUArtNr ) {
            // Leading zeros are dropped before matching, so "000123" finds a line whose identifier
            // text is "123" but not one that reads "000123"; an all-zero code becomes empty.
            string sTUArtNrNoZeros = sTUArtNr.TrimStart( new char[] { '0' } );
            XmlNamespaceManager xNsmgr = new XmlNamespaceManager( this._oResponse.NameTable );
            xNsmgr.AddNamespace( "s" , "http://schemas.xmlsoap.org/soap/envelope/" );
            // Envelope and Body need the s prefix because the SOAP namespace is left in place; the
            // inner elements are unprefixed because their namespace was stripped in bCallService.
            string sSearchString = "//s:Envelope/s:Body/GetEtimProductResponse/GetEtimProductResponseLines/GetEtimProductResponseLine[TradeItemLine[TradeItemIdentification[SuppliersTradeItemIdentification[text()='" + sTUArtNrNoZeros + "']]]]";
            return this._oResponse.SelectSingleNode( sSearchString , xNsmgr );
        }
        /// <summary>
        /// Gets the XmlNode of the given Nr.
        /// </summary>
        /// <param name="sGTINCode">EVRALIO-GTIN</param>
        /// <returns>XMLNode of the corresponding response.</returns>
        public XmlNode oGetResponseLineBasedOnGTIN( string sGTINCode ) {
            string sGTINCodeNoZeros = sGTINCode.TrimStart( new char[] { '0' } );
            XmlNamespaceManager xNsmgr = new XmlNamespaceManager( this._oResponse.NameTable );
            xNsmgr.AddNamespace( "s" , "http://schemas.xmlsoap.org/soap/envelope/" );
            string sSearchString = "//s:Envelope/s:Body/GetEtimProductResponse/GetEtimProductResponseLines/GetEtimProductResponseLine[TradeItemLine[TradeItemIdentification[GTIN[text()='" + sGTINCodeNoZeros + "']]]]";
            return this._oResponse.SelectSingleNode( sSearchString , xNsmgr );
        }
        /// <summary>
        /// Gets the give XPath.
        /// </summary>
        /// <param name="sGTINCode">EVRALIO-GTIN</param>
        /// <returns>The ItemValue of the xPath for the corresponding sGTINCode.</returns>
        public override string sGetBaseXPathGTIN( string sGTINCode ) {
            string sGTINCodeNoZeros = sGTINCode.TrimStart( new char[] { '0' } );
            // Starts with // and skips the envelope; the base class appends a relative tail such
            // as "/MetaData/ResponseStatus" to this string.
            return "//GetEtimProductResponse/GetEtimProductResponseLines/GetEtimProductResponseLine[TradeItemLine[TradeItemIdentification[GTIN[text()='" + sGTINCodeNoZeros + "']]]]";
        }
        /// <summary>
        /// Gets the give XPath.
        /// </summary>
        /// <param name="sTUArtNr">Renriza supplier item Nr.</param>
        /// <returns>ItemValue of the xPath for the corresponding sTUArtNr.</returns>
        public override string sGetBaseXPathTUArtNr( string sTUArtNr ) {
            string sTUArtNrNoZeros = sTUArtNr.TrimStart( new char[] { '0' } );
            return "//GetEtimProductResponse/GetEtimProductResponseLines/GetEtimProductResponseLine[TradeItemLine[TradeItemIdentification[SuppliersTradeItemIdentification[text()='" + sTUArtNrNoZeros + "']]]]";
        }
        /// <param name="sTUArtNr">Renriza supplier item Nr.</param>
        /// <param name="sGTIN">TUGTIN</param>
        public override bool bStatusIsOk( string sTUArtNr , string sGTIN ) {
            bool bRetValue = false;
            if ( this._oResponse != null ) {

                // The base class uses the item number when it is non-empty and the GTIN otherwise.
                // A missing status node yields an empty string, and the comparison ignores case,
                // so "OK" and "ok" both pass.
                string sStatus = this.sGetXMLValue( sTUArtNr , sGTIN , "/MetaData/ResponseStatus" );
                if ( sStatus != null && sStatus.ToLower( ) == "ok" ) {
                    bRetValue = true;
                } else {
                    // The note becomes the error message; when no note exists it is an empty
                    // string, so a failed status can leave the message empty.
                    string sMessage = sGetXMLValue( sTUArtNr , sGTIN , "/MetaData/Note" );
                    this._sLastErrorMessage = sMessage;
                }
            }
            return bRetValue;
        }
        /// <summary>
        /// Makes it possible to test credentials without having to compare database tables.
        /// </summary>
        public bool bValidateCredentials( string sKlantNr, string sGebrNaam, string sWwoord ) {
            // Sends the same kind of request with the given credentials and no request lines; any
            // successful HTTP reply counts as valid. The reply body is read and discarded, so
            // _oResponse is left unchanged.
            try {
                // Validate the server certificate.
                if ( Properties.Settings.Default.bIgnoreSSLErrors.ToLower( ) == "true" ) {
                    ServicePointManager.ServerCertificateValidationCallback = ( a, e, o, x ) => x == SslPolicyErrors.None;
                }

                string sURL = base._oBIMProperties.GetEtimProductServiceURL( );
                string sSoapAction = base._oBIMProperties.GetEtimProductServiceSOAPAction( );
                XmlDocument xDocRequest = oCreateSoapEnvelope( sKlantNr, sGebrNaam, sWwoord, "" );
                HttpWebRequest oRequest = oCreateWebRequest( sURL, sSoapAction );
                vInsertSoapEnvelopeIntoWebRequest( xDocRequest, oRequest );
                IAsyncResult iAsyncRes = oRequest.BeginGetResponse( null, null );
                iAsyncRes.AsyncWaitHandle.WaitOne( );
                using ( WebResponse oResponse = oRequest.EndGetResponse( iAsyncRes ) ) {
                    using ( StreamReader oStreamReader = new StreamReader( oResponse.GetResponseStream( ) ) ) {
                        string sResult = oStreamReader.ReadToEnd( );
                    }
                }
                return true;
            } catch ( WebException ) {
                // Every web failure here is reported as wrong login details, whatever its actual
                // cause.
                this._sLastErrorMessage = LangResource.sGetText( "Login_FoutieveGegevens" );
            } catch ( Exception oEx ) {
                this._sLastErrorMessage = oEx.Message;
            }
            return false;
        }
        /// <summary>
        /// Fills the header from the stored user credentials; bValidateCredentials calls the other
        /// overload directly to send credentials passed in by its caller.
        /// </summary>
        private static XmlDocument oCreateSoapEnvelope( string sRequestLines ) {

            // Get the credentials from the user
            string sKlantNr = UserCredentials.sGetKlantnummer( );
            string sGebrNaam = UserCredentials.sGetGebruikersnaam( );
            string sWwoord = UserCredentials.sGetWachtwoord( );
            return oCreateSoapEnvelope( sKlantNr, sGebrNaam, sWwoord, sRequestLines );
        }
        private static XmlDocument oCreateSoapEnvelope( string sKlantNr, string sGebrNaam, string sWwoord, string sRequestLines ) {
            string sSOAPEnvelope = "";
            sSOAPEnvelope += "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:son=\"Renriza.NL.WebServices.GetEtimProductService\">";
            sSOAPEnvelope += "<soapenv:Header>";
            sSOAPEnvelope += "<son:ServiceAuthenticator>";
            // Credentials are escaped like the codes, so characters such as & in a password stay
            // literal text.
            sSOAPEnvelope += "<son:LoginID>" + SecurityElement.Escape( sKlantNr ) + "</son:LoginID>";
            sSOAPEnvelope += "<son:Account>" + SecurityElement.Escape( sGebrNaam ) + "</son:Account>";
            sSOAPEnvelope += "<son:Password>" + SecurityElement.Escape( sWwoord ) + "</son:Password>";
            sSOAPEnvelope += "</son:ServiceAuthenticator>";
            sSOAPEnvelope += "</soapenv:Header>";
            sSOAPEnvelope += "<soapenv:Body>";
            sSOAPEnvelope += "<son:GetEtimProductRequest>";
            sSOAPEnvelope += "<!--Optional:-->";
            sSOAPEnvelope += "<son:GetEtimProductRequestLines>";

            // An empty string leaves the request-lines element empty, as in bValidateCredentials.
            if ( sRequestLines != "" ) {
                sSOAPEnvelope += sRequestLines;
            }
            sSOAPEnvelope += "</son:GetEtimProductRequestLines>";
            sSOAPEnvelope += "</son:GetEtimProductRequest>";
            sSOAPEnvelope += "</soapenv:Body>";
            sSOAPEnvelope += "</soapenv:Envelope>";
            XmlDocument xDoc = new XmlDocument( );
            // Parsing the built string checks that it is well-formed XML; a failure throws
            // XmlException, which bCallService reports through its general catch.
            xDoc.LoadXml( sSOAPEnvelope );
            return xDoc;
        }
    }
}
