using System.Diagnostics;

namespace pGlyco.SDK
{
    /// <summary>
    /// Small helpers shared by the windows and the SDK classes.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Rescales a byte count by the largest of GB, MB and KB that it reaches (below one KB it
        /// stays in bytes) and gives its text, with at most two decimals, and the unit, so that
        /// num + unit reads as, for example, "1.5 MB".
        /// </summary>
        public static void GetFileSize(ref double size, out string num, out string unit)
        {
            unit = " B";
            if (size >= Constants.GB_)
            {
                size /= Constants.GB_;
                unit = " GB";
            }
            else if (size >= Constants.MB_)
            {
                size /= Constants.MB_;
                unit = " MB";
            }
            else if (size >= Constants.KB_)
            {
                size /= Constants.KB_;
                unit = " KB";
            }
            num = size.ToString("0.##");
        }

        /// <summary>
        /// Opens the user's mail program on a new message to the support address.
        /// </summary>
        public static void SendEmail()
        {
            Process.Start("mailto:support@lab.example");
        }
    }
}
