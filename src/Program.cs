using System.Windows.Forms;
using System;
using VelmeTro;

class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // The licence check runs before any dialog is created; if permission is refused the
        // program exits without showing any UI.
        pelnovel.Security vtl = pelnovel.Security.GetInstance();
        vtl.SecretProgramNameString = StringTable.LookupString(19585);
        vtl.SecretVersionNumberString = StringTable.LookupString(21374);

        if (vtl.ObtainPermission(true) == false)
        {
            return;
        }

        //Create dialog and check for focus
        MainDialog settingsDialog = new MainDialog();
        try
        {
            settingsDialog.Show(Tekla.Structures.TeklaStructures.MainWindow);
            // The message loop starts only if the dialog has focus right after Show; otherwise
            // Main returns without running it.
            if (settingsDialog.ContainsFocus)
            {
                Application.Run(settingsDialog);
            }
        }
        catch (Exception exp)
        {
            exp.ToString();
            // This catch exists to prevent the form from locking up and
            // becoming a zombie form. clicking the close button or the
            // form X in the corner will close the plugin, only it will still be
            // showing on the page. You have to kill it in the task manager.
            try
            {
                // Picker threads may still be blocked in a pick, so events are unregistered and
                // live threads aborted before exit.
                settingsDialog.TSEvents.UnRegister();
                if (settingsDialog.coordSystemPointsPickerThread != null &&
                    settingsDialog.coordSystemPointsPickerThread.IsAlive == true)
                {
                    settingsDialog.coordSystemPointsPickerThread.Abort();
                }
                if (settingsDialog.ordinateDimensionPointsPickerThread != null &&
                    settingsDialog.ordinateDimensionPointsPickerThread.IsAlive == true)
                {
                    settingsDialog.ordinateDimensionPointsPickerThread.Abort();
                }
            }
            catch
            {
                // Nothing to do here, threads should not be active anyway.
            }
        }

    }//

}//Program
