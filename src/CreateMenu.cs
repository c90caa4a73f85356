/*
 * Builds the add-in's ribbon entry at startup: one panel holding a pulldown button whose entries
 * start the command classes in EVRALIO-BIM.dll, found in this assembly's folder. Create reads
 * every label, tooltip and description through LangResource and builds the button data. It
 * attaches one shared contextual help link when an internet check passes, then picks a free panel
 * name with bRibbonPanelExists before adding the pulldown and its entries. The stored-credentials
 * check fixes which entries start enabled, and icons come from embedded resources via
 * GetBitmapImageFromCurrentAssembly.
 */
namespace CALVOTRO
{
    using Properties;
    using Autodesk.Revit.UI;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Windows.Media.Imaging;
    using CALVOTRO.Utils;

    class CreateMenu
    {
        /// <summary>
        /// Called from Startup.OnStartup. All button data, including help, is assembled before the
        /// panel is created.
        /// </summary>
        public static void Create(Autodesk.Revit.UI.UIControlledApplication oApplication)
        {
            // Every visible string is looked up by resource key, so these keys are the only link
            // to the language resources.
            string sTabTitle = LangResource.sGetText("Alg_AppName");
            string sAppTooltip = LangResource.sGetText("Alg_AppToolTip");
            string sLoginTooltip = LangResource.sGetText("Alg_LoginTooltip");
            string sLoginDescription = LangResource.sGetText("Alg_LoginLongDescription");
            string sOverTooltip = LangResource.sGetText("Alg_OverTooltip");
            string sOverDescription = LangResource.sGetText("Alg_OverLongDescription");

            string sSelectieTooltip = LangResource.sGetText("Alg_SelectieTooltip");
            string sSelectieDescription = LangResource.sGetText("Alg_SelectieLongDescription");

            string sUpdaterTooltip = LangResource.sGetText("Alg_UpdaterTooltip");
            string sUpdaterDescription = LangResource.sGetText("Alg_UpdaterLongDescription");

            string sArtikelInformatieTooltip = LangResource.sGetText("Alg_ArtikelInformatieTooltip");
            string sArtikelInformatieDescription = LangResource.sGetText("Alg_ArtikelInformatieLongDescription");

            string sBestellijstGenererenTooltip = LangResource.sGetText("Alg_BestellijstGenererenTooltip");
            string sBestellijstGenererenDescription = LangResource.sGetText("Alg_BestellijstGenererenLongDescription");

            string sAppToolDescription = LangResource.sGetText("Alg_AppToolDescription");

            string sRibbonPanelName = LangResource.sGetText("Alg_RibbonPanelName");

            string sSelectieMenuText = LangResource.sGetText("Alg_MenuTextTUSelectie");
            string sUpdaterMenuText = LangResource.sGetText("Alg_MenuTextTUUpdater");
            string sArtikelInformatieMenuText = LangResource.sGetText("Alg_MenuTextTUArtikelInformatie");
            string sBestellijstGenererenMenuText = LangResource.sGetText("Alg_MenuTextTUBestellijstGenereren");
            
            string sLoginMenuText = LangResource.sGetText("Alg_MenuTextTULogin");
            string AboutMenuText = LangResource.sGetText("Alg_MenuTextTUOver");

            // Evaluated once during Create, and every Enabled assignment below uses this single
            // value.
            bool bLoggedIn = Utils.UserCredentials.bUserHasStoredCredentials();

            // Each entry pairs a unique internal name with the localized text, the path of
            // EVRALIO-BIM.dll in this assembly's folder, and the full type name of the command
            // class Revit runs when the entry is clicked.
            PushButtonData oButtonDataSelection = new PushButtonData(
              "DALDANEXButSelectie", sSelectieMenuText,
              AssemblyDirectory + "/" + "EVRALIO-BIM.dll",
              typeof(CALVOTRO.Commands.Selectie).FullName);
            oButtonDataSelection.LongDescription = sSelectieDescription;
            oButtonDataSelection.ToolTip = sSelectieTooltip;

            PushButtonData oButtonDataUpdater = new PushButtonData(
              "DALDANEXButUpdater", sUpdaterMenuText,
              AssemblyDirectory + "/" + "EVRALIO-BIM.dll",
              typeof(CALVOTRO.Commands.Updater).FullName);
            oButtonDataUpdater.LongDescription = sUpdaterDescription;
            oButtonDataUpdater.ToolTip = sUpdaterTooltip;

            PushButtonData oButtonDataArtikelInformatie = new PushButtonData(
              "DALDANEXButArtikelInformatie", sArtikelInformatieMenuText,
              AssemblyDirectory + "/" + "EVRALIO-BIM.dll",
              typeof(CALVOTRO.Commands.ArtikelInformatie).FullName);
            oButtonDataArtikelInformatie.LongDescription = sArtikelInformatieDescription;
            oButtonDataArtikelInformatie.ToolTip = sArtikelInformatieTooltip;

            PushButtonData oButtonDataBestellijstGenereren = new PushButtonData(
              "DALDANEXButBestellijstGenereren", sBestellijstGenererenMenuText,
              AssemblyDirectory + "/" + "EVRALIO-BIM.dll",
              typeof(CALVOTRO.Commands.BestellijstGenereren).FullName);
            oButtonDataBestellijstGenereren.LongDescription = sBestellijstGenererenDescription;
            oButtonDataBestellijstGenereren.ToolTip = sBestellijstGenererenTooltip;

            PushButtonData oButtonDataLogin = new PushButtonData(
              "DALDANEXButLogin", sLoginMenuText,
              AssemblyDirectory + "/" + "EVRALIO-BIM.dll",
              typeof(CALVOTRO.Commands.Login).FullName);
            oButtonDataLogin.LongDescription = sLoginDescription;
            oButtonDataLogin.ToolTip = sLoginTooltip;

            //create push button for About
            PushButtonData buttonDataAbout = new PushButtonData(
              "DALDANEXButAbout", AboutMenuText,
              AssemblyDirectory + "/" + "EVRALIO-BIM.dll",
              typeof(CALVOTRO.Commands.Over).FullName);
            buttonDataAbout.LongDescription = sOverDescription;
            buttonDataAbout.ToolTip = sOverTooltip;

            // The pulldown's text is the application name. Image and ToolTipImage share the small
            // icon setting, while LargeImage uses the separate large icon setting.
            PulldownButtonData oPlDataMenu = new PulldownButtonData("TUDropdown", sTabTitle);
            oPlDataMenu.ToolTip = sAppTooltip;
            oPlDataMenu.LongDescription = sAppToolDescription;
            oPlDataMenu.ToolTipImage = GetBitmapImageFromCurrentAssembly(Settings.Default.sAppSmallIcon);
            oPlDataMenu.Image = GetBitmapImageFromCurrentAssembly(Settings.Default.sAppSmallIcon);
            oPlDataMenu.LargeImage = GetBitmapImageFromCurrentAssembly(Settings.Default.sAppLargeIcon);

             // create and attach the context help
            if (Utils.INet.bIsConnectedToInternet())
            {
                Utils.BimProperties BimProperties = new Utils.BimProperties(oApplication.ControlledApplication.VersionNumber);
                string HelpUrl = BimProperties.GetHelpURL();
                // This one ContextualHelp instance is shared by every entry and by the pulldown
                // itself.
                Autodesk.Revit.UI.ContextualHelp help = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, HelpUrl);
                oButtonDataSelection.SetContextualHelp(help);
                oButtonDataArtikelInformatie.SetContextualHelp(help);
                oButtonDataBestellijstGenereren.SetContextualHelp(help);

                oButtonDataUpdater.SetContextualHelp(help);

                oButtonDataLogin.SetContextualHelp(help);

                buttonDataAbout.SetContextualHelp(help);

                oPlDataMenu.SetContextualHelp(help);
            }

            //Create Panel with a name that doesn't exist yet
            string sPanelName = "387C1B8F-295F-4E77-8991-2843E90EC2DB";
            int iCounter = 0;
            // Appends the counter to the already extended name until no existing panel matches. If
            // the base name and base plus "0" are both taken, the tries are base, base plus "0",
            // then base plus "01". The Name stays this identifier, while Title carries the
            // localized text.
            while (bRibbonPanelExists(oApplication.GetRibbonPanels(), sPanelName))
            {
                sPanelName += iCounter.ToString();
                iCounter++;
            }

            RibbonPanel panelTU = oApplication.CreateRibbonPanel(sPanelName);
            panelTU.Title = sRibbonPanelName;

            // AddItem returns a RibbonItem, and the cast holds because the data passed is
            // PulldownButtonData.
            PulldownButton oMenuButton = (PulldownButton)panelTU.AddItem(oPlDataMenu);

            // The call order sets the dropdown order, and the separators split it into tools,
            // updater, login and about.
            PushButton buttonSelection = oMenuButton.AddPushButton(oButtonDataSelection);
            // The three content commands and the updater follow bLoggedIn, while Login and About
            // get no Enabled assignment here.
            buttonSelection.Enabled = bLoggedIn;

            PushButton buttonArtikelInformatie = oMenuButton.AddPushButton(oButtonDataArtikelInformatie);
            buttonArtikelInformatie.Enabled = bLoggedIn;

            PushButton buttonBestellijstGenereren = oMenuButton.AddPushButton(oButtonDataBestellijstGenereren);
            buttonBestellijstGenereren.Enabled = bLoggedIn;

            oMenuButton.AddSeparator();

            PushButton buttonUpdater = oMenuButton.AddPushButton(oButtonDataUpdater);
            buttonUpdater.Enabled = bLoggedIn;
            oMenuButton.AddSeparator();
            oMenuButton.AddPushButton(oButtonDataLogin);
            oMenuButton.AddSeparator();
            oMenuButton.AddPushButton(buttonDataAbout);
        }//Create

        /// <summary>
        ///  Check if panel exists, Revit doesn't provide a build in control for this
        /// </summary>
        /// <param name="oList">List of current Ribbon Panels</param>
        /// <param name="sPanelName">Panel name to check</param>
        /// <returns></returns>
        private static bool bRibbonPanelExists(List<RibbonPanel> oList, string sPanelName)
        {
            // A linear scan with an exact, case-sensitive comparison of Name. An empty list yields
            // false.
            foreach (RibbonPanel oPanel in oList)
            {
                if (oPanel.Name == sPanelName)
                {
                    return true;
                }
            }

            return false;
        }//bRibbonPanelExists

        /// <summary>
        /// Turns the CodeBase URI into a folder path. UriBuilder.Path gives the escaped path,
        /// UnescapeDataString turns "%20" back into spaces, and GetDirectoryName drops the file
        /// name, so ".../Add%20ins/X.dll" becomes the "Add ins" folder.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                UriBuilder oUriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                string sDirectoryName = Path.GetDirectoryName(Uri.UnescapeDataString(oUriBuilder.Path));
                return sDirectoryName;
            }
        }//AssemblyDirectory

        /// <summary>
        /// The resource name is built from the declaring type's namespace, "Images." and the given
        /// file name, giving "CALVOTRO.Images." followed by the Settings value.
        /// GetManifestResourceStream returns null when no resource has that exact name.
        /// </summary>
        private static BitmapImage GetBitmapImageFromCurrentAssembly(string imageName)
        {
            // Note also Namespace prefix (for image resources)
            string sPrefix = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace + ".";

            // Get the manifest file file stream.
            System.IO.Stream oStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sPrefix + "Images." + imageName);

            // BitmapImage class can only read the position=0 of stream
            BitmapImage bmp = new BitmapImage();
            // StreamSource may only be set between BeginInit and EndInit, because BitmapImage
            // accepts property changes only inside that pair.
            bmp.BeginInit();

            bmp.StreamSource = oStream;

            bmp.EndInit();
            return bmp;
        }
    }//CreateMenu
}//namespace
