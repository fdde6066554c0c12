using System.IO;
using pGlyco.SDK;

namespace pGlyco.AuthorityControl
{
    /// <summary>
    /// Reads the program's version and revision from the files shipped beside the executable,
    /// by bare name.
    /// </summary>
    public class VersionHelper
    {
        public string version_code_
        {
            get;
        }

        public VersionHelper()
        {
            this.version_code_ = File.ReadAllText(Constants.PATH_VERSION_).Trim();
        }

        /// <summary>
        /// The version and the revision, joined by sep.
        /// </summary>
        public string GetFullVersion(string sep)
        {
            return this.version_code_ + sep + File.ReadAllText(Constants.PATH_SVN_).Trim();
        }
    }
}
