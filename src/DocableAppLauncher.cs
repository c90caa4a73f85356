/*
 * Offers the same six commands as the ribbon pulldown as a DocableMenu for an IDocableMenuCreator
 * host. The menu has one group with one item per command class, in the ribbon's order but without
 * separators. Each item carries the command's full type name, its localized text and this
 * assembly's file location.
 */
namespace CALVOTRO
{
    using Ac.AppApi.Controllers.Interfaces;
    using Ac.AppApi.Models.Menu;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Events;
    using Autodesk.Revit.UI;
    using System;
    using System.IO;
    using System.Reflection;

    public class DocableAppLauncher : IDocableMenuCreator
    {
        #region Public Properties

        /// <summary>
        /// Uses the same derivation as CreateMenu.AssemblyDirectory: the CodeBase URI is unescaped,
        /// then reduced to its folder.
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
        #endregion//public properties

        public DocableMenu CreateDocableAplicationMenus(UIApplication uiApp)
        {
            // Unlike the ribbon buttons, these items point at the loaded assembly's own file path
            // rather than at EVRALIO-BIM.dll built from the folder.
            string sAssemblyFile_Location = Assembly.GetExecutingAssembly().Location;

            string sAppToolTip = Utils.LangResource.sGetText("Alg_AppToolTip");
            string sSelectieMenuText = Utils.LangResource.sGetText("Alg_MenuTextTUSelectie"); //Selectie item management
            string sUpdaterMenuText = Utils.LangResource.sGetText("Alg_MenuTextTUUpdater"); //Item Updater 
            string sLoginMenuText = Utils.LangResource.sGetText("Alg_MenuTextTULogin"); //login
            string sAboutMenuText = Utils.LangResource.sGetText("Alg_MenuTextTUOver"); //about

            string sArtikelInformatieMenuText = Utils.LangResource.sGetText("Alg_MenuTextTUArtikelInformatie");
            string sBestellijstGenererenMenuText = Utils.LangResource.sGetText("Alg_MenuTextTUBestellijstGenereren");

            DocableMenu MyMenu = new DocableMenu();

            // The command's full type name is passed both first and last, with the localized text
            // and the assembly path between them.
            DockableMenuItem SelectieMenu = new DockableMenuItem(typeof(CALVOTRO.Commands.Selectie).FullName, sSelectieMenuText, sAssemblyFile_Location, typeof(CALVOTRO.Commands.Selectie).FullName);

            DockableMenuItem ArtikelInformatieMenu = new DockableMenuItem(typeof(CALVOTRO.Commands.ArtikelInformatie).FullName, sArtikelInformatieMenuText, sAssemblyFile_Location, typeof(CALVOTRO.Commands.ArtikelInformatie).FullName);

            DockableMenuItem BestellijstGenererenMenu = new DockableMenuItem(typeof(CALVOTRO.Commands.BestellijstGenereren).FullName, sBestellijstGenererenMenuText, sAssemblyFile_Location, typeof(CALVOTRO.Commands.BestellijstGenereren).FullName);
            DockableMenuItem UpdaterMenu = new DockableMenuItem(typeof(CALVOTRO.Commands.Updater).FullName, sUpdaterMenuText, sAssemblyFile_Location, typeof(CALVOTRO.Commands.Updater).FullName);
            DockableMenuItem LoginMenu = new DockableMenuItem(typeof(CALVOTRO.Commands.Login).FullName, sLoginMenuText, sAssemblyFile_Location, typeof(CALVOTRO.Commands.Login).FullName);
            DockableMenuItem AboutMenu = new DockableMenuItem(typeof(CALVOTRO.Commands.Over).FullName, sAboutMenuText, sAssemblyFile_Location, typeof(CALVOTRO.Commands.Over).FullName);

            DocableMenuGroup MyGroup = new DocableMenuGroup();

            // The group title is a fixed string, while the item texts come from the language
            // resources.
            MyGroup.Definition.Text = "ObteMex BIM";//Title

            // Items are added in the same sequence as the ribbon pulldown entries.
            MyGroup.MenuItems.Add(SelectieMenu);
            MyGroup.MenuItems.Add(ArtikelInformatieMenu);
            MyGroup.MenuItems.Add(BestellijstGenererenMenu);
            MyGroup.MenuItems.Add(UpdaterMenu);
            MyGroup.MenuItems.Add(LoginMenu);
            MyGroup.MenuItems.Add(AboutMenu);

            MyMenu.MenuGroups.Add(MyGroup);

            return MyMenu;
        }
    }
}
