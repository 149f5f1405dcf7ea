using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;

namespace Teldevex.Heureka.ApplicationLayer.PlanVis.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance;
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
        }

        static Settings()
        {
            defaultInstance = (Settings)(SettingsBase.Synchronized(new Settings()));
        }

        [DebuggerNonUserCode, UserScopedSetting]
        public StringCollection RecentModels
        {
            get
            {
                return ((StringCollection)(this["RecentModels"]));
            }
            set
            {
                this["RecentModels"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue(@"C:\ILOG"), UserScopedSetting]
        public string CplexLicensePath
        {
            get
            {
                return ((string)(this["CplexLicensePath"]));
            }
            set
            {
                this["CplexLicensePath"] = value;
            }
        }
    }
}
