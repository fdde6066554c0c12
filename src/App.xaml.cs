/*
 * Declares the WPF application class with an empty constructor.
 */
namespace pGlyco {
    public partial class App : System.Windows.Application {
        /// <summary>
        /// The base Application constructor still runs before this empty body.
        /// </summary>
        public App() {
        }
    }
}
