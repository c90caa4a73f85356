// Stand-in for EVRALIO's web services, which can't be had here: one small HTTP server on localhost that
// answers every request from its data folder (bimproperties.xml, customers.xml, catalogue.xml):
//   GET  /bim/revit<version>/properties.xml   the properties the add-in reads, URLs pointing to this server
//   POST /services/GetEtimProductService      SOAP: article data per request line
//   POST /services/GetStockAndPrice           SOAP: price and stock per request line
//   GET  /shop?user=&klant=&ww=&ref=          punchout shop page; /shop/add puts an article in basket "ref"
//   GET  /getbasket?user=&klant=&ww=&ref=     the basket's contents
//   GET  any other path                       a plain page (help, download, disclaimer, ...)
// Wrong credentials are refused with HTTP 401. Usage: WholesalerServices.exe <port> [data folder]
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace WholesalerServices
{
    public class Program
    {
        private readonly string _sBase;
        private readonly XElement _oProperties, _oCustomers, _oCatalogue;
        private readonly ConcurrentDictionary<string, string> _oBaskets = new ConcurrentDictionary<string, string>();
        private readonly HttpListener _oListener = new HttpListener();

        public static void Main(string[] asArgs)
        {
            string sData = asArgs.Length > 1 ? asArgs[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Program oServer = Start(int.Parse(asArgs[0]), sData);
            Console.WriteLine("Wholesaler services stand-in on " + oServer._sBase + " (data: " + sData + "); Ctrl+C stops it.");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        /// <summary>Starts listening on localhost:iPort and answers in the background.</summary>
        private static Program Start(int iPort, string sDataFolder)
        {
            Program oServer = new Program(iPort, sDataFolder);
            oServer._oListener.Start();
            oServer._oListener.BeginGetContext(oServer.vOnRequest, null);
            return oServer;
        }

        private Program(int iPort, string sDataFolder)
        {
            _sBase = "http://localhost:" + iPort;
            _oProperties = XElement.Load(Path.Combine(sDataFolder, "bimproperties.xml"));
            _oCustomers = XElement.Load(Path.Combine(sDataFolder, "customers.xml"));
            _oCatalogue = XElement.Load(Path.Combine(sDataFolder, "catalogue.xml"));
            _oListener.Prefixes.Add(_sBase + "/");
        }

        private void vOnRequest(IAsyncResult oResult)
        {
            HttpListenerContext oContext;
            try { oContext = _oListener.EndGetContext(oResult); _oListener.BeginGetContext(vOnRequest, null); }
            catch (Exception) { return; }
            try { vAnswer(oContext); }
            catch (Exception oEx) { vReply(oContext, 500, "text/plain", oEx.Message); }
        }

        private void vAnswer(HttpListenerContext oContext)
        {
            string sPath = oContext.Request.Url.AbsolutePath;
            NameValueCollection oQuery = HttpUtility.ParseQueryString(oContext.Request.Url.Query);
            if (sPath.StartsWith("/bim/revit") && sPath.EndsWith("/properties.xml"))
            {
                string sRevit = sPath.Substring(10, sPath.Length - 10 - 15);
                XElement oRevit = _oProperties.Elements("revit").FirstOrDefault(r => (string)r.Attribute("version") == sRevit);
                if (oRevit == null) { vReply(oContext, 404, "text/plain", "No properties for Revit " + sRevit); return; }
                string sXml = _oProperties.Element("properties").ToString().Replace("{BASE}", _sBase).Replace("{PLUGINVERSION}", (string)oRevit.Attribute("pluginversion"));
                vReply(oContext, 200, "text/xml", sXml);
            }
            else if (sPath == "/services/GetEtimProductService" || sPath == "/services/GetStockAndPrice")
            {
                XElement oRequest = XElement.Load(oContext.Request.InputStream);
                XElement oCustomer = this.oCustomer(sValue(oRequest, "LoginID"), sValue(oRequest, "Account"), sValue(oRequest, "Password"));
                if (oCustomer == null) { vReply(oContext, 401, "text/plain", "Unauthorized"); return; }
                vReply(oContext, 200, "text/xml", sPath.EndsWith("Service") ? sGetEtimProduct(oRequest) : sGetStockAndPrice(oRequest, oCustomer));
            }
            else if (sPath == "/shop" || sPath == "/getbasket")
            {
                if (oCustomer(oQuery["klant"], oQuery["user"], oQuery["ww"]) == null) { vReply(oContext, 401, "text/plain", "Unauthorized"); return; }
                vReply(oContext, 200, sPath == "/shop" ? "text/html" : "text/xml", sPath == "/shop" ? sShopPage(oQuery["ref"]) : sBasket(oQuery["ref"]));
            }
            else if (sPath == "/shop/add")
            {
                _oBaskets[oQuery["ref"]] = oQuery["artnr"];
                oContext.Response.Redirect(_sBase + "/shop/basketfilled?ref=" + HttpUtility.UrlEncode(oQuery["ref"]));
                oContext.Response.Close();
            }
            else
            {
                vReply(oContext, 200, "text/html", "<html><body><h1>EVRALIO" + HttpUtility.HtmlEncode(sPath) + "</h1></body></html>");
            }
        }

        private XElement oCustomer(string sNumber, string sUser, string sPassword)
        {
            return _oCustomers.Elements("customer").FirstOrDefault(c => (string)c.Attribute("number") == sNumber
                && (string)c.Attribute("username") == sUser && (string)c.Attribute("password") == sPassword);
        }

        private static string sValue(XElement oXml, string sLocalName)
        {
            return oXml.Descendants().Where(e => e.Name.LocalName == sLocalName).Select(e => e.Value).FirstOrDefault() ?? "";
        }

        private XElement oArticle(string sArtNr, string sGTIN)
        {
            return _oCatalogue.Elements("article").FirstOrDefault(a => sArtNr != ""
                ? sTrim(a.Element("TradeItemLine").Element("TradeItemIdentification").Element("SuppliersTradeItemIdentification").Value) == sTrim(sArtNr)
                : sTrim(a.Element("TradeItemLine").Element("TradeItemIdentification").Element("GTIN").Value) == sTrim(sGTIN));
        }

        private static string sTrim(string sCode) { return sCode.Trim().TrimStart('0'); }

        /// <summary>One response line per request line; an unknown code gets status NOK and the note "Item not found".</summary>
        private string sGetEtimProduct(XElement oRequest)
        {
            XElement oLines = new XElement("GetEtimProductResponseLines");
            foreach (XElement oLine in oRequest.Descendants().Where(e => e.Name.LocalName == "GetEtimProductRequestLine"))
            {
                string sArtNr = sValue(oLine, "TradeItemID"), sGTIN = sValue(oLine, "GTIN");
                XElement oArticle = this.oArticle(sArtNr, sGTIN);
                XElement oResponseLine = new XElement("GetEtimProductResponseLine", oMetaData(sValue(oLine, "LineNumber"), oArticle != null));
                if (oArticle != null)
                {
                    oResponseLine.Add(oArticle.Element("TradeItemLine"), oArticle.Element("ProductLine"));
                }
                else
                {
                    oResponseLine.Add(new XElement("TradeItemLine", new XElement("TradeItemIdentification",
                        sArtNr != "" ? new XElement("SuppliersTradeItemIdentification", sTrim(sArtNr)) : new XElement("GTIN", sTrim(sGTIN)))));
                }
                oLines.Add(oResponseLine);
            }
            return sEnvelope(new XElement("GetEtimProductResponse", oLines).ToString(SaveOptions.DisableFormatting)
                .Replace("<GetEtimProductResponse>", "<GetEtimProductResponse xmlns=\"Renriza.NL.WebServices.GetEtimProductService\">"));
        }

        private static XElement oMetaData(string sLineNumber, bool bFound)
        {
            return new XElement("MetaData", new XElement("LineNumber", sLineNumber), new XElement("ResponseStatus", bFound ? "OK" : "NOK"), new XElement("Note", bFound ? "" : "Item not found"));
        }

        /// <summary>Price from the catalogue; availability computed from the quantity asked and the stock.</summary>
        private string sGetStockAndPrice(XElement oRequest, XElement oCustomer)
        {
            XNamespace r = "Renriza.NL.WebServices", a = "http://schemas.datacontract.org/2004/07/Renriza.NL.WebServices.GetStockAndPrice", b = "Renriza.NL.WebServices.GetStockAndPrice";
            XElement oLines = new XElement(r + "Lines", new XAttribute(XNamespace.Xmlns + "a", a));
            foreach (XElement oLine in oRequest.Descendants().Where(e => e.Name.LocalName == "StockAndPriceForItemsRequestLine"))
            {
                string sArtNr = sValue(oLine, "TradeItemID");
                int iAsked = int.Parse(sValue(oLine, "OrderingUnitQuantity"));
                XElement oArticle = this.oArticle(sArtNr, "");
                XElement oResponseLine = new XElement(a + "StockAndPriceResponseLine", new XAttribute(XNamespace.Xmlns + "b", b),
                    new XElement(b + "LineId", sValue(oLine, "LineId")), new XElement(b + "TradeItemID", sTrim(sArtNr)),
                    new XElement(b + "ResponseStatus", oArticle != null ? "OK" : "NOK"), new XElement(b + "Note", oArticle != null ? "" : "Item not found"));
                if (oArticle != null)
                {
                    XElement oPrices = oArticle.Element("Prices"), oStock = oArticle.Element("Stock");
                    int iStock = (int)oStock.Attribute("dc") + (int)oStock.Attribute("branch");
                    oResponseLine.Add(new XElement(b + "GrossPrice", (string)oPrices.Attribute("gross")), new XElement(b + "NetPrice", (string)oPrices.Attribute("net")),
                        new XElement(b + "Discount", (string)oPrices.Attribute("discount")), new XElement(b + "VATPercentage", (string)oPrices.Attribute("vat")),
                        new XElement(b + "AdvicePrice", (string)oPrices.Attribute("advice")), new XElement(b + "Available", iStock >= iAsked ? "true" : "false"),
                        new XElement(b + "StockDC", (string)oStock.Attribute("dc")), new XElement(b + "StockBranch", (string)oStock.Attribute("branch")),
                        new XElement(b + "AvailableQuantity", Math.Min(iStock, iAsked)), new XElement(b + "BranchNumber", (string)oCustomer.Attribute("branch")));
                }
                oLines.Add(new XElement(a + "StockAndPriceForItemsResponseLine", oResponseLine));
            }
            return sEnvelope(new XElement(r + "StockAndPriceForItemsResponse", oLines).ToString(SaveOptions.DisableFormatting));
        }

        private static string sEnvelope(string sBody)
        {
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + sBody + "</s:Body></s:Envelope>";
        }

        private string sShopPage(string sReference)
        {
            StringBuilder oPage = new StringBuilder("<html><body><h1>EVRALIO webshop</h1><ul>");
            foreach (XElement oArticle in _oCatalogue.Elements("article"))
            {
                XElement oItem = oArticle.Element("TradeItemLine");
                string sArtNr = oItem.Element("TradeItemIdentification").Element("SuppliersTradeItemIdentification").Value;
                oPage.AppendFormat("<li>{0} <a href=\"{1}/shop/add?ref={2}&amp;artnr={3}\">In mandje</a></li>", HttpUtility.HtmlEncode(oItem.Element("TradeItemDescription").Value),
                    _sBase, HttpUtility.UrlEncode(sReference), HttpUtility.UrlEncode(sArtNr));
            }
            return oPage.Append("</ul></body></html>").ToString();
        }

        private string sBasket(string sReference)
        {
            XElement oItems = new XElement("BillOfMaterialItems");
            XElement oArticle = _oBaskets.TryGetValue(sReference ?? "", out string sArtNr) ? this.oArticle(sArtNr, "") : null;
            if (oArticle != null)
            {
                XElement oId = oArticle.Element("TradeItemLine").Element("TradeItemIdentification");
                oItems.Add(new XElement("BillOfMaterialItem", new XElement("PricatLine", new XElement("GTIN", oId.Element("GTIN").Value),
                    new XElement("TradeItemId", new XElement("TradeItemNumber", oId.Element("SuppliersTradeItemIdentification").Value)),
                    new XElement("ArticleData", new XElement("SuppliersDescription", new XElement("Description", oArticle.Element("TradeItemLine").Element("TradeItemDescription").Value))))));
            }
            return new XElement("BillOfMaterial", oItems).ToString();
        }

        private static void vReply(HttpListenerContext oContext, int iStatus, string sContentType, string sBody)
        {
            byte[] abBody = Encoding.UTF8.GetBytes(sBody);
            oContext.Response.StatusCode = iStatus;
            oContext.Response.ContentType = sContentType + "; charset=utf-8";
            oContext.Response.ContentLength64 = abBody.Length;
            oContext.Response.OutputStream.Write(abBody, 0, abBody.Length);
            oContext.Response.Close();
        }
    }
}
