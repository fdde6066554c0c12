/*
 * Shows the program's version, taken from VersionHelper, and the current year in this window when
 * it is built. Its two buttons open a web page through the system shell and call Utils.SendEmail.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using pGlyco.SDK;
using pGlyco.AuthorityControl;

namespace pGlyco
{
    /// <summary>
    /// About.xaml 的交互逻辑
    /// </summary>
    public partial class About : System.Windows.Window
    {

        void SetVersion()
        {
            VersionHelper vh = new VersionHelper();
            version_text.Text = vh.GetFullVersion(".");
        }

        void SetYear()
        {
            // The year is read from the local clock once, at construction, so it does not change
            // while the window stays open.
            this.cur_year.Text = DateTime.Now.Year.ToString();
        }

        public About()
        {
            InitializeComponent();
            // InitializeComponent must run first so the named text blocks exist before SetVersion
            // and SetYear write to them.
            SetVersion();
            SetYear();
        }

        private void HomePage_Click(object sender, RoutedEventArgs e)
        {
             // Passing a web address to Process.Start lets the shell open it in the default
             // browser.
             Process.Start("http://www.homepage.example");
        }

        private void Email_Click(object sender, RoutedEventArgs e)
        {
            Utils.SendEmail();
        }
    }
}
