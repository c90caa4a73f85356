// Stand-in for the Revit API's application, UI and ribbon (Autodesk.Revit.ApplicationServices,
// Autodesk.Revit.Creation, Autodesk.Revit.UI, Autodesk.Revit.Attributes): only the members the add-in
// calls, plus public constructors so that a host can play Revit's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual, ReadOnly }
    public enum RegenerationOption { Manual }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode eMode) { Mode = eMode; }
        public TransactionMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption eOption) { Option = eOption; }
        public RegenerationOption Option { get; }
    }
}

namespace Autodesk.Revit.Creation
{
    public class Application
    {
        public CategorySet NewCategorySet() { return new CategorySet(); }
        public InstanceBinding NewInstanceBinding(CategorySet oCategories) { return new InstanceBinding(oCategories); }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        internal ControlledApplication(Application oApplication) { Application = oApplication; }
        internal Application Application { get; }
        public string VersionNumber { get { return Application.VersionNumber; } }
    }

    public class Application
    {
        internal readonly List<UI.RibbonPanel> _oRibbonPanels = new List<UI.RibbonPanel>();

        public Application(string sVersionNumber) { VersionNumber = sVersionNumber; }

        public string VersionNumber { get; }
        public string SharedParametersFilename { get; set; } = "";
        public Creation.Application Create { get; } = new Creation.Application();

        /// <summary>The document the host has opened; every UIApplication made on this application shows it.</summary>
        public Document ActiveDocument { get; set; }

        /// <summary>Null when no file is set or it does not exist, as in Revit.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            return File.Exists(SharedParametersFilename) ? new DefinitionFile(SharedParametersFilename) : null;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        private readonly Document _oDocument;
        internal Selection(Document oDocument) { _oDocument = oDocument; }
        public ICollection<ElementId> GetElementIds() { return _oDocument._oSelection.ToList(); }

        public void SetElementIds(ICollection<ElementId> oIds)
        {
            _oDocument._oSelection.Clear();
            _oDocument._oSelection.AddRange(oIds);
        }
    }
}

namespace Autodesk.Revit.UI.Events
{
    /// <summary>Present so that the namespace exists; the add-in subscribes to no UI event.</summary>
    public class IdlingEventArgs : EventArgs { }
}

namespace Autodesk.Revit.DB.Events
{
    /// <summary>Present so that the namespace exists; the add-in subscribes to no document event.</summary>
    public class DocumentOpenedEventArgs : EventArgs { }
}

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>Present so that the namespace exists; the add-in places no structural element.</summary>
    public enum StructuralType { NonStructural }
}

namespace Autodesk.Revit.UI
{
    using Autodesk.Revit.ApplicationServices;

    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public enum ContextualHelpType { Url }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication oApplication) { Application = oApplication; }
        public UIApplication Application { get; }
    }

    public class UIDocument
    {
        public UIDocument(Document oDocument)
        {
            Document = oDocument;
            Selection = new Selection.Selection(oDocument);
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }
    }

    public class UIApplication
    {
        public UIApplication(Application oApplication) { Application = oApplication; }

        public Application Application { get; }

        public UIDocument ActiveUIDocument
        {
            get { return Application.ActiveDocument == null ? null : new UIDocument(Application.ActiveDocument); }
        }

        public List<RibbonPanel> GetRibbonPanels() { return Application._oRibbonPanels.ToList(); }
    }

    public class UIControlledApplication
    {
        public UIControlledApplication(Application oApplication) { ControlledApplication = new ControlledApplication(oApplication); }

        public ControlledApplication ControlledApplication { get; }

        public List<RibbonPanel> GetRibbonPanels() { return ControlledApplication.Application._oRibbonPanels.ToList(); }

        public RibbonPanel CreateRibbonPanel(string sPanelName)
        {
            RibbonPanel oPanel = new RibbonPanel(sPanelName);
            ControlledApplication.Application._oRibbonPanels.Add(oPanel);
            return oPanel;
        }
    }

    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType eType, string sHelpPath) { HelpType = eType; HelpPath = sHelpPath; }
        public ContextualHelpType HelpType { get; }
        public string HelpPath { get; }
    }

    public abstract class RibbonItemData
    {
        // Kept as object, so that only the image properties themselves name WPF.
        private object _oImage, _oLargeImage, _oToolTipImage;

        protected RibbonItemData(string sName, string sText) { Name = sName; Text = sText; }

        public string Name { get; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
        public ImageSource Image { get { return (ImageSource)_oImage; } set { _oImage = value; } }
        public ImageSource LargeImage { get { return (ImageSource)_oLargeImage; } set { _oLargeImage = value; } }
        public ImageSource ToolTipImage { get { return (ImageSource)_oToolTipImage; } set { _oToolTipImage = value; } }
        internal ContextualHelp ContextualHelp { get; private set; }

        public void SetContextualHelp(ContextualHelp oHelp) { ContextualHelp = oHelp; }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string sName, string sText, string sAssemblyName, string sClassName) : base(sName, sText)
        {
            AssemblyName = sAssemblyName;
            ClassName = sClassName;
        }

        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class PulldownButtonData : RibbonItemData
    {
        public PulldownButtonData(string sName, string sText) : base(sName, sText) { }
    }

    public abstract class RibbonItem
    {
        /// <summary>
        /// Only the name, text and help URL are copied from the data, so the ToolTip,
        /// LongDescription and images set on it are dropped, and ItemText is read-only here.
        /// Revit's ribbon items, unlike these, keep those values and let them be changed after
        /// creation.
        /// </summary>
        protected RibbonItem(RibbonItemData oData) { Name = oData.Name; ItemText = oData.Text; HelpPath = oData.ContextualHelp?.HelpPath; }
        public string Name { get; }
        public string ItemText { get; }
        public bool Enabled { get; set; } = true;
        /// <summary>Stand-in only: the URL of the contextual help, for a host to show.</summary>
        public string HelpPath { get; }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData oData) : base(oData) { ClassName = oData.ClassName; }
        public string ClassName { get; }
    }

    public class PulldownButton : RibbonItem
    {
        private readonly List<PushButton> _oButtons = new List<PushButton>();

        internal PulldownButton(PulldownButtonData oData) : base(oData) { }

        public PushButton AddPushButton(PushButtonData oData)
        {
            PushButton oButton = new PushButton(oData);
            _oButtons.Add(oButton);
            return oButton;
        }

        /// <summary>
        /// Adds nothing in this stub, unlike Revit, which puts a separator line between the
        /// pull-down's buttons.
        /// </summary>
        public void AddSeparator() { }

        public IList<PushButton> GetItems() { return _oButtons.ToList(); }
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> _oItems = new List<RibbonItem>();

        internal RibbonPanel(string sName) { Name = sName; Title = sName; }

        public string Name { get; }
        public string Title { get; set; }

        public RibbonItem AddItem(RibbonItemData oData)
        {
            RibbonItem oItem = oData is PulldownButtonData oPulldown ? (RibbonItem)new PulldownButton(oPulldown) : new PushButton((PushButtonData)oData);
            _oItems.Add(oItem);
            return oItem;
        }

        public IList<RibbonItem> GetItems() { return _oItems.ToList(); }
    }
}
