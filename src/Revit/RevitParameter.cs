/*
 * Wraps one parameter to be added to a Revit element: the element, name, value, group name and
 * datatype code. It also provides helpers for the built-in parameter group, the shared parameter
 * file group, a write check on that file, and reading values by instance or type binding. The
 * binding stays at its instance default, because nothing in this class changes it. The last error
 * message starts empty, and none of these methods sets it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CALVOTRO.Revit {

	using Autodesk.Revit.UI;
	using Autodesk.Revit.DB;

	#region RevitParameter klasse

	// class voor het toevoegen van projectparameters

	public class RevitParameter {

		/// <summary>
		/// The application gives access to the shared parameter file and to the active document
		/// used for type lookups.
		/// </summary>
		protected UIApplication _oApp;
		protected Element _oRevitElement;

		// gedeelde variabelen
		protected string _sParamValue = "";
		protected string _sParamName = "";
		protected string _sParamCategory = "";

		/// <summary>
		/// Binding codes. Only instance binding is used as the default, here and in the
		/// single-argument value getters.
		/// </summary>
		public const int BINDING_INSTANCE = 1001;
		public const int BINDING_TYPE = 1002;

		protected int _iParamBinding = BINDING_INSTANCE;

		/// <summary>
		/// Datatype codes that the constructor picks from the incoming datatype string.
		/// </summary>
		public const int DATATYPE_INTEGER = 1;
		public const int DATATYPE_TEXT = 2;
		public const int DATATYPE_DOUBLE = 3;
		public const int DATATYPE_NUMBER = 4;
		public const int DATATYPE_CURRENCY = 5;
		public const int DATATYPE_YESNO = 6;

		protected int _iParamDataType = DATATYPE_TEXT;

		protected string _sLastErrorMessage = "";

		public RevitParameter(Element oRvtElem, string sParamName, string sParamValue, string sDatatype, string sParamGroup, UIApplication oApp) {
			_oApp = oApp;	    
			_oRevitElement = oRvtElem; // het object waaraan de parameter toegevoegd moet worden
			_sParamValue = sParamValue;
			_sParamName = sParamName;
			_sParamCategory = sParamGroup;

			// The match is exact and upper case. "string" or an unlisted type keeps the TEXT
			// default, and the value is stored unchanged.
			switch (sDatatype) {

				case "STRING":
					_iParamDataType = DATATYPE_TEXT;
					break;

				case "INTEGER":
					_iParamDataType = DATATYPE_INTEGER;
					break;

				case "DOUBLE":
					_iParamDataType = DATATYPE_DOUBLE;
					break;

				case "NUMBER":
					_iParamDataType = DATATYPE_NUMBER;
					break;

				case "CURRENCY":
					_iParamDataType = DATATYPE_CURRENCY;
					break;

				case "YESNO":
					_iParamDataType = DATATYPE_YESNO;
					// Yes/No values are normalized to "1" or "0" before being stored.
					_sParamValue = sGetBoolStringValue(_sParamValue);
					break;
			}
		}

		/// <summary>
		/// "true" or "1" in any case gives "1", and anything else gives "0". Example: "TRUE"
		/// becomes "1", while "yes" becomes "0". A null value throws on ToLower.
		/// </summary>
		private string sGetBoolStringValue(string sCurValue) {
			return (sCurValue.ToLower() == "true" || sCurValue.ToLower() == "1") ? "1" : "0";
		}

		public string sGetLastErrorMessage() {
			return _sLastErrorMessage;
		}

		public bool bIsTypeParameter() {
			return (_iParamBinding == BINDING_TYPE);
		}

		public bool bIsInstanceParameter() {
			return (_iParamBinding == BINDING_INSTANCE);
		}


		/// <summary>
		/// Tests writability by appending an empty string to the shared parameter file. A file that
		/// does not exist still returns true, and only an exception while opening or writing
		/// returns false.
		/// </summary>
		protected bool bSharedParamWritable() {
			try {
				var SharedParam_file_path = this._oApp.Application.SharedParametersFilename;
				if (System.IO.File.Exists(SharedParam_file_path)) {
					StreamWriter sWriter = File.AppendText(SharedParam_file_path);
					sWriter.Write("");
					sWriter.Close();
				}
				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// The category name is compared in lower case, so "Identity Data" maps to
		/// PG_IDENTITY_DATA. Any unlisted name falls back to PG_GENERAL.
		/// </summary>
		public BuiltInParameterGroup oGetParameterGroup() {

			BuiltInParameterGroup oParamGroup = BuiltInParameterGroup.PG_GENERAL;

			switch (_sParamCategory.ToLower()) {

				// instance parameter groepen
				case "general":
					oParamGroup = BuiltInParameterGroup.PG_GENERAL;
					break;

				// Identity data
				case "identity data":
					oParamGroup = BuiltInParameterGroup.PG_IDENTITY_DATA;
					break;

				case "model properties":
					oParamGroup = BuiltInParameterGroup.PG_DATA;
					break;
			}

			return oParamGroup;
		}

		/// <summary>
		/// Opens the current shared parameter file and returns the group with the given name,
		/// creating it in the file when it is absent. Returns null when the file path does not
		/// exist.
		/// </summary>
		public DefinitionGroup oGetOrCreateParamGroup(string sGroupName) {

			// group zoeken in shared parameter bestanden
			string SharedParam_file_path = this._oApp.Application.SharedParametersFilename;
			if (File.Exists(SharedParam_file_path)) {

				// set het custom shared parameter bestand
				this._oApp.Application.SharedParametersFilename = SharedParam_file_path;
				DefinitionGroups oCurDefGroups = this._oApp.Application.OpenSharedParameterFile().Groups;

				// controleer of de groep al bestaat in de set
				DefinitionGroup sharedParamGroup = oCurDefGroups.get_Item(sGroupName);

				// zo niet, maak een nieuwe groep aan
				if (sharedParamGroup == null) {
					sharedParamGroup = oCurDefGroups.Create(sGroupName);
				}

				return sharedParamGroup;
			}

			return null;
		}

		/// <summary>
		/// Failures are swallowed, for example a category the document does not provide, so the set
		/// just stays without that category.
		/// </summary>
		protected void vAddCategoryToSet(Document oRvtDoc, CategorySet oCatSet, BuiltInCategory oCatId) {

			try {
				oCatSet.Insert(oRvtDoc.Settings.Categories.get_Item(oCatId));
			} catch {
			}
		}

		/// <summary>
		/// Defaults to instance binding.
		/// </summary>
		public string sGetValue(Element oElem, string sParamName) {
			return this.sGetValue(oElem, sParamName, RevitParameter.BINDING_INSTANCE);
		}

		public string sGetValue(Element oElem, string sParamName, int iBindingType) {
			Parameter oPar = this.oGetParameter(oElem, sParamName, iBindingType);
			// Returns an empty string when the parameter is not found.
			return (oPar != null) ? oPar.AsString() : "";
		}

		public int iGetValue(Element oElem, string sParamName) {
			return this.iGetValue(oElem, sParamName, RevitParameter.BINDING_INSTANCE);
		}

		public int iGetValue(Element oElem, string sParamName, int iBindingType) {
			Parameter oPar = this.oGetParameter(oElem, sParamName, iBindingType);
			// Returns 0 when the parameter is not found, which cannot be told apart from a stored
			// 0.
			return (oPar != null) ? oPar.AsInteger() : 0;
		}

		/// <summary>
		/// For type binding the type is resolved in the active document, not necessarily oElem's
		/// own document. An element with no type returns null. Any exception, including a null
		/// element, is swallowed and also gives null.
		/// </summary>
		public Parameter oGetParameter(Element oElem, string sParamName, int iBindingType) {
			Parameter param = null;
			try {
				if (iBindingType == RevitParameter.BINDING_TYPE) {
					if (oElem.GetTypeId() != ElementId.InvalidElementId) {

						// retrieve the element type
						var oDoc = this._oApp.ActiveUIDocument.Document;
						var elemType = oDoc.GetElement(oElem.GetTypeId());

						// get the type parameter
						param = Helper.ParameterHelper.GetParameterFromElement(elemType, sParamName);
					}
				} else {
					// get the instance parameter
					param = Helper.ParameterHelper.GetParameterFromElement(oElem, sParamName);
				}
			} catch {
			}

			return param;
		}

	}

	#endregion

}
