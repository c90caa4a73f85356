/*
 * Wraps Revit's LookupParameter so callers can fetch an element's parameter by name.
 */
using Autodesk.Revit.DB;

namespace CALVOTRO.Helper
{
    static class ParameterHelper
    {
        static internal Parameter GetParameterFromElement(Element oElement, string sParamName)
        {
            // Revit returns null when no parameter has this name.
            return oElement.LookupParameter(sParamName);
        }
       


    }
}
