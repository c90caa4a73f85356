/*
 * Revit command that builds a schedule and then an order list inside one transaction on the active
 * document. It runs the same internet, BIM properties and login checks as the other commands. Here
 * the BimProperties instance is kept and passed to both generators. The transaction is committed
 * only when both generators report success. On a false result or an exception it is rolled back,
 * so a change made by the schedule step is undone when the order list step fails.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Windows.Forms;
using CALVOTRO.Utils;
 
namespace CALVOTRO.Commands
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class BestellijstGenereren : IExternalCommand, Ac.AppApi.Controllers.Interfaces.ISmartRevitAppWithResult
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }

        public Result Start(UIApplication UiApp)
        {
             if (!CALVOTRO.Utils.INet.bIsConnectedToInternet())
            {
                MessageBox.Show(CALVOTRO.Utils.LangResource.sGetText("Alg_GeenInternet"), CALVOTRO.Utils.LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failed;
            }

             CALVOTRO.Utils.BimProperties oProp;
             try
             {
                 // Unlike the article information command, this instance is kept because both
                 // generators need it.
                 oProp = new CALVOTRO.Utils.BimProperties(UiApp.Application);
             }
             catch
             {
                 MessageBox.Show(CALVOTRO.Utils.LangResource.sGetText("Alg_GeenBIMProperties"), CALVOTRO.Utils.LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 return Result.Failed;
             }

             if (!CALVOTRO.Utils.UserCredentials.bIsUserValid(UiApp.Application))
             {
                 MessageBox.Show(CALVOTRO.Utils.LangResource.sGetText("Alg_NietIngelogd"), CALVOTRO.Utils.LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 return Result.Failed;
             }

             using (var trans = new Autodesk.Revit.DB.Transaction(UiApp.ActiveUIDocument.Document))
             {
                 try
                 {
                     // The transaction must start before the generators run, since they change the
                     // document.
                     trans.Start("CALVOTRO.BestellijstGenereren");

                     // Both generators are always called, even when the first returns false,
                     // because their results are only combined afterwards.
                     bool ScheduleMaakSucces = CALVOTRO.Revit.RevitScheduleController.GenerateSchedule(oProp);
                     bool BestellijstMaakSucces = CALVOTRO.Revit.BestelllijstController.GenerateBestellijst(oProp);

                     if (ScheduleMaakSucces && BestellijstMaakSucces)
                     {
                         trans.Commit();
                         return Result.Succeeded;
                     }
                     else
                     {
                         // Rolling back here discards whatever the successful generator already
                         // changed, so the model is left as it was.
                         trans.RollBack();
                         return Result.Cancelled;
                     }
                 }

                 catch (Exception)
                 {
                     // Any exception rolls back the open transaction and the method falls through
                     // to Failed without telling the user.
                     trans.RollBack();
                 }
             }
             return Result.Failed;
        }

        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
