/*
 * Talks to a SOAP stock-and-price service on top of TUWebServiceBase. Callers collect codes and
 * quantities with vAddNr, which merges repeated codes. bCallService then builds an envelope with
 * the stored credentials and the request lines, posts it and waits, and loads the cleaned reply
 * into the base response document. bStatusIsOk and the XPath overrides then locate per-item
 * results, and failures leave their text in the base error message field. bValidateCredentials
 * sends an envelope with no lines, using credentials supplied by the caller, to test a login.
 */
namespace CALVOTRO.WebServices
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml;
    using Properties;
    using System.Windows.Forms;
    using Utils;

    public class GetStockAndPriceForItem : TUWebServiceBase
    {
        /// <summary>
        /// Equality compares only the code, case-sensitively, and ignores quantity. This Equals is
        /// an overload taking the nested type, not an override of object.Equals.
        /// </summary>
        private class OrderCodeAndQuantity
        {
            public string sCode = "";
            public int iAantal;

            public bool Equals(OrderCodeAndQuantity oCompare)
            {
                return oCompare.sCode == sCode; 
            }//Equals
        }//class OrderCodeAndQuantity

        private List<OrderCodeAndQuantity> oListNrsTU = new List<OrderCodeAndQuantity>();
        private List<OrderCodeAndQuantity> oListNrsGTIN = new List<OrderCodeAndQuantity>();
 
        /// <summary>
        /// Selectors passed to vAddNr to choose the GTIN list or the article number list.
        /// </summary>
        public const int REQUEST_ON_GTIN = 1;
        public const int REQUEST_ON_TUARTNR = 2;

        public GetStockAndPriceForItem(BimProperties oBProp)
            : base(oBProp)
        {
        }//GetStockAndPriceForItem

        /// <summary>
        /// Any other iBasedOnType value matches no case, and the code is dropped without notice.
        /// </summary>
        public void vAddNr(string sCode, int iAantal, int iBasedOnType)
        {
            OrderCodeAndQuantity oNew = new OrderCodeAndQuantity();
            oNew.sCode = sCode;
            oNew.iAantal = iAantal;

            
            switch (iBasedOnType)
            {
                case (REQUEST_ON_GTIN): { vAddNr(oListNrsGTIN, oNew); break; }
                case (REQUEST_ON_TUARTNR): { vAddNr(oListNrsTU, oNew); break; }                  
            }//switch

        }//vAddNr

        /// <summary>
        /// Merges by code. Adding "A1" with 2 and then "A1" with 3 leaves one entry, "A1" with 5,
        /// because the existing entry is updated and the new one is discarded.
        /// </summary>
        private void vAddNr(List <OrderCodeAndQuantity> oList, OrderCodeAndQuantity oNewReq)
        {
            bool bFound = false;

            foreach(OrderCodeAndQuantity oExisting in oList)
            { 
                if (oExisting.Equals(oNewReq)) //Search for existing
                {
                    oExisting.iAantal += oNewReq.iAantal; //sum up
                    bFound = true;
                    break;
                }
            }

            if(!bFound)
            {
                oList.Add(oNewReq);
            }

        }//vAddNr

        /// <summary>
        /// Counts distinct codes across both lists after merging.
        /// </summary>
        public int iGetNrOfRequestLines()
        {
            return oListNrsGTIN.Count + oListNrsTU.Count;
        }//iGetNrOfRequestLines

        /// <summary>
        /// Returns true only after a reply has been read and loaded into _oResponse, and then
        /// clears the previous error text. A WebException, raised for HTTP error statuses and
        /// connection failures, is reported with the localized wrong-credentials text. Any other
        /// exception, including malformed reply XML, stores its own message.
        /// </summary>
        public override bool bCallService()
        {
            try
            {
                if (Settings.Default.bIgnoreSSLErrors.ToLower() == "true")
                {
                    ServicePointManager.ServerCertificateValidationCallback = delegate (object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };
                }

                string url = _oBIMProperties.GetStockAndPriceForItemURL();
                string action = _oBIMProperties.GetStockAndPriceForItemSOAPAction();

                // The envelope is built from the stored credentials and the current request lines,
                // then written into the request body.
                System.Xml.XmlDocument soapEnvelopeXml = oCreateSoapEnvelope(sGetRequestLines());
                HttpWebRequest webRequest = oCreateWebRequest(url, action);

                vInsertSoapEnvelopeIntoWebRequest(soapEnvelopeXml, webRequest);

                // begin async call to web request.
                IAsyncResult asyncResult = webRequest.BeginGetResponse(null, null);

                // suspend this thread until call is complete. You might want to
                // do something usefull here like update your UI.
                asyncResult.AsyncWaitHandle.WaitOne();

                // WaitOne has no timeout and blocks the calling thread until the reply arrives, so
                // the begin/end pair behaves like a synchronous call.
                string soapResult;

                using (WebResponse webResponse = webRequest.EndGetResponse(asyncResult))
                {
                    using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                    {
                        soapResult = rd.ReadToEnd();
                    }
                }
                // XPath 1.0 matches unprefixed names only against elements in no namespace.
                // Removing these default declarations lets paths such as
                // "//StockAndPriceForItemsResponse/Lines" match.
                soapResult = soapResult.Replace(" xmlns=\"Renriza.NL.WebServices.GetStockAndPrice\"", ""); // false XMLNS from response confuses system
                soapResult = soapResult.Replace(" xmlns=\"Renriza.NL.WebServices\"", "");

                _oResponse.LoadXml(soapResult);
                _sLastErrorMessage = "";

                return true;
            }
            catch (System.Net.WebException ex)
            {
                _sLastErrorMessage = LangResource.sGetText("Login_FoutieveGegevens");
            }
            catch (Exception ex)
            {
                _sLastErrorMessage = ex.Message;
            }//exception

            return false;
        }//bCallService

        /// <summary>
        /// Writes one line per entry of oListNrsTU, numbered from 1 in list order, so two entries
        /// get LineId 1 and 2. Codes are XML-escaped, so "A&amp;B" is sent as "A&amp;amp;B", and an
        /// empty list gives "".
        /// </summary>
        private string sGetRequestLines()
        {
            string sValue = "";
            int iLineNr = 1;

            foreach (OrderCodeAndQuantity oRequest in oListNrsTU)
            {
                sValue += @"<son1:StockAndPriceForItemsRequestLine>";
                sValue += @"<son1:LineId>"+ iLineNr.ToString() + "</son1:LineId>";
                sValue += @"<son1:TradeItemID>"+ SecurityElement.Escape(oRequest.sCode) +"</son1:TradeItemID>";
                sValue += @"<son1:OrderingUnitQuantity>"+ oRequest.iAantal.ToString() +@"</son1:OrderingUnitQuantity>";
                sValue += @"</son1:StockAndPriceForItemsRequestLine>";
                iLineNr++;
            }

            return sValue;


        }//sGetRequestLines
        
       
        public override string sGetBaseXPathGTIN(string sGTIN)
        {
            return ""; //Zoeken op GTIN niet toegestaan in deze webservice.
        }//sGetBaseXPath

        /// <summary>
        /// TradeItemID text is compared exactly after the leading zeros are trimmed. "000123" is
        /// looked up as "123", and "000" becomes empty.
        /// </summary>
        public override string sGetBaseXPathTUArtNr(string sTUArtNr)
        {
            // trim leading zeros
            string sTrimmed = sTUArtNr.TrimStart(new Char[] { '0' });
            return "//StockAndPriceForItemsResponse/Lines/a:StockAndPriceForItemsResponseLine[a:StockAndPriceResponseLine[b:TradeItemID[text()='" + sTrimmed + "']]]";
        }//sGetBaseXPath
        
        /// <summary>
        /// Returns false without touching the error message when no reply is loaded. The status
        /// check ignores case, so "OK" passes, and any other status copies the line's Note into
        /// _sLastErrorMessage.
        /// </summary>
        public override bool bStatusIsOk(string sTUArtNr, string sGTIN)
        {
            bool bReturn = false;
            if (_oResponse != null) 
            {
                string sStatus = sGetXMLValue(sTUArtNr, sGTIN, "/a:StockAndPriceResponseLine/b:ResponseStatus");

                if (sStatus != null && sStatus.ToLower() == "ok")
                {
                    bReturn = true;
                }
                else
                {
                    string sErrorNote = sGetXMLValue(sTUArtNr, sGTIN, "/a:StockAndPriceResponseLine/b:Note");
                    _sLastErrorMessage = sErrorNote;
                }
            }
            return bReturn;
        }//bStatusIsOk

        /// <summary>
        /// Uses the credentials supplied by the caller instead of the stored ones. A WebException
        /// yields the localized wrong-credentials text and false, while a reply without exception
        /// yields true.
        /// </summary>
        public bool bValidateCredentials(string sKlantNr, string sGebrNaam, string sWwoord)
        {
            try
            {
                if (Settings.Default.bIgnoreSSLErrors.ToLower() == "true")
                {
                    ServicePointManager.ServerCertificateValidationCallback = delegate (object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };
                }

                string url = _oBIMProperties.GetStockAndPriceForItemURL();
                string action = _oBIMProperties.GetStockAndPriceForItemSOAPAction();
   
                // The empty request lines leave the Lines element empty.
                System.Xml.XmlDocument soapEnvelopeXml = oCreateSoapEnvelope(sKlantNr,  sGebrNaam,  sWwoord, "");
                HttpWebRequest webRequest = oCreateWebRequest(url, action);

                vInsertSoapEnvelopeIntoWebRequest(soapEnvelopeXml, webRequest);

                // begin async call to web request.
                IAsyncResult asyncResult = webRequest.BeginGetResponse(null, null);

                // suspend this thread until call is complete. You might want to
                // do something usefull here like update your UI.
                asyncResult.AsyncWaitHandle.WaitOne();

                string soapResult;

                using (WebResponse webResponse = webRequest.EndGetResponse(asyncResult))
                {
                    using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                    {
                        soapResult = rd.ReadToEnd();
                    }
                }

                return true;
            }
            catch (System.Net.WebException ex)
            {
                _sLastErrorMessage = LangResource.sGetText("Login_FoutieveGegevens");
            }
            catch (Exception ex)
            {
                _sLastErrorMessage = ex.Message;
            }//exception

            return false;
        }//bValidateCredentials

        /// <summary>
        /// Reads the stored customer number, user name and password and passes them to the
        /// four-argument builder.
        /// </summary>
        private static System.Xml.XmlDocument oCreateSoapEnvelope(string sRequestLines)
        {
            string sKlantnummer = Utils.UserCredentials.sGetKlantnummer();
            string sGebruikersnaam = Utils.UserCredentials.sGetGebruikersnaam();
            string sWachtwoord = Utils.UserCredentials.sGetWachtwoord();
            return oCreateSoapEnvelope(sKlantnummer, sGebruikersnaam, sWachtwoord, sRequestLines);
        }//oCreateSoapEnvelope

        /// <summary>
        /// Credential values are XML-escaped before insertion. The finished text is then parsed by
        /// LoadXml, which throws if it is not well-formed.
        /// </summary>
        private static System.Xml.XmlDocument oCreateSoapEnvelope(string sKlantNr, string sGebrNaam, string sWwoord, string sRequestLines)
        {
            string sRequest = "";
            sRequest += "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:son=\"Renriza.NL.WebServices\" xmlns:son1=\"Renriza.NL.WebServices.GetStockAndPrice\">";
            sRequest += "<soapenv:Header>";
            sRequest += "<son:ServiceAuthenticator>";
            sRequest += "<son1:LoginID>" + SecurityElement.Escape(sKlantNr) + "</son1:LoginID>";
            sRequest += "<son1:Account>" + SecurityElement.Escape(sGebrNaam) + "</son1:Account>";
            sRequest += "<son1:Password>" + SecurityElement.Escape(sWwoord) + "</son1:Password>";
            sRequest += "</son:ServiceAuthenticator>";
            sRequest += "</soapenv:Header>";
            sRequest += "<soapenv:Body>";
            sRequest += "<son1:StockAndPriceForItemsRequest>";
            sRequest += "<son:Lines>";

            // An empty string adds nothing, which leaves an empty Lines element.
            if (sRequestLines != "")
            {
                sRequest += sRequestLines;
            }
            sRequest += "</son:Lines>";
            sRequest += "</son1:StockAndPriceForItemsRequest>";
            sRequest += "</soapenv:Body>";
            sRequest += "</soapenv:Envelope>";

            System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
            oDoc.LoadXml(sRequest);

            return oDoc; 
        }//oCreateSoapEnvelope
    }
}
