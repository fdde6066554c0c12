// Stand-in for the Ookii.Dialogs library, which no registry here serves: only the members that
// NewTask's Browse... button calls, handing the work on to WinForms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    /// <summary>
    /// Lets the user pick a folder; OK fills SelectedPath, Cancel leaves it as it was.
    /// </summary>
    public class VistaFolderBrowserDialog
    {
        public string SelectedPath
        {
            get;
            set;
        }

        public DialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.SelectedPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
