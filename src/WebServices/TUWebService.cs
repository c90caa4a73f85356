using System.Xml;

namespace CALVOTRO.WebServices
{
    /// <summary>
    /// Gemeenschappelijke interface voor de webservices die artikelgegevens als XML leveren.
    /// </summary>
    public interface TUWebservice
    {
        string sGetLastErrorMessage();

        bool bCallService();

        string sGetBaseXPathGTIN(string sGTIN);

        string sGetBaseXPathTUArtNr(string sTUArtNr);

        /// <summary>
        /// Every lookup takes both sTUArtNr and sGTIN, and each key has its own base XPath.
        /// </summary>
        bool bStatusIsOk(string sTUArtNr, string sGTIN);

        /// <summary>
        /// In TUWebServiceBase a non-empty sTUArtNr takes precedence over sGTIN, and a failed
        /// lookup returns an empty string instead of throwing.
        /// </summary>
        string sGetXMLValue(string sTUArtNr, string sGTIN, string sXPath);

        /// <summary>
        /// Returns the matching nodes as a list, where sGetXMLValue returns one string.
        /// </summary>
        XmlNodeList oGetXMLValues(string sTUArtNr, string sGTIN, string sXPath);
    }
}
