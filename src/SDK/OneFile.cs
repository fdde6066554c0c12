/*
 * Captures a file's path, name, extension, size and last-write age once, in the constructor,
 * through FileInfo and Utils.GetFileSize. Equality and hashing use only full_path_, so two
 * instances for the same path count as duplicates in sets and dictionaries.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace pGlyco.SDK
{
    public class OneFile
    {
        public string full_path_
        {
            get;
            set;
        }

        public string short_name_
        {
            get;
            set;
        }

        public string type_
        {
            get;
            set;
        }

        public double file_size_
        {
            get;
            set;
        }

        public string str_file_size_
        {
            get;
            set;
        }

        public string str_timespan_
        {
            get;
            set;
        }

        public OneFile(string full_path)
        {
            try
            {
                // The FileInfo constructor throws on a null, empty or malformed path but not on a
                // missing file.
                FileInfo _fileInfo = new FileInfo(full_path);
                this.full_path_ = full_path;
                this.short_name_ = Path.GetFileNameWithoutExtension(full_path);
                this.type_ = _fileInfo.Extension;
                // Length is the first access that needs the file to exist; if it is missing, the
                // exception leaves full_path_, short_name_ and type_ set and the rest unset.
                this.file_size_ = _fileInfo.Length;
                this.str_timespan_ = "(" + this.ShowTime(_fileInfo.LastWriteTime) + ")";
                double size = this.file_size_;
                string num, unit;
                // size is passed by ref, so GetFileSize may rescale it. The copy keeps file_size_
                // as the raw byte count.
                Utils.GetFileSize(ref size, out num, out unit);
                this.str_file_size_ = num + unit;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                // The instance is still created after the error message, so callers receive it
                // partly filled.
                MessageBox.Show(Constants.MSG_OPEN_FILE_ERROR_ + "\n" + ex.ToString(), Constants.PGLYCO_NAME_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Converts age into rough text; e.g. 2000 s gives "33 minutes ago", 7200 s "2 hours ago",
        /// 100 days "3 months ago", 800 days "2 years ago".
        /// </summary>
        public string ShowTime(DateTime date)
        {
            TimeSpan time = DateTime.Now - date;
            double totalSeconds = time.TotalSeconds;
            // A negative span means the timestamp is in the future.
            if (totalSeconds < 0.0)
                return "not yet";
            if (totalSeconds < 60.0)
                return time.Seconds != 1 ? time.Seconds.ToString() + " seconds ago" : "1 second ago";
            if (totalSeconds < 120.0)
                return "1 minute ago";
            // 2700 s is 45 minutes; from there to 90 minutes the text rounds to one hour.
            if (totalSeconds < 2700.0)
                return time.Minutes.ToString() + " minutes ago";
            if (totalSeconds < 5400.0)
                return "1 hour ago";
            if (totalSeconds < 86400.0)
                return time.Hours.ToString() + " hours ago";
            if (totalSeconds < 172800.0)
                return "yesterday";
            if (totalSeconds < 2592000.0)
                return time.Days.ToString() + " days ago";
            int num;
            if (totalSeconds < 31104000.0)
            {
                num = Convert.ToInt32(Math.Floor(time.Days / 30.0));
                return num <= 1 ? "1 month ago" : num.ToString() + " months ago";
            }
            num = Convert.ToInt32(Math.Floor(time.Days / 365.0));
            return num <= 1 ? "one year ago" : num.ToString() + " years ago";
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Requires the exact same runtime type, so a subclass instance never equals a plain
            // OneFile.
            if (obj.GetType() != this.GetType())
                return false;
            // String == compares ordinally, so paths differing only in letter case are unequal.
            return obj is OneFile oneFile && this.full_path_ == oneFile.full_path_;
        }

        public override int GetHashCode()
        {
            return this.full_path_.GetHashCode();
        }
    }
}
