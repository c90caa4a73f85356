using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace CALVOTRO.Tests
{
    /// <summary>The services stand-in, in a process of its own, on the port the settings name.</summary>
    public class ServicesFixture : IDisposable
    {
        private readonly System.Diagnostics.Process _oServer;

        public ServicesFixture()
        {
            // Mono completes a web request through the starting thread's SynchronizationContext; the add-in
            // waits for it on the UI thread, so WinForms' context there would stall it (Revit has none of this).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string sFolder = AppDomain.CurrentDomain.BaseDirectory;
            _oServer = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                "\"" + Path.Combine(sFolder, "WholesalerServices.exe") + "\" 8780 \"" + Path.Combine(sFolder, "data") + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new System.Net.WebClient().DownloadString("http://localhost:8780/"); return; }
                catch (System.Net.WebException) { System.Threading.Thread.Sleep(100); }
            }
        }

        public void Dispose() { _oServer.Kill(); }
    }

    [CollectionDefinition("EVRALIO")]
    public class EvralioCollection : ICollectionFixture<ServicesFixture> { }

    internal static class Revit
    {
        public const string KlantNr = "100200", Gebruiker = "jansen", Wachtwoord = "Voorbeeld1";

        /// <summary>examples/model.xml, copied beside the tests.</summary>
        public static readonly string ExampleModel = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));

        /// <summary>An application with the model (model file format, see README) as its active document.</summary>
        public static UIApplication oOpen(string sModelXml, string sVersion = "2024")
        {
            var oApp = new Autodesk.Revit.ApplicationServices.Application(sVersion) { ActiveDocument = Document.oFromXml(XElement.Parse(sModelXml)) };
            return new UIApplication(oApp);
        }

        public static Result eRun(IExternalCommand oCommand, UIApplication oUiApp)
        {
            string sMessage = "";
            return oCommand.Execute(new ExternalCommandData(oUiApp), ref sMessage, new ElementSet());
        }

        public static void vLogIn() { Utils.UserCredentials.vSaveLoginCredentials(KlantNr, Gebruiker, Wachtwoord); }
    }

    /// <summary>
    /// Drives the modal dialogs of a command: a WinForms timer runs the steps in order, each until it
    /// returns true, and records the text of every message box it closes.
    /// </summary>
    internal class Dialogs : IDisposable
    {
        private readonly Queue<Func<bool>> _oSteps = new Queue<Func<bool>>();
        private readonly Timer _oTimer = new Timer { Interval = 50 };
        private readonly DateTime _oDeadline = DateTime.Now.AddSeconds(60);
        public readonly List<string> Messages = new List<string>();

        public Dialogs(params Func<Dialogs, bool>[] aoSteps)
        {
            foreach (var oStep in aoSteps) { _oSteps.Enqueue(() => oStep(this)); }
            _oTimer.Tick += (s, e) =>
            {
                if (DateTime.Now > _oDeadline) { foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList()) { oForm.Close(); } }
                else if (_oSteps.Count > 0 && _oSteps.Peek()()) { _oSteps.Dequeue(); }
            };
            _oTimer.Start();
        }

        public static T oForm<T>() where T : Form { return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible); }

        public static T oControl<T>(Form oForm, string sName) where T : Control { return (T)oForm.Controls.Find(sName, true).Single(); }

        /// <summary>Clicks later, from the message loop, so that a dialog the click opens does not stop the steps.</summary>
        public static void vClick(Form oForm, string sButton)
        {
            Button oButton = oControl<Button>(oForm, sButton);
            oForm.BeginInvoke(new Action(oButton.PerformClick));
        }

        /// <summary>Closes the open message box, if any, and keeps its text.</summary>
        public bool bCloseMessage()
        {
            Form oBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (oBox == null) { return false; }
            Messages.Add((string)oBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oBox));
            oBox.Close();
            return true;
        }

        public void Dispose() { _oTimer.Dispose(); }
    }
}
