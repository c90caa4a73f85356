// Stand-in for Ac.AppApi, the docable host's API: the menu definition an add-in hands to the host, and the
// interfaces through which the host asks for that menu and starts a command.
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace Ac.AppApi.Controllers.Interfaces
{
    using Ac.AppApi.Models.Menu;

    public interface IDocableMenuCreator
    {
        DocableMenu CreateDocableAplicationMenus(UIApplication uiApp);
    }

    public interface ISmartRevitAppWithResult
    {
        Result Start(UIApplication UiApp);
    }
}

namespace Ac.AppApi.Models.Menu
{
    public class DocableMenu
    {
        public List<DocableMenuGroup> MenuGroups { get; } = new List<DocableMenuGroup>();
    }

    public class DocableMenuDefinition
    {
        public string Text { get; set; }
    }

    public class DocableMenuGroup
    {
        public DocableMenuDefinition Definition { get; } = new DocableMenuDefinition();
        public List<DockableMenuItem> MenuItems { get; } = new List<DockableMenuItem>();
    }

    /// <summary>One command: the host loads AssemblyFile and starts ClassName through ISmartRevitAppWithResult.</summary>
    public class DockableMenuItem
    {
        public DockableMenuItem(string sId, string sText, string sAssemblyFile, string sClassName)
        {
            Id = sId;
            Text = sText;
            AssemblyFile = sAssemblyFile;
            ClassName = sClassName;
        }

        public string Id { get; }
        public string Text { get; }
        public string AssemblyFile { get; }
        public string ClassName { get; }
    }
}
