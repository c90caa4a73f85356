using System;
using System.Net;
using System.Net.Security;
using System.Text.RegularExpressions;
using CALVOTRO.Utils;

namespace CALVOTRO.WebServices {
    /// <summary>
    /// GetBasket is the TUWebService for retrieving the contents of the basket.
    /// </summary>
    internal class GetBasket : TUWebServiceBase {
        /// <summary>
        /// Filled in as the %4 placeholder of the getbasket URL.
        /// </summary>
        private string _sBasketReference = "";
        /// <summary>
        /// Constructor for GetBasket.
        /// </summary>
        /// <param name="sBasketReference">Readered retrieved from the EVRALIO shop with the shoppingcart.</param>
        /// <param name="oBProp">BIMProperties.</param>
        public GetBasket( string sBasketReference , BimProperties oBProp ) : base( oBProp ) {
            this._sBasketReference = sBasketReference;
        }
        /// <summary>
        /// Call the webservices to retrieve the contents of the basket.
        /// </summary>
        public override bool bCallService( ) {
            try {
                // Validate the server certificate.
                if ( Properties.Settings.Default.bIgnoreSSLErrors.ToLower( ) == "true" ) {
                    ServicePointManager.ServerCertificateValidationCallback = ( a, e, o, x ) => x == SslPolicyErrors.None;
                }
                WebClient oWC = new WebClient( );
                oWC.Headers.Add( "Content-Type" , "application/soap+xml;  charset=utf-8" );
                // Get the credentials from the user
                string sKlantNr = UserCredentials.sGetKlantnummer( );
                string sGebrNaam = UserCredentials.sGetGebruikersnaam( );
                string sWwoord = UserCredentials.sGetWachtwoord( );
                string sURL = _oBIMProperties.GetGetBasketURL( );
                // %1 user name, %2 customer number, %3 password, %4 basket reference: in one pass and
                // escaped, so that a reserved character or a "%3" in a value reaches the server as typed.
                string[] asWaarden = { sGebrNaam , sKlantNr , sWwoord , this._sBasketReference };
                // The digit selects the value: "%1" maps to index 0 and "%4" to index 3. "%5" is
                // not matched and stays literal. Example: a password "a&b" is sent as "a%26b".
                sURL = Regex.Replace( sURL , "%[1-4]" , oMatch => Uri.EscapeDataString( asWaarden[oMatch.Value[1] - '1'] ) );
                // Load issues a GET and parses the reply. Any network or XML error ends in the
                // catch and leaves the previous error text replaced.
                this._oResponse.Load( sURL );
                this._sLastErrorMessage = "";
                return true;
            } catch ( Exception oEx ) {
                this._sLastErrorMessage = oEx.Message;
                return false;
            }
        }
        /// <summary>
        /// Checks if there was an error with retrieving the information.
        /// </summary>
        /// <param name="sTUArtNr">Renriza supplier item Nr.</param>
        /// <param name="sGTIN">TUGTIN</param>
        /// <returns>Returns true when no error occurred, false otherwise.</returns>
        public override bool bStatusIsOk( string sTUArtNr , string sGTIN ) {
            // Ignores both arguments; it reflects only the last error, including one set by
            // sGetXMLValue.
            if ( this._sLastErrorMessage != "" ) { return false; }
            return true;
        }
        public override string sGetBaseXPathTUArtNr( string sCode ) {
            // Both keys share this base path and the code argument is ignored, so base-class
            // lookups always read the first PricatLine.
            return "//BillOfMaterial/BillOfMaterialItems/BillOfMaterialItem/PricatLine";
        }
        public override string sGetBaseXPathGTIN( string sCode ) {
            return "//BillOfMaterial/BillOfMaterialItems/BillOfMaterialItem/PricatLine";
        }
        public string sGetGTIN( ) {
            string sXPath = "//BillOfMaterial/BillOfMaterialItems/BillOfMaterialItem/PricatLine/GTIN"; //Pricat
            // Reads the first basket item only.
            return sGetXMLValue( sXPath );
        }
        public string sGetTUArtNr( ) {
            string sXPath = "//BillOfMaterial/BillOfMaterialItems/BillOfMaterialItem/PricatLine/TradeItemId/TradeItemNumber"; //Pricat
            return sGetXMLValue( sXPath );
        }
        public string sGetSupplierDescription( ) {
            string sXPath = "//BillOfMaterial/BillOfMaterialItems/BillOfMaterialItem/PricatLine/ArticleData/SuppliersDescription/Description";
            return sGetXMLValue( sXPath );
        }
        private string sGetXMLValue( string sXPath ) {
            try {
                // A missing node makes SelectSingleNode return null. The resulting exception is
                // caught, gives an empty string and sets the error, so bStatusIsOk turns false.
                return _oResponse.SelectSingleNode( sXPath ).InnerText;
            } catch ( Exception oEx ) {
                _sLastErrorMessage = oEx.Message;
                return string.Empty;
            }
        }
    }
}
