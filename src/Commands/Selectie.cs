/*
 * Starts the selection form as a Revit external command after three gates, each of which shows a
 * warning and returns Failed: an internet connection, BIM properties that can be constructed from
 * the application, and a valid user from UserCredentials. The form runs modally while a manual
 * transaction named CALVOTRO.Selectie is open, so document changes made through it are kept only
 * on OK. Updater takes the same path with the same form class and differs only in the second
 * constructor argument and the transaction name.
 */
using System;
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
    /// With manual transaction mode the command must manage its own transaction, as Start does.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class Selectie : IExternalCommand, ISmartRevitAppWithResult
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }

        public Result Start(UIApplication UiApp)
        {
            //Als er geen internetverbinding is, kan de applicatie niet gestart worden.
            if (INet.bIsConnectedToInternet() == false)
            {
                System.Windows.Forms.MessageBox.Show(LangResource.sGetText("Alg_GeenInternet"), LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failed;
            }

            try
            {
                // Only whether construction throws is used; the instance is discarded.
                BimProperties oBimProperties = new BimProperties(UiApp.Application);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(LangResource.sGetText("Alg_GeenBIMProperties"), LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failed;
            }

            // Checked after the BIM properties, so a missing internet connection or missing
            // properties is reported first.
            if (UserCredentials.bIsUserValid(UiApp.Application) == false)
            {
                System.Windows.Forms.MessageBox.Show(LangResource.sGetText("Alg_NietIngelogd"), LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failed;
            }

            Transaction trans = new Transaction(UiApp.ActiveUIDocument.Document);

            try
            {
                Forms.Selectie pForm = new Forms.Selectie(UiApp, true);

                trans.Start("CALVOTRO.Selectie");

                // OK commits and yields Succeeded, and Abort rolls back and yields Cancelled. Any
                // other result, such as Cancel from closing the window, rolls back and yields
                // Failed.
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
            catch (Exception)
            {
                // An exception from the form or the dialog ends in Failed, with a rollback once the
                // transaction has been started.
                if (trans.HasStarted()) { trans.RollBack(); }
            }
            trans.Dispose();

            // Reached only after an exception, once the transaction has been disposed.
            return Result.Failed;
        }

        private Result CreateAssembly(bool onlyOne = false)
        {
            return Result.Cancelled;
        }

        //Starten van het programma kan
        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
