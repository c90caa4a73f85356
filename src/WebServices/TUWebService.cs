namespace CALVOTRO.WebServices {
    public interface TUWebservice {
        bool bCallService( );
        bool bStatusIsOk( string sTUArtNr , string sGTIN );
        string sGetBaseXPathTUArtNr( string sCode );
        string sGetBaseXPathGTIN( string sCode );
    }
}
