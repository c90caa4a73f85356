/*
 * Temporarily points Revit at the shared parameter file shipped next to the add-in assembly.
 * vBackupCurrent records the file currently configured in Revit. vSetTU copies the shipped file to
 * the temp folder and makes the copy active. vRestoreBackup sets the recorded file back, so the
 * three calls belong in that order.
 */
using System;
using System.IO;
using Autodesk.Revit.UI;
using CALVOTRO.Properties;

namespace CALVOTRO.Revit
{
    public class RevitSharedParameterFile
    {
        private UIApplication _oApp;
        private string _sBackupFile = "";

        private string _sTUFileName = "";

        public RevitSharedParameterFile(UIApplication oApp)
        {
            _oApp = oApp;

            // Left empty when the shipped file is missing, which makes vSetTU do nothing.
            _sTUFileName = sAssemblyDirectory + "\\" + Settings.Default.sRvtSharedParamName;
            if (!File.Exists(_sTUFileName))
            {
                _sTUFileName = "";
            }
        }

        public void vBackupCurrent()
        {
            string oldPath = _oApp.Application.SharedParametersFilename;
            // Only an existing file is recorded; otherwise vRestoreBackup does nothing.
            if (File.Exists(oldPath))
            {
                _sBackupFile = oldPath;
            }
        }

        public void vRestoreBackup()
        {
            if (_sBackupFile != "")
            {
                _oApp.Application.SharedParametersFilename = _sBackupFile;
            }
        }

        public void vSetTU()
        {
            if (_sTUFileName != "")
            {
                try
                {
                    // The copy in the temp folder, overwritten on each call, becomes the active
                    // file, so definitions created afterwards go into the copy rather than the
                    // shipped file.
                    string sTempFile = Path.GetTempPath() + Settings.Default.sRvtSharedParamName;
                    File.Copy(_sTUFileName, sTempFile, true);
                    _oApp.Application.SharedParametersFilename = sTempFile;
                }
                catch (Exception)
                {
                    // On failure the file name is cleared, so later vSetTU calls skip the copy.
                    _sTUFileName = "";
                }
            }
        }

        private string sAssemblyDirectory
        {
            get
            {
                UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }
    }
}
