using System.Text;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

namespace MultiLang {
    internal class LocalizationHelper {

        private static string RootNamespace = "Teldevex.Heureka.ApplicationLayer.RegVis";

        private static ResourceManager ResMgr;

        static LocalizationHelper() {
            //OBS!!!!!!!!!!!!
            // För att kunna översätta en applikation måste man ändra i Multilang klassen
            //   vilka språk som programmet ska stöddas och även lägga in egenskapen RootNamespace 
            //   med namespaceet för applikationen.

            if (RootNamespace.Length > 0)
                LocalizationHelper.ResMgr = new ResourceManager(RootNamespace + ".MultiLang", Assembly.GetExecutingAssembly());
            else
                LocalizationHelper.ResMgr = new ResourceManager("MultiLang", Assembly.GetExecutingAssembly());
        }

        public static string[] SupportedCultures = new string[] { "en", "sv" };

        public static void ml_UseCulture(CultureInfo ci) {
            // Only the UI culture of the calling thread changes, so other threads keep their own
            // culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
        }

        public static string ml_string(int StringID, string Text) {

            // The Text argument is ignored; the string always comes from the resource file.
            return ml_resource(StringID);
        }

        public static string ml_resource(int StringID) {
            // Resource keys are the id with an underscore prefix, so id 42 reads key "_42".
            return MultiLang.LocalizationHelper.ResMgr.GetString("_" + StringID.ToString());
        }

    }
}
