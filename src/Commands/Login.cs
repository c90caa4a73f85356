/*
 * Runs the login step as a Revit external command. Execute hands the UIApplication to Start, which
 * checks for an internet connection and for BIM properties that can be built, then shows the login
 * form modally inside a manual document transaction. The dialog result decides both the
 * transaction's fate and the command result: OK commits and succeeds, Abort rolls back and
 * cancels, and anything else rolls back and fails. Unlike Selectie and Updater, no user-credential
 * check comes before the form.
 */
using System.Windows.Forms;

using Autodesk.Revit.UI.Events;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.AppApi.Controllers.Interfaces;

using CALVOTRO.Utils;
using CALVOTRO.Forms;

namespace CALVOTRO.Commands
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command, which is why Start creates,
    /// commits and rolls back its own.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class Login : IExternalCommand, ISmartRevitAppWithResult
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }

        //Starten van het programma kan
        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }

        public Result Start(UIApplication UiApp)
        {
            if (INet.bIsConnectedToInternet() == false)
            {
                System.Windows.Forms.MessageBox.Show(LangResource.sGetText("Alg_GeenInternet"), LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failed;
            }

            try
            {
                // The object is not kept, and only whether construction throws matters; any
                // exception ends the command with a warning before a transaction exists.
                BimProperties oBimProperties = new BimProperties(UiApp.Application);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(LangResource.sGetText("Alg_GeenBIMProperties"), LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failed;
            }

            Transaction trans = new Transaction(UiApp.ActiveUIDocument.Document);

            try
            {
                Forms.Login pForm = new Forms.Login(UiApp);

                // Started after the form is built, so a failing form constructor leaves nothing to
                // roll back; document changes made while the dialog is open fall inside this
                // transaction.
                trans.Start("CALVOTRO.Login");

                switch (pForm.ShowDialog())
                {
                    case DialogResult.OK:
                        trans.Commit();
                        trans.Dispose();
                        return Result.Succeeded;
                    case DialogResult.Abort:
                        trans.RollBack();
                        trans.Dispose();
                        return Result.Cancelled;
                    default:
                        trans.RollBack();
                        trans.Dispose();
                        return Result.Failed;
                }
            }
            catch
            {
                // An exception from the form or the dialog ends in Failed, with a rollback once the
                // transaction has been started.
                if (trans.HasStarted()) { trans.RollBack(); }
            }
            trans.Dispose();

            // Reached only through the catch block.
            return Result.Failed;
        }

        private Result CreateAssembly(bool onlyOne = false)
        {
            return Result.Succeeded;
        }
    }
}
