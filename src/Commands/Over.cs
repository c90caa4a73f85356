/*
 * Revit command that shows the About dialog with a transaction held open around it. The
 * transaction is committed only when the dialog returns OK. Abort is rolled back as Cancelled, and
 * any other result is rolled back as Failed. An exception rolls back only a transaction that has
 * started, and returns Failed.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using CALVOTRO.Forms;

namespace CALVOTRO.Commands
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class Over : IExternalCommand, Ac.AppApi.Controllers.Interfaces.ISmartRevitAppWithResult
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }

        public Result Start(UIApplication UiApp)
        {
            using (var trans = new Autodesk.Revit.DB.Transaction(UiApp.ActiveUIDocument.Document))
            {
                try
                {
                    // The form is created before the transaction starts, so an exception here
                    // reaches the catch with no transaction running.
                    CALVOTRO.Forms.About oAboutForm = new CALVOTRO.Forms.About(UiApp.Application);

                    trans.Start("CALVOTRO.Over");
                    var oResult = oAboutForm.ShowDialog();

                    switch (oResult)
                    {
                        case DialogResult.OK:
                            trans.Commit();
                            return Result.Succeeded;

                        case DialogResult.Abort:
                            trans.RollBack();
                            return Result.Cancelled;

                        default:
                            trans.RollBack();
                            return Result.Failed;
                    }
                }
                catch
                {
                    // HasStarted guards the rollback because the exception may come from creating
                    // the form, before Start was called.
                    if (trans.HasStarted()) { trans.RollBack(); }
                }
            }
            return Result.Failed;
        }

        private Result CreateAssembly(bool onlyOne = false)
        {
            return Autodesk.Revit.UI.Result.Cancelled;
        }

        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
