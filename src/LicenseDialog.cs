/*
 * Collects a user's registration details and checks that none are empty and that the email address
 * has a valid form. It writes the details as a two-column CSV file in the parent of the working
 * directory, named after the email address. It then either mails that file as an attachment over
 * SMTP or copies a text version to the clipboard. The constructor first loads the public code that
 * fills the "serial" field, then fills the country list from a file. The import step accepts an
 * activation code file and stores it only if it exactly matches the secret code from
 * LicenseManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using pGlyco.SDK;
using pGlyco.AuthorityControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using System.Windows.Forms;

namespace pGlyco
{
    /// <summary>
    /// LicenseDialog.xaml 的交互逻辑
    /// </summary>
    public partial class LicenseDialog : System.Windows.Window
    {
        /// <summary>
        /// Country names read from Constants.PATH_COUNTRIES_, one per line, sorted, and used to
        /// fill the country_txt combo box.
        /// </summary>
        List<string> countries_ = new List<string>();

        public void SetPublicCode()
        {
            LicenseManager lm = new LicenseManager();
            // The value is kept in code_txt and sent as the last field, "serial", in
            // GetFormatInfo.
            code_txt = lm.GetPublicCode();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the value from SetPublicCode is
        /// the one that is kept.
        /// </summary>
        string code_txt = "";

        public void SetCountries()
        {
            try
            {
                // Clearing first stops a repeated call from adding a second copy of every country.
                this.countries_.Clear();
                StreamReader sr = new StreamReader(Constants.PATH_COUNTRIES_);
                while (!sr.EndOfStream)
                {
                    this.countries_.Add(sr.ReadLine());
                }

                sr.Close();

                // The list is sorted before the items are built, so combo box positions follow
                // sorted order rather than the order in the file.
                this.countries_.Sort();
                country_txt.Items.Clear();

                for (int i = 0; i < this.countries_.Count; i++)
                {
                    var comboBoxItem = new System.Windows.Controls.ComboBoxItem();
                    comboBoxItem.Content = this.countries_[i];
                    country_txt.Items.Add(comboBoxItem);
                }

                // The index counts positions in the sorted list, so adding or removing names that
                // sort before that entry changes which country is preselected.
                country_txt.SelectedIndex = 41; //others
            }
            catch (IOException exc)
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // a missing file ends here and the combo box keeps whatever was added before the
                // failure. Other exception types reach the constructor.
                Console.Write(exc.Message);
                System.Windows.Forms.MessageBox.Show(Constants.MSG_COUNTRY_ERROR_, Constants.PGLYCO_NAME_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public LicenseDialog()
        {
            InitializeComponent();
            SetPublicCode();
            SetCountries();
        }

        public bool HasEmpty()
        {
            // Returns true if any of the nine fields is null or empty. A field holding only spaces
            // counts as filled.
            return string.IsNullOrEmpty(this.first_name_txt.Text) ||
                string.IsNullOrEmpty(this.last_name_txt.Text) ||
                string.IsNullOrEmpty(this.company_txt.Text) ||
                string.IsNullOrEmpty(this.leader_txt.Text) ||
                string.IsNullOrEmpty(this.country_txt.Text) ||
                string.IsNullOrEmpty(this.email_txt.Text) ||
                string.IsNullOrEmpty(this.hear_from_txt.Text) ||
                string.IsNullOrEmpty(this.used_for_txt.Text) ||
                string.IsNullOrEmpty(this.leader_email_txt.Text);
        }

        public bool IsEmailValid()
        {
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$");
            return reg.IsMatch(this.email_txt.Text);
        }

        /// <summary>
        /// {0} is the separator placed after each label and {2} is the line break placed after each
        /// value except the last. For example, with ("\n", ",") the result starts "First
        /// name,Ann\nLast name,Lee\n". The date uses yyyy-MM-dd from the local clock, and the
        /// serial is code_txt.
        /// </summary>
        public string GetFormatInfo(string line_break="<br />", string sep=": ")
        {
            return
            string.Format("First name{0}{1}{2}" + 
                "Last name{0}{3}{2}" + 
                "Institute / Company{0}{4}{2}" + 
                "Email address{0}{5}{2}" + 
                "Lab leader / Supervisor{0}{6}{2}" + 
                "Lab leader email{0}{7}{2}" + 
                "Country / Region{0}{8}{2}" + 
                "How do you hear about pGlyco{0}{9}{2}" + 
                "What can pGlyco do for you{0}{10}{2}" +
                "version{0}{11}{2}" +
                "date{0}{12}{2}" +
                "serial{0}{13}",
                sep, this.first_name_txt.Text, line_break, this.last_name_txt.Text, this.company_txt.Text, this.email_txt.Text,
                this.leader_txt.Text, this.leader_email_txt.Text, this.country_txt.Text, this.hear_from_txt.Text,
                this.used_for_txt.Text, new VersionHelper().version_code_, DateTime.Now.ToString("yyyy-MM-dd"), this.code_txt);
        }

        public Tuple<string, string> WriteInfoToCSV()
        {
            string content = GetFormatInfo("\n", ",");
            string hash_email = this.email_txt.Text.Replace("@", "(AT)");
            string file_path = @"..\" + hash_email + ".pglyco.csv";
            // The path is relative to the current working directory. WriteAllText replaces any
            // file already at that path, so sending again with the same email overwrites the
            // earlier file.
            File.WriteAllText(file_path, content);
            // Item1 is the rewritten email and Item2 is the relative file path. SendEmailClick
            // attaches Item2.
            return new Tuple<string, string>(hash_email, file_path);
        }

        private void SendEmailClick(object sender, RoutedEventArgs e)
        {
            // Send blocks until it finishes, so the button stays disabled during the attempt and
            // is enabled again after the try/catch, whether or not it succeeds.
            this.send_email_button.IsEnabled = false;
            try
            {
                if (HasEmpty())
                {
                    System.Windows.MessageBox.Show(Constants.MSG_INCOMPLETE_INFO_);
                }
                else if (!IsEmailValid())
                {
                    System.Windows.MessageBox.Show(Constants.MSG_WRONG_EMAIL_);
                }
                else
                {
                    // The CSV is written before any SMTP work. If sending later fails, the file is
                    // already there for the manual route described in the catch message.
                    var content = WriteInfoToCSV();

                    System.Net.Mail.MailAddress fromAddress = new System.Net.Mail.MailAddress("license.sender@mail.example", "pGlyco126");
                    System.Net.Mail.MailAddress toAddress = new System.Net.Mail.MailAddress("license@lab.example", "pGlyco");

                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                    smtp.Host = "smtp.126.com";
                    smtp.EnableSsl = true;
                    smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(fromAddress.Address, "<SMTP_PASSWORD>");

                    System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage(fromAddress, toAddress);
                    msg.Subject = content.Item1 + ": Request pGlyco2";
                    msg.Body = content.Item1;
                    System.Net.Mail.Attachment att = new System.Net.Mail.Attachment(content.Item2);
                    msg.Attachments.Add(att);
                    // SmtpClient.Send runs synchronously on the UI thread, so the window does not
                    // respond until the server replies or the call times out.
                    smtp.Send(msg);

                    System.Windows.MessageBox.Show("Email has been sent, you will receive the activation code in at most 2 days!");
                }
            }
            catch (Exception exc)
            {
                // Any exception ends here, including validation-free failures such as the file
                // write or the mail send.
                System.Windows.MessageBox.Show("Sending email failed, you have to email the ***.pglyco.csv file (outside the bin folder of pGlyco) to license@lab.example by yourself. \nError Message: " + exc.Message);
            }
            this.send_email_button.IsEnabled = true;
        }

        private void CopyToClipboardClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // A failed validation returns before the copy hint is shown. An exception from the
                // file write or the clipboard is only written to the console, and the hint is
                // still shown.
                if (HasEmpty())
                {
                    System.Windows.MessageBox.Show(Constants.MSG_INCOMPLETE_INFO_);
                    return;
                }
                else if (!IsEmailValid())
                {
                    System.Windows.MessageBox.Show(Constants.MSG_WRONG_EMAIL_);
                    return;
                }

                // The CSV is written here too, so the file exists for manual sending. The returned
                // names are not needed.
                WriteInfoToCSV();
                // CRLF breaks and ": " separators give a readable text form for pasting, unlike
                // the comma form written to the file.
                System.Windows.Clipboard.SetData(System.Windows.DataFormats.Text, GetFormatInfo("\r\n", ": "));
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            System.Windows.MessageBox.Show(Constants.MSG_COPY_HINT_);
        }

        private void ImportCode(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "activation code files (*.code)|*.code";
            // Cancelling the file dialog does nothing.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The whole file text is compared exactly, so any extra character, such as a
                // trailing newline, makes an otherwise correct code fail.
                string code = System.IO.File.ReadAllText(dlg.FileName);
                LicenseManager lm = new LicenseManager();
                if (code == lm.GetSecretCode())
                {
                    // The code is saved at Constants.PATH_LICENSE_, and the message asks the user
                    // to restart.
                    System.IO.File.WriteAllText(Constants.PATH_LICENSE_, code);
                    System.Windows.MessageBox.Show("Successfully activate pGlyco, please restart pGlyco2!");
                }
                else
                {
                    System.Windows.MessageBox.Show("Invalid activation code! Please contact license@lab.example");
                }
            }
        }
    }
}
