/*
 * Proposes a timestamped task name and a folder under the user's documents, and lets the user
 * browse for another folder. On confirmation it checks the name and location, creates the task
 * directory, and sends the name and full path to the subscriber through ChangeTextEvent. It then
 * closes with a true dialog result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.IO;
using pGlyco.SDK;

namespace pGlyco
{
    /// <summary>
    /// NewTask.xaml 的交互逻辑
    /// </summary>
    public partial class NewTask : System.Windows.Window
    {
        public NewTask()
        {
            this.InitializeComponent();
            SetDefaultValue();
        }

        private void SetDefaultValue()
        {
            // The timestamp has one-second resolution, so two dialogs opened in the same second
            // propose the same name. The existence check later rejects the second one.
            new_task_name.Text = "pGlyco_task_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
            // SpecialFolder.Personal is the user's Documents folder. The pGlyco folder name is
            // added to it as the default location.
            new_task_location.Text = Environment.GetFolderPath(
                 Environment.SpecialFolder.Personal) + Constants.SLASH_ + Constants.PGLYCO_NAME_ + Constants.SLASH_;
        }

        /// <summary>
        /// The array holds exactly two entries: [0] is the task name and [1] is the full task
        /// directory path, ending in Constants.SLASH_.
        /// </summary>
        public delegate void ChangeNewTaskHandler(string[] taskStr);
        public event ChangeNewTaskHandler ChangeTextEvent;

        private void Add_New_Task(object sender, RoutedEventArgs e)
        {
            string taskname = new_task_name.Text;
            string location = new_task_location.Text;
            // Adds a trailing separator so that joining the location and the task name never runs
            // them together.
            if (!location.EndsWith(Constants.SLASH_))
            {
                location +=Constants.SLASH_;
            }
            string total_path = location + taskname + Constants.SLASH_;
            if (taskname == "" || taskname == null)
            {
                System.Windows.Forms.MessageBox.Show("The Task Name cannot be empty!!!", Constants.PGLYCO_NAME_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // Only spaces are rejected. Other characters go straight into the directory path.
                if (taskname.IndexOf(' ') != -1)
                {
                    System.Windows.Forms.MessageBox.Show("The Task Name cannot contain space!!!", Constants.PGLYCO_NAME_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (location == "" || location == null)
            {
                System.Windows.Forms.MessageBox.Show("The Task Location cannot be empty!!!", Constants.PGLYCO_NAME_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (System.IO.Directory.Exists(total_path))
            {
                System.Windows.Forms.MessageBox.Show("The Directory Already Contains An Item Named '" + taskname + "'", Constants.PGLYCO_NAME_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // CreateDirectory also creates any missing parent folders, so the default location
            // under Documents does not need to exist beforehand.
            System.IO.Directory.CreateDirectory(total_path);
            // With no subscriber, the directory is still created but the dialog stays open and
            // DialogResult is not set.
            if (ChangeTextEvent != null)
            {
                string[] mergeStr = new String[2] { taskname, total_path };
                ChangeTextEvent(mergeStr);
                this.DialogResult = true;
                this.Close();
            }
        }

        private void Browse_Path(object sender, RoutedEventArgs e)
        {
            var dialog = new Ookii.Dialogs.VistaFolderBrowserDialog();
            // Only Cancel stops here. Any other result takes the selected path.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) { return; }
            string location = dialog.SelectedPath;
            // The separator is always added here, so the EndsWith check in Add_New_Task does not
            // add a second one.
            location +=Constants.SLASH_;
            new_task_location.Text = location;
        }

        private void Cancel_New_Task(object sender, RoutedEventArgs e)
        {
            // A false result tells the ShowDialog caller that no task was created.
            this.DialogResult = false;
            this.Close();
        }

    }

}
