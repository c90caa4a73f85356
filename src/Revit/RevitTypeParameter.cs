/*
 * Type-bound counterpart of RevitInstanceParameter: the constructor marks the binding as type, and
 * bBind returns the result of SetParameters, turning any exception into a message in
 * _sLastErrorMessage and false.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CALVOTRO.Languages;
using CALVOTRO.Helper;
using CALVOTRO.Utils;



namespace CALVOTRO.Revit
{
    public class RevitTypeParameter : RevitParameter
    {
        public RevitTypeParameter(Element oRvtElemId, string sParamName, string sParamValue, string sDatatype, string sParamGroup, UIApplication oApp)
            : base(oRvtElemId, sParamName, sParamValue, sDatatype, sParamGroup, oApp)
        {
            _iParamBinding = BINDING_TYPE;
        }
        public bool bBind()
        {
            try
            {
                return SetParameters();
            }
            catch (Exception ex)
            {
                _sLastErrorMessage = "Error setting parameter " + _sParamName + ". Detail: " + ex.Message;
                return false;
            }
        }

        private bool SetParameters()
        {
            return true;
        }        
    }
}
