using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using pGlyco.SDK;
using pGlyco.AuthorityControl;

namespace pGlyco
{
    /// <summary>
    /// The window that App.xaml starts: checks the licence once shown, and opens New Task and
    /// About from its menu.
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
            this.Title = Constants.PGLYCO_NAME_;
        }

        /// <summary>
        /// Without a licence file that holds this computer's activation code, opens the
        /// registration and ends the program when it closes.
        /// </summary>
        private void Check_License(object sender, EventArgs e)
        {
            string message;
            if (!File.Exists(Constants.PATH_LICENSE_))
            {
                message = Constants.MSG_NO_LICENSE_;
            }
            else if (File.ReadAllText(Constants.PATH_LICENSE_) != new LicenseManager().GetSecretCode())
            {
                message = Constants.MSG_WRONG_LICENSE_;
            }
            else
            {
                return;
            }
            System.Windows.Forms.MessageBox.Show(message, Constants.PGLYCO_NAME_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            LicenseDialog dialog = new LicenseDialog();
            dialog.Owner = this;
            dialog.ShowDialog();
            System.Windows.Application.Current.Shutdown();
        }

        private void Open_New_Task(object sender, RoutedEventArgs e)
        {
            NewTask dialog = new NewTask();
            dialog.Owner = this;
            dialog.ChangeTextEvent += this.Show_Task;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Gets {name, folder} from NewTask.
        /// </summary>
        private void Show_Task(string[] task)
        {
            this.task_text.Text = task[0] + Environment.NewLine + task[1];
        }

        private void Open_About(object sender, RoutedEventArgs e)
        {
            About about = new About();
            about.Owner = this;
            about.ShowDialog();
        }
    }
}
