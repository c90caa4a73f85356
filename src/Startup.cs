/*
 * Revit entry point for the add-in. On startup it builds the ribbon through CreateMenu.Create and
 * reports success, and on shutdown it does nothing.
 */
namespace CALVOTRO
{
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;

    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class Startup : IExternalApplication
    {
        public Result OnShutdown(UIControlledApplication oApplication)
        {
              return Result.Succeeded;
        }//OnShutdown

        public Result OnStartup(UIControlledApplication oApplication)
        {
            CreateMenu.Create(oApplication);
            return Result.Succeeded;
        }//OnStartup
    }//class
}//namespace
