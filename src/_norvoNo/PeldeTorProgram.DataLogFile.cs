/*
 * Starts a new data log and writes labelled fields to it. NewDataLogFile flags the log for a new
 * file, may prompt for a test name, then disables the new-file button here and in an open settings
 * form.
 */
using System.IO;
using System.Windows.Forms;

namespace _norvoNo;
public partial class PeldeTorProgram : Form
{
    #region Data Logging
    private void NewDataLogFile()
    {
        currentDataLog.newFile = true;
        if (currentDataLog.logData && currentDataLog.askForName && stimState == StimState.Off)
        {
            var query = _publicFunctions.CustomMessageBox(false, "New Test Name", "Enter a name for the test", true, new Button[] { new Button() { Text = "OK" }, new Button() { Text = "Cancel" } });
            // Choosing Cancel keeps the previous test name.
            if (query != "Cancel")
                currentDataLog.currentName = query;
        }
        _publicFunctions.EnablePicBox(pcboxDataLogNew, false);
        if (settingsGUI.IsOpen)
            _guiSettingsForm.DisableNewFile(true);
    }

    private void WriteField(StreamWriter writer, char delim, string key, object value)
    {
        // With delimiter ',' and value 5, this writes ",<display name>:,5".
        writer.WriteLine($"{delim}{RegistryManager.ToDisplayName(key)}:{delim}{value}");
    }
    #endregion
}
