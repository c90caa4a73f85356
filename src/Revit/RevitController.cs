/*
 * Fills Revit parameters and element-attached article data from a webservice response, driven by
 * the XML mapping file RevitMapping.xml next to the assembly. The constructor loads that mapping.
 * vSetWebservice must then select the mapping node for one webservice and create the ETIM lookup;
 * without it the regular mapping list is empty and the ETIM step fails. bFillRevitParameters
 * checks the service status for the article, then runs the regular fill and the ETIM fill in turn.
 * Each fill collects TUParameter values into the element's stored TUArtikelInformatie and writes
 * it back. Error text from every step ends up in _sLastErrorOccurred, which sGetLastErrorOccurred
 * exposes.
 */
using System;
using System.IO;
using System.Xml;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CALVOTRO.Languages;
using CALVOTRO.Models;
using CALVOTRO.WebServices;
using CALVOTRO.Utils;
using VCExtensibleStorageExtension.ElementExtensions;

namespace CALVOTRO.Revit
{
    class RevitController
    {
        /// <summary>
        /// Loaded once in the constructor; every XPath lookup in this class runs against it, and
        /// XmlDocument.Load throws if the file is missing or not valid XML.
        /// </summary>
        private XmlDocument _oParamMapping;
        private EtimSpec _oEtimSpec;
        /// <summary>
        /// Mapping node for the selected webservice; stays null until vSetWebservice finds a match,
        /// and while null the regular fill sees no parameters.
        /// </summary>
        private XmlNode _oParamWebserviceNode;

        private UIApplication _oApp;

        /// <summary>
        /// Holds the most recent error text; bFillRegularParameters and bFillEtimParameters
        /// overwrite it on failure, and bFillRevitParameters reads it back to build its combined
        /// message.
        /// </summary>
        private string _sLastErrorOccurred = "";

        public RevitController(UIApplication oApp)
        {
            // The mapping is read first so that vSetWebservice and the name getters can query it.
            vReadParameterMapping();
            _oApp = oApp;
        }

        public void vSetWebservice(string sWebserviceName)
        {
            // A webservice name with no matching mapping node leaves this null rather than failing
            // here.
            _oParamWebserviceNode = oGetParamWebserviceNode(sWebserviceName);
            _oEtimSpec = new EtimSpec();
        }

        public string sGetLastErrorOccurred()
        {
            return _sLastErrorOccurred;
        }

        public bool bFillRevitParameters(string sRvtElemId, string sTUArtNr, string sGTINCode, TUWebServiceBase oWebService)
        {
            string retOmsLog = "";

            // When the status check fails, neither fill step runs and nothing is written to the
            // element.
            if (!oWebService.bStatusIsOk(sTUArtNr, sGTINCode))
            {
                // haal de fout op die optrad
                retOmsLog = oWebService.sGetLastErrorMessage();
                // An empty message or the service's 'Item not found' is replaced by the localized
                // no-article text; any other message is passed on as is.
                if ((retOmsLog == "") || (retOmsLog == "Item not found"))
                {
                    retOmsLog = LangResource.sGetText("Selectie_FoutGeenArtikel");
                }
            }
            else
            {
                // Both steps run even if the first fails, so ETIM data can still be stored; each
                // failure appends that step's message from _sLastErrorOccurred on its own line.
                if (!bFillRegularParameters(sRvtElemId, sTUArtNr, sGTINCode, oWebService))
                {
                    retOmsLog = retOmsLog + _sLastErrorOccurred + "\n";
                }

                if (!bFillEtimParameters(sRvtElemId, sTUArtNr, sGTINCode, oWebService))
                {
                    retOmsLog = retOmsLog + _sLastErrorOccurred + "\n";
                }
            }

            // Success depends only on whether any message was gathered, which also covers a
            // failing status check.
            if (retOmsLog != "")
            {
                _sLastErrorOccurred = retOmsLog;
                return false;
            }

            return true;
        }


        /// <summary>
        /// Writes the article data to the element's extensible storage; any exception from
        /// SetEntity is caught and the method just returns.
        /// </summary>
        private void SetExtensibleStorage(Element Element, TUArtikelInformatie ArtikelInformatie)
        {
            try
            {
                Element.SetEntity(ArtikelInformatie);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Returns the entity already stored on the element, or a fresh empty one when none exists
        /// or reading throws (for example for a null element), so callers always get an object to
        /// add parameters to.
        /// </summary>
        internal TUArtikelInformatie GetTUArtikelInformatie(Element Element)
        {
            try
            {
                TUArtikelInformatie oTUArtikelInformatie = Element.GetEntity<TUArtikelInformatie>();
                if (oTUArtikelInformatie != null)
                    return oTUArtikelInformatie;
            }
            catch (Exception)
            {
            }
            return new TUArtikelInformatie();
        }

        /// <summary>
        /// Walks the child nodes of the selected webservice mapping; each gives an XPath into the
        /// service response plus the target Revit parameter's name, datatype, binding and category.
        /// </summary>
        private bool bFillRegularParameters(string sRvtElemId, string sTUArtNr, string sGTINCode, TUWebServiceBase oWebService)
        {
            XmlNodeList oParams = oGetParamWebserviceParams();

            string sXPath, sRvtParamName, sRvtTypeName, sRvtBinding, sRvtCategory, sTUValue, tuUnitValue = null;
            Element oRevitElement = oGetElementFromDocument(sRvtElemId);
            string sErr = "";
            // Loads the element's existing stored data; the parameters below are added to it
            // before it is written back.
            TUArtikelInformatie ArtikelInformatie = GetTUArtikelInformatie(oRevitElement);

            if (oRevitElement != null)
            {
                foreach (XmlNode oParam in oParams)
                {
                    sXPath = oParam["xpath"].InnerText;
                    sRvtParamName = oParam["revit"].SelectSingleNode("name").InnerText;
                    sRvtTypeName = oParam["revit"].SelectSingleNode("datatype").InnerText;
                    sRvtBinding = oParam["revit"].SelectSingleNode("binding").InnerText;
                    sRvtCategory = oParam["revit"].SelectSingleNode("category").InnerText;

                    sTUValue = oWebService.sGetXMLValue(sTUArtNr, sGTINCode, sXPath);

                    // An optional xpathunit node appends the unit after a space, e.g. value 230
                    // and unit V give '230 V'.
                    if (oParam["xpathunit"] != null)
                    {
                        string tuUnitXpath = oParam["xpathunit"].InnerText;
                        tuUnitValue = oWebService.sGetXMLValue(sTUArtNr, sGTINCode, tuUnitXpath);
                        sTUValue += " " + tuUnitValue;
                    }

                    // Each conversion only acts on its own parameter name and passes other values
                    // through; a null value also passes through and is reported below.
                    sTUValue = Fill_tu_voorraadartikel(sRvtParamName, sTUValue);
                    sTUValue = Fill_tu_beschikbaar(sRvtParamName, sTUValue);

                    if (sTUValue != null)
                    {
                        // Only instance-bound or unbound entries are stored; any other binding
                        // value is skipped without an error.
                        if ((sRvtBinding != null && sRvtBinding == "INSTANCE") || (sRvtBinding == "" || sRvtBinding == null))
                        {

                            TUParameter param = new TUParameter() { sParamName = sRvtParamName, sDatatype = sRvtTypeName, sParamValue = sTUValue };
                            if (tuUnitValue != null) { param.sUnitValue = tuUnitValue; }


                            ArtikelInformatie.AddParameter(param);

                            // Parameters listed in ParametersToCreate are also written as real
                            // Revit instance parameters, created and bound if needed; a failed
                            // bind adds a line to the error text and the loop continues.
                            if (ParametersToCreate.ParameterMustBeCreated(sRvtParamName))
                            {
                                RevitInstanceParameter oRvtParam = new RevitInstanceParameter(oRevitElement, sRvtParamName, sTUValue, sRvtTypeName, sRvtCategory, _oApp);
                                if (!oRvtParam.bBind())
                                {
                                    sErr = sErr + LangRes.Selectie_FoutSetRvtParam + sRvtParamName + "\n";
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null value from the service records the parameter name in the error
                        // text, and the loop moves on to the next mapping entry.
                        sErr = sErr + LangRes.Selectie_FoutParamWaardeNull + sRvtParamName + "\n";
                    }
                }

                // A charge type code that is present and differs from AEO (compared
                // case-insensitively) adds an empty TU_afvalbeheerbijdrage currency parameter; a
                // null code adds nothing.
                string sVer = oWebService.sGetXMLValue(sTUArtNr, sGTINCode, "/TradeItemLine/Charge/ChargeTypeCode");
                if (sVer != null && sVer.ToUpper() != "AEO")
                {
                    ArtikelInformatie.AddParameter(new TUParameter() { sParamName = "TU_afvalbeheerbijdrage", sDatatype = "CURRENCY", sParamValue = "" });
                }

                string sETIMClassCode = oWebService.sGetXMLValue(sTUArtNr, sGTINCode, "/ProductLine/ProductclassificatieETIM/ProductClass/EuropeanProductClassCode");
                // The class description comes from the ETIM specification; an empty description
                // adds nothing.
                if (sETIMClassCode != null && sETIMClassCode != "")
                {
                    string sETIMClassDescription = _oEtimSpec.sGetClassDescription(sETIMClassCode);
                    if (sETIMClassDescription != "")
                    {
                        ArtikelInformatie.AddParameter(new TUParameter() { sParamName = "TU_ETIM_klasseomschrijving", sDatatype = "STRING", sParamValue = sETIMClassDescription });
                    }
                }

                // Written once, after all mapped parameters have been added.
                SetExtensibleStorage(oRevitElement, ArtikelInformatie);
            }
            else
            {
                // When the id does not resolve to an element, no parameter is processed and only
                // this message is recorded.
                sErr = sErr + LangRes.Selectie_GeenRevitElementBijId + "\n";
            }

            if (sErr != "")
            {
                _sLastErrorOccurred = sErr;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only acts on tu_beschikbaar (any letter case) with a non-null value: 'true' and 'false'
        /// in any case become 'ja' and 'nee', and anything else becomes an empty string.
        /// </summary>
        private static string Fill_tu_beschikbaar(string sParamName, string sParamValue)
        {
            if (sParamName.ToLower() == "tu_beschikbaar" && sParamValue != null)
            {
                switch (sParamValue.ToLower())
                {
                    case "true":
                        sParamValue = "ja";
                        break;
                    case "false":
                        sParamValue = "nee";
                        break;
                    default:
                        sParamValue = "";
                        break;
                }
            }

            return sParamValue;
        }

        /// <summary>
        /// Only acts on tu_voorraadartikel: the three listed codes are replaced by their texts, and
        /// any other value, including null, is returned unchanged, since switching on a null string
        /// falls to default.
        /// </summary>
        private static string Fill_tu_voorraadartikel(string sParamName, string sParamValue)
        {
            if (sParamName.ToLower() == "tu_voorraadartikel")
            {
                // 126 actueel artikel
                // 94E uitlopend
                // 130 vervallen
                switch (sParamValue)
                {
                    case "126":
                        sParamValue = "Actueel artikel";
                        break;
                    case "94E":
                        sParamValue = "Uitlopend";
                        break;
                    case "130":
                        sParamValue = "Vervallen";
                        break;
                    default:
                        break;
                }
            }
            return sParamValue;
        }

        private bool bFillEtimParameters(string sRvtElemId, string sTUArtNr, string sGTINCode, TUWebServiceBase oWebService)
        {
            // vSetWebservice creates the ETIM specification; without it this step fails with a
            // fixed message.
            if (_oEtimSpec == null)
            {
                _sLastErrorOccurred = "Error: ETIM object not initialized.";
                return false;
            }

            string sErr = "";

            // The eight XPaths come from the general section of the mapping; the list XPath
            // selects the feature nodes in the response, and the others are evaluated relative to
            // each feature node.
            string sXPathList = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_list").InnerText;
            string sCodeXPath = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_code").InnerText;
            string sValueXPath = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_value").InnerText;
            string sTypeXPath = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_tech").InnerText;
            string sNumValueXPath = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_numvalue").InnerText;
            string sLogValueXPath = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_logicalvalue").InnerText;
            string sLowValueXPath = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_lowervalue").InnerText;
            string sUppValueXPath = _oParamMapping.SelectSingleNode("/mappings/general/etimparams/feature/xpath_uppervalue").InnerText;

            string sCode, sDesc, sType, sUnitCode, sUnit, sValue;
            string sFinalText = "";
            Element oRevitElement = oGetElementFromDocument(sRvtElemId);
            TUArtikelInformatie ArtikelInformatie = GetTUArtikelInformatie(oRevitElement);


            XmlNodeList nlETIMList = oWebService.oGetXMLValues(sTUArtNr, sGTINCode, sXPathList);
            foreach (XmlNode nCurrent in nlETIMList)
            {
                sCode = nCurrent.SelectSingleNode(sCodeXPath).InnerText;
                sDesc = _oEtimSpec.sGetDesc(sCode);
                // Features whose code has no description in the ETIM specification are skipped.
                if (sDesc != "")
                {
                    sType = _oEtimSpec.sGetType(sCode);
                    sUnitCode = nCurrent.SelectSingleNode(sTypeXPath).InnerText;
                    sUnit = _oEtimSpec.sGetUnitDesc(sUnitCode);

                    sValue = "";
                    // The ETIM data type picks which value is read. Alphanumeric values are codes
                    // looked up for their description, numeric values are taken as is, and logical
                    // values become ja/nee. Ranges join the lower and upper bound, e.g. '10 - 20'.
                    // An unknown type leaves the value empty.
                    switch (sType.ToLower())
                    {
                        case "alphanumeric":
                            string sValueCode = nCurrent.SelectSingleNode(sValueXPath).InnerText;
                            sValue = _oEtimSpec.sGetValueDesc(sValueCode);
                            break;
                        case "numeric":
                            sValue = nCurrent.SelectSingleNode(sNumValueXPath).InnerText;
                            break;
                        case "logical":
                            sValue = nCurrent.SelectSingleNode(sLogValueXPath).InnerText;
                            // Matching uses the trimmed, lower-cased text; a value that is neither
                            // true nor false keeps its original form.
                            string sLogical = sValue.Trim().ToLower();
                            if (sLogical == "true")
                            { sValue = "ja"; }
                            if (sLogical == "false")
                            { sValue = "nee"; }
                            break;
                        case "range":
                            string sLower = nCurrent.SelectSingleNode(sLowValueXPath).InnerText;
                            string sUpper = nCurrent.SelectSingleNode(sUppValueXPath).InnerText;
                            sValue = sLower + " - " + sUpper;
                            break;
                    }

                    if (sUnit != "")
                    {
                        sValue = sValue + " " + sUnit;
                    }
                    // Builds the parameter name from the description by turning spaces into
                    // underscores and removing dots: 'Max. length' becomes 'ETIM_Max_length'.
                    string sCurrParam = "ETIM_" + sDesc;
                    sCurrParam = sCurrParam.Replace(" ", "_").Replace(".", "");
                    sFinalText = sFinalText + sCurrParam + " : " + sValue + "\r\n";

                    ArtikelInformatie.AddParameter(new TUParameter() { sParamName = sCurrParam, sDatatype = "STRING", sParamValue = sValue }, true);
                }
            }

            if (sErr != "")
            {
                _sLastErrorOccurred = sErr;
                return false;
            }

            // Writes the element's data again, now including the ETIM parameters on top of what
            // the regular fill stored.
            SetExtensibleStorage(oRevitElement, ArtikelInformatie);
            return true;
        }

        /// <summary>
        /// Returns null when the id is not an integer string or the lookup throws.
        /// </summary>
        private Element oGetElementFromDocument(string sElementId)
        {
            try
            {
                return _oApp.ActiveUIDocument.Document.GetElement(new ElementId(Int32.Parse(sElementId)));
            }
            catch
            {
                return null;
            }
        }

        private void vReadParameterMapping()
        {
            _oParamMapping = new XmlDocument();
            // Read from the folder of the executing assembly.
            _oParamMapping.Load(sAssemblyDirectory + @"/RevitMapping.xml");
        }

        public static string sAssemblyDirectory
        {
            get
            {
                // CodeBase is a file URI; its path is unescaped, turning sequences such as %20
                // back into spaces, before the folder is taken.
                UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        private XmlNodeList oGetParamWebserviceParams()
        {
            // Without a selected mapping, an empty node list is returned, so the regular fill loop
            // does nothing.
            if (_oParamWebserviceNode != null)
                return _oParamWebserviceNode.ChildNodes;
            else
                return new XmlDocument().ChildNodes;
        }

        /// <summary>
        /// Reads the Revit parameter name for GTIN slot iIdx; for example 2 reads
        /// /mappings/general/revitparams/gtin2. An absent node gives an empty string, as in the
        /// getters that follow.
        /// </summary>
        public string sGetRvtParamNameGTIN(int iIdx)
        {
            string sXPath;
            sXPath = @"//mappings/general/revitparams/gtin" + iIdx.ToString();
            XmlNode oNode = _oParamMapping.SelectSingleNode(sXPath);
            if (oNode != null)
            {
                return oNode.InnerText;
            }
            else
            {
                return "";
            }
        }

        public string sGetRvtParamNameTUArtNr()
        {
            string sXPath;
            sXPath = @"//mappings/general/revitparams/tuartnr";
            XmlNode oNode = _oParamMapping.SelectSingleNode(sXPath);
            if (oNode != null)
            {
                return oNode.InnerText;
            }
            else
            {
                return "";
            }
        }

        public string sGetRvtParamNameArtOms()
        {
            string sXPath;
            sXPath = @"//mappings/general/revitparams/artoms";
            XmlNode oNode = _oParamMapping.SelectSingleNode(sXPath);
            if (oNode != null)
            {
                return oNode.InnerText;
            }
            else
            {
                return "";
            }
        }

        public string sGetRvtParamNameBTW()
        {
            string sXPath;
            sXPath = @"//mappings/general/revitparams/btw";
            XmlNode oNode = _oParamMapping.SelectSingleNode(sXPath);
            if (oNode != null)
            {
                return oNode.InnerText;
            }
            else
            {
                return "";
            }
        }

        public string sGetRvtParamNameVoorraadArt()
        {
            string sXPath;
            sXPath = @"//mappings/general/revitparams/voorraadartikel";
            XmlNode oNode = _oParamMapping.SelectSingleNode(sXPath);
            if (oNode != null)
            {
                return oNode.InnerText;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Finds the mapping element whose webservice attribute equals the given name;
        /// SelectSingleNode returns null when none matches.
        /// </summary>
        protected XmlNode oGetParamWebserviceNode(string sWebService)
        {
            string sXPath = @"//mappings/mapping[@webservice='" + sWebService + "']";
            return _oParamMapping.SelectSingleNode(sXPath);
        }

        /// <summary>
        /// The XPath is evaluated relative to the selected webservice node; null means that no
        /// webservice is selected or that no node matches.
        /// </summary>
        public string sGetParameterValue(string sXPath)
        {
            if (_oParamWebserviceNode != null)
            {
                XmlNode oNode = _oParamWebserviceNode.SelectSingleNode(sXPath);
                if (oNode != null)
                {
                    return oNode.InnerText;
                }
            }
            return null;
        }
    }
}
