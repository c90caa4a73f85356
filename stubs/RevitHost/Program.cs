// Stand-in for Revit as the host of the add-in, and no more: reads a model file (format in the README), loads
// the add-in as its .addin manifest names it, calls OnStartup, runs the command classes named on the command
// line in order on that one document, prints each Result, calls OnShutdown and writes the resulting model.
//   RevitHost.exe <manifest.addin> <model.xml> <output.xml> [command ...]
// A command is a class name (CALVOTRO.Commands.Selectie, or just Selectie), "menu" to print the menu that the
// add-in hands to a docable host, or "item:<id>" to start that menu item through ISmartRevitAppWithResult.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Ac.AppApi.Controllers.Interfaces;
using Ac.AppApi.Models.Menu;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] asArgs)
        {
            // Mono completes a web request through the starting thread's SynchronizationContext; the add-in
            // waits for it on the UI thread, so WinForms' context there would stall it (Revit has none of this).
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            if (asArgs.Length < 3)
            {
                Console.Error.WriteLine("Usage: RevitHost.exe <manifest.addin> <model.xml> <output.xml> [command ...]");
                return 2;
            }
            XElement oManifest = XElement.Load(asArgs[0]).Element("AddIn");
            string sAddInFolder = Path.GetDirectoryName(Path.GetFullPath(asArgs[0]));
            // As Revit does, the add-in's own folder is searched for the assemblies it needs.
            AppDomain.CurrentDomain.AssemblyResolve += (o, e) =>
            {
                string sFile = Path.Combine(sAddInFolder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(sFile) ? Assembly.LoadFrom(sFile) : null;
            };
            Assembly oAddIn = Assembly.LoadFrom(Path.Combine(sAddInFolder, (string)oManifest.Element("Assembly")));
            XElement oModel = XElement.Load(asArgs[1]);
            var oApp = new Autodesk.Revit.ApplicationServices.Application((string)oModel.Attribute("version") ?? "2024") { ActiveDocument = Document.oFromXml(oModel) };
            var oUiControlled = new UIControlledApplication(oApp);
            var oUiApp = new UIApplication(oApp);

            var oStartup = (IExternalApplication)Activator.CreateInstance(oAddIn.GetType((string)oManifest.Element("FullClassName"), true));
            try
            {
                Console.WriteLine("OnStartup: " + oStartup.OnStartup(oUiControlled));
                vPrintRibbon(oUiApp);
            }
            catch (Exception oEx)
            {
                // Under Mono this is expected: CreateMenu builds the ribbon images with WPF, which Mono lacks.
                Console.WriteLine("OnStartup failed: " + oEx.GetType().Name + ": " + oEx.Message + " (the ribbon images need WPF, which Mono lacks)");
            }

            foreach (string sCommand in asArgs.Skip(3))
            {
                if (sCommand == "menu") { vPrintMenu(oAddIn, oUiApp); continue; }
                Result eResult;
                string sMessage = "";
                if (sCommand.StartsWith("item:"))
                {
                    DockableMenuItem oItem = oMenu(oAddIn, oUiApp).MenuGroups.SelectMany(g => g.MenuItems).First(i => i.Id == sCommand.Substring(5));
                    var oApplet = (ISmartRevitAppWithResult)Activator.CreateInstance(Assembly.LoadFrom(oItem.AssemblyFile).GetType(oItem.ClassName, true));
                    eResult = oApplet.Start(oUiApp);
                }
                else
                {
                    Type oType = oAddIn.GetType(sCommand) ?? oAddIn.GetTypes().First(t => t.FullName.EndsWith(".Commands." + sCommand));
                    var oCommand = (IExternalCommand)Activator.CreateInstance(oType);
                    eResult = oCommand.Execute(new ExternalCommandData(oUiApp), ref sMessage, new ElementSet());
                }
                Console.WriteLine(sCommand + ": " + eResult + (sMessage != "" ? " (" + sMessage + ")" : ""));
            }

            Console.WriteLine("OnShutdown: " + oStartup.OnShutdown(oUiControlled));
            XElement oOutput = oApp.ActiveDocument.oToXml();
            oOutput.SetAttributeValue("version", oApp.VersionNumber);
            oOutput.Save(asArgs[2]);
            Console.WriteLine("Model written to " + asArgs[2]);
            return 0;
        }

        private static void vPrintRibbon(UIApplication oUiApp)
        {
            foreach (RibbonPanel oPanel in oUiApp.GetRibbonPanels())
            {
                Console.WriteLine("Ribbon panel " + oPanel.Title + " (" + oPanel.Name + ")");
                foreach (PulldownButton oPulldown in oPanel.GetItems().OfType<PulldownButton>())
                {
                    Console.WriteLine("  " + oPulldown.ItemText + " (" + oPulldown.Name + "), help " + oPulldown.HelpPath);
                    foreach (PushButton oButton in oPulldown.GetItems())
                    {
                        Console.WriteLine("    " + oButton.ItemText + " -> " + oButton.ClassName + (oButton.Enabled ? "" : " (disabled)"));
                    }
                }
            }
        }

        private static DocableMenu oMenu(Assembly oAddIn, UIApplication oUiApp)
        {
            Type oCreator = oAddIn.GetTypes().First(t => typeof(IDocableMenuCreator).IsAssignableFrom(t));
            return ((IDocableMenuCreator)Activator.CreateInstance(oCreator)).CreateDocableAplicationMenus(oUiApp);
        }

        private static void vPrintMenu(Assembly oAddIn, UIApplication oUiApp)
        {
            foreach (DocableMenuGroup oGroup in oMenu(oAddIn, oUiApp).MenuGroups)
            {
                Console.WriteLine("Menu group " + oGroup.Definition.Text);
                foreach (DockableMenuItem oItem in oGroup.MenuItems)
                {
                    Console.WriteLine("  " + oItem.Text + " [item:" + oItem.Id + "] -> " + oItem.ClassName);
                }
            }
        }
    }
}
