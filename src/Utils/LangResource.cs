/*
 * Looks up a localized string by key in the LangRes resources of the assembly loaded by name,
 * using the current culture with resource fallback, and returns an empty string when no value
 * exists.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace CALVOTRO.Utils {
    internal class LangResource {
        public static string sGetText( string sKeyName ) {
            string sRetValue;
            CultureInfo oCInfo = CultureInfo.CurrentCulture;
            Assembly oAssembly = Assembly.Load( "EVRALIO-BIM" );
            ResourceManager oRManager = new ResourceManager( "CALVOTRO.Languages.LangRes" , oAssembly );
            sRetValue = oRManager.GetString( sKeyName , oCInfo );

            if ( sRetValue == null ) {
                return string.Empty;
            } else {
                return sRetValue;
            }
        }
    }
}
