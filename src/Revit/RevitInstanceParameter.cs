/*
 * Writes one text value into an element's instance parameter, first creating and binding a shared
 * parameter when the element lacks it. bBind runs the write and turns any exception into a message
 * in _sLastErrorMessage and a false result. When the parameter is missing, oCreateParam finds or
 * creates the EVRALIO group and the definition in the current shared parameter file. It binds that
 * definition as an instance parameter to a fixed set of MEP and electrical categories, then reads
 * the parameter from the element again. The text value is converted according to the parameter's
 * storage type.
 */
using System;
using System.Globalization;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CALVOTRO.Helper;


namespace CALVOTRO.Revit
{
    public class RevitInstanceParameter : RevitParameter
    {
        public RevitInstanceParameter(Element oRvtElem, string sParamName, string sParamValue, string sDatatype, string sParamGroup, UIApplication oApp)
            : base(oRvtElem, sParamName, sParamValue, sDatatype, sParamGroup, oApp)
        {
            // Marks this parameter as instance-bound for the base class.
            _iParamBinding = BINDING_INSTANCE;
        }

        public bool bBind()
        {
            try
            {
                // Exceptions from parsing, creating or binding all end here and become the error
                // message.
                return bSetParameters();
            }
            catch (Exception ex)
            {
                _sLastErrorMessage = "Error setting parameter " + _sParamName + ". Detail: " + ex.Message;
                return false;
            }
        }

        private bool bSetParameters()
        {
            if (_oRevitElement != null)
            {
                Parameter oRvtParam = ParameterHelper.GetParameterFromElement(_oRevitElement, _sParamName);
                // If creation fails, oRvtParam stays null and the following IsReadOnly access
                // throws, which bBind turns into an error message.
                if (oRvtParam == null)
                {
                    // The parameter does not exist yet. Let's create it...
                    oRvtParam = oCreateParam(_oRevitElement);
                }
                // Read-only parameters are left as they are, and the method still returns true.
                if (!oRvtParam.IsReadOnly)
                {
                    switch (oRvtParam.StorageType)
                    {
                        case StorageType.Double:
                            // An empty value leaves numeric parameters unchanged.
                            if (_sParamValue.Length > 0)
                            {
                                // Parsed with en-US rules and NumberStyles.Any, so '1,234.5'
                                // becomes 1234.5 whatever the user's locale; text that cannot be
                                // parsed throws.
                                Double fParamValue = Double.Parse(_sParamValue, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"));
                                oRvtParam.Set(fParamValue);
                            }
                            break;
                        case StorageType.Integer:
                            if (_sParamValue.Length > 0)
                            {
                                int iParamValue = Int32.Parse(_sParamValue, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"));
                                oRvtParam.Set(iParamValue);
                            }
                            break;
                        case StorageType.String:
                            // Strings are set as given, including empty ones.
                            oRvtParam.Set(_sParamValue);
                            break;
                        default:
                            // Other storage types, such as ElementId, end the write with false.
                            _sLastErrorMessage = "Parameter has an unsupported storage type.";
                            return false;
                    }
                }
                return true;
            }
            else
            {
                _sLastErrorMessage = "Element not found (" + _oRevitElement?.Id + ")";
                return false;
            }
        }

        /// <summary>
        /// The order matters: the definition must exist before it can be bound, and the parameter
        /// only appears on the element once the binding is in place, so it is looked up again at
        /// the end.
        /// </summary>
        private Parameter oCreateParam(Element oElem)
        {
            DefinitionGroup oParamGroup = oGetSharedParameterGroup();
            Definition oParamDef = oGetSharedParameterDefinition(oParamGroup);
            vAddBinding(oParamDef);
            return ParameterHelper.GetParameterFromElement(oElem, _sParamName);
        }

        private DefinitionGroup oGetSharedParameterGroup()
        {
            return oGetOrCreateParamGroup("EVRALIO");
        }

        private Definition oGetSharedParameterDefinition(DefinitionGroup oParamGroup)
        {
            Definition paramDef = null;
            ExternalDefinitionCreationOptions paramOptions = null;

            // An existing definition with this name is reused instead of creating a second one.
            paramDef = oParamGroup.Definitions.get_Item(_sParamName);
            if (paramDef == null)
            {
                // param def niet aanwezig, maak de param def
                // ik neem standaard create parameters visible true

                try
                {
                    // The data type code picks the spec: 2 is text, 1 integer, 3 and 4 number, 5
                    // currency and 6 yes/no. Any other value leaves paramOptions null, so setting
                    // Visible throws, the catch records the message and null is returned.
                    switch (_iParamDataType)
                    {
                        case 2:
                            paramOptions = new ExternalDefinitionCreationOptions(_sParamName, SpecTypeId.String.Text);
                            break;
                        case 1:
                            paramOptions = new ExternalDefinitionCreationOptions(_sParamName, SpecTypeId.Int.Integer);
                            break;
                        case 3:
                        case 4:
                            paramOptions = new ExternalDefinitionCreationOptions(_sParamName, SpecTypeId.Number);
                            break;
                        case 5:
                            paramOptions = new ExternalDefinitionCreationOptions(_sParamName, SpecTypeId.Currency);
                            break;
                        case 6:
                            paramOptions = new ExternalDefinitionCreationOptions(_sParamName, SpecTypeId.Boolean.YesNo);
                            break;
                    }
                    paramOptions.Visible = true;
                    paramDef = oParamGroup.Definitions.Create(paramOptions);
                }
                catch
                {
                    _sLastErrorMessage = "Cannot create parameter definition for " + _sParamName;
                }
            }
            return paramDef;
        }

        private void vAddBinding(Definition oParamDef)
        {
            // A definition already bound in the document keeps its existing binding and
            // categories.
            if (!_oApp.ActiveUIDocument.Document.ParameterBindings.Contains(oParamDef))
            {
                CategorySet oParamCategorySet = _oApp.Application.Create.NewCategorySet();
                var oDoc = _oApp.ActiveUIDocument.Document;

                // The instance binding covers these 28 categories, each added to the set through
                // vAddCategoryToSet.
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_CableTrayFitting);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_CableTray);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_CommunicationDevices);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_ConduitFitting);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_Conduit);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_DataDevices);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_ElectricalEquipment);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_ElectricalFixtures);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_FireAlarmDevices);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_LightingDevices);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_LightingFixtures);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_NurseCallDevices);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_SecurityDevices);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_TelephoneDevices);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_DuctTerminal);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_DuctAccessory);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_DuctFitting);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_DuctInsulations);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_DuctCurves);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_FlexDuctCurves);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_FlexPipeCurves);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_PipeAccessory);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_PipeFitting);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_PipeInsulations);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_PipeCurves);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_PlumbingFixtures);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_Sprinklers);
                vAddCategoryToSet(oDoc, oParamCategorySet, BuiltInCategory.OST_MechanicalEquipment);

                InstanceBinding oInstBinding = _oApp.Application.Create.NewInstanceBinding(oParamCategorySet);

                BuiltInParameterGroup oParamTypeGroup = oGetParameterGroup();

                // A failed insert throws, and bBind reports that as an error.
                if (!_oApp.ActiveUIDocument.Document.ParameterBindings.Insert(oParamDef, oInstBinding, oParamTypeGroup))
                {
                    throw new Exception("Could not bind parameterdefinition to categoryset");
                }
            }
        }
    }
}
