/*
 * Revit command that opens the article information dialog once three checks pass. The checks are
 * an internet connection, a BimProperties object that can be built from the application, and a
 * valid user login. Each failed check shows a localized warning and returns Failed. The dialog's
 * result then decides the command result, and no transaction is opened.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Windows.Forms;
using CALVOTRO.Forms;

namespace CALVOTRO.Commands
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class ArtikelInformatie : IExternalCommand, Ac.AppApi.Controllers.Interfaces.ISmartRevitAppWithResult
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Execute only forwards to Start, so a Revit button and the ISmartRevitAppWithResult
            // host run the same checks and dialog.
            return Start(commandData.Application);
        }

        public Result Start(UIApplication UiApp)
        {
            if (!CALVOTRO.Utils.INet.bIsConnectedToInternet())
            {
                MessageBox.Show(CALVOTRO.Utils.LangResource.sGetText("Alg_GeenInternet"), CALVOTRO.Utils.LangResource.sGetText("Alg_AppName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failed;
            }

            // The object is thrown away. Only whether the constructor throws matters, and any
            // exception counts as missing BIM properties.
            try { CALVOTRO.Utils.BimProperties oProp = new CALVOTRO.Utils.BimProperties(UiApp.Application); }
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

            try
            {
                ArtikelInformatieForm frm = new ArtikelInformatieForm(UiApp, true);

                // OK maps to Succeeded and Abort to Cancelled. Any other dialog result falls
                // through to Failed.
                switch (frm.ShowDialog())
                {
                    case DialogResult.OK:
                        return Result.Succeeded;

                    case DialogResult.Abort:
                        return Result.Cancelled;
                }

                return Result.Failed;
            }
            catch (Exception)
            {
            }

            return Result.Failed;
        }

        /// <summary>
        /// The command is offered in every context, whatever the selection.
        /// </summary>
        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
