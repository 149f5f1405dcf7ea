using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using log4net.Config;
using Teldevex.Heureka.BaseLayer.ConfigurationHandling;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.HeurekaForms;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.BaseLayer.UICommands;
using Teldevex.Heureka.DomainLayer.Applications;
using Teldevex.Heureka.DomainLayer.Forest;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling.UI;
using Teldevex.Heureka.DomainLayer.ResultHandling;

namespace Teldevex.Heureka.ApplicationLayer.PlanVis
{

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ControlTableManager.LoadControlTables();
            ServiceManager.Instance.LoadServices();
            IForestService forestService = ServiceManager.Instance.GetService<IForestService>();
            forestService.IncludeInNewProjects = true;
            IResultService resultService = ServiceManager.Instance.GetService<IResultService>();
            resultService.IncludeInNewProjects = true;
            ServiceManager.Instance.ActivateServices();
            ProgramBase.LoadCulture();

            StringBuilder argsBuilder = new StringBuilder();
            foreach (string arg in args)
            {
                argsBuilder.Append(arg);
                argsBuilder.Append(' ');
            }
            string path = argsBuilder.ToString().TrimEnd(' ');

            try
            {
                if (File.Exists(path))
                {
                    OpenProjectCommand openCommand = new OpenProjectCommand(path, null);
                    Service<IEnvironmentService>.Get().CommandManager.ExecuteCommand(openCommand);
                    if (openCommand.Project == null)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                new ErrorDialog(ex).ShowDialog();
                return;
            }

            MainForm mainForm = new MainForm();
            Application.Run(mainForm);
            Configuration.Instance.Save();
            ServiceManager.Instance.DeactivateServices();
        }
    }
}

namespace Teldevex.Heureka.ApplicationLayer.PlanVis.Properties
{

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Teldevex.Heureka.ApplicationLayer.PlanVis.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap ActualSize
        {
            get
            {
                object obj = ResourceManager.GetObject("ActualSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string AnalysisAreaPageName
        {
            get
            {
                return ResourceManager.GetString("AnalysisAreaPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap AreaSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("AreaSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cabview_dll_Ico5_ico_Ico1
        {
            get
            {
                object obj = ResourceManager.GetObject("cabview_dll_Ico5_ico_Ico1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CalculatorHS
        {
            get
            {
                object obj = ResourceManager.GetObject("CalculatorHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap chart
        {
            get
            {
                object obj = ResourceManager.GetObject("chart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Code_Component
        {
            get
            {
                object obj = ResourceManager.GetObject("Code_Component", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Completed
        {
            get
            {
                object obj = ResourceManager.GetObject("Completed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ControlCategoriesPageName
        {
            get
            {
                return ResourceManager.GetString("ControlCategoriesPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copy
        {
            get
            {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap data
        {
            get
            {
                object obj = ResourceManager.GetObject("data", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap data_into
        {
            get
            {
                object obj = ResourceManager.GetObject("data_into", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap data_next
        {
            get
            {
                object obj = ResourceManager.GetObject("data_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Data_Schema
        {
            get
            {
                object obj = ResourceManager.GetObject("Data_Schema", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Data_Schema1
        {
            get
            {
                object obj = ResourceManager.GetObject("Data_Schema1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap data_table
        {
            get
            {
                object obj = ResourceManager.GetObject("data_table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap data_view
        {
            get
            {
                object obj = ResourceManager.GetObject("data_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Delete
        {
            get
            {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap disk_gear
        {
            get
            {
                object obj = ResourceManager.GetObject("disk_gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Document
        {
            get
            {
                object obj = ResourceManager.GetObject("Document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap earth
        {
            get
            {
                object obj = ResourceManager.GetObject("earth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EditInformation
        {
            get
            {
                object obj = ResourceManager.GetObject("EditInformation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap elements1
        {
            get
            {
                object obj = ResourceManager.GetObject("elements1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap environment
        {
            get
            {
                object obj = ResourceManager.GetObject("environment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Error
        {
            get
            {
                object obj = ResourceManager.GetObject("Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap explorer_exe_Ico92_ico_Ico1
        {
            get
            {
                object obj = ResourceManager.GetObject("explorer_exe_Ico92_ico_Ico1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_gear
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ForestDomainBuilderPageName
        {
            get
            {
                return ResourceManager.GetString("ForestDomainBuilderPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap FormRunHS
        {
            get
            {
                object obj = ResourceManager.GetObject("FormRunHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_2
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_21
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_32
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_new
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_preferences
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_preferences", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gears
        {
            get
            {
                object obj = ResourceManager.GetObject("gears", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gears_run
        {
            get
            {
                object obj = ResourceManager.GetObject("gears_run", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gears_view
        {
            get
            {
                object obj = ResourceManager.GetObject("gears_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Generating
        {
            get
            {
                object obj = ResourceManager.GetObject("Generating", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Graph
        {
            get
            {
                object obj = ResourceManager.GetObject("Graph", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string HelpFile
        {
            get
            {
                return ResourceManager.GetString("HelpFile", resourceCulture);
            }
        }

        internal static string HelpFileContents
        {
            get
            {
                return ResourceManager.GetString("HelpFileContents", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap index
        {
            get
            {
                object obj = ResourceManager.GetObject("index", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string InitialStatePageName
        {
            get
            {
                return ResourceManager.GetString("InitialStatePageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Legend
        {
            get
            {
                object obj = ResourceManager.GetObject("Legend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap List_Numbered
        {
            get
            {
                object obj = ResourceManager.GetObject("List_Numbered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ModelExplorerPageName
        {
            get
            {
                return ResourceManager.GetString("ModelExplorerPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap NewDocument
        {
            get
            {
                object obj = ResourceManager.GetObject("NewDocument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open
        {
            get
            {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OpenFolder
        {
            get
            {
                object obj = ResourceManager.GetObject("OpenFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OpenSelectedItemHS
        {
            get
            {
                object obj = ResourceManager.GetObject("OpenSelectedItemHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string OptimizationResultPageName
        {
            get
            {
                return ResourceManager.GetString("OptimizationResultPageName", resourceCulture);
            }
        }

        internal static string OutputPageName
        {
            get
            {
                return ResourceManager.GetString("OutputPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap palette
        {
            get
            {
                object obj = ResourceManager.GetObject("palette", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Properties
        {
            get
            {
                object obj = ResourceManager.GetObject("Properties", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PropertyPageName
        {
            get
            {
                return ResourceManager.GetString("PropertyPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Redo
        {
            get
            {
                object obj = ResourceManager.GetObject("Redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ReportModel
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportModel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ResultPageName
        {
            get
            {
                return ResourceManager.GetString("ResultPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Save
        {
            get
            {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Saving
        {
            get
            {
                object obj = ResourceManager.GetObject("Saving", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SettingsPageName
        {
            get
            {
                return ResourceManager.GetString("SettingsPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap shell32_dll_Ico560_ico_Ico1
        {
            get
            {
                object obj = ResourceManager.GetObject("shell32_dll_Ico560_ico_Ico1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap shell32_dll_Ico666_ico_Ico1
        {
            get
            {
                object obj = ResourceManager.GetObject("shell32_dll_Ico666_ico_Ico1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Simulating
        {
            get
            {
                object obj = ResourceManager.GetObject("Simulating", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string StartPageName
        {
            get
            {
                return ResourceManager.GetString("StartPageName", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Table
        {
            get
            {
                object obj = ResourceManager.GetObject("Table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap table_gears
        {
            get
            {
                object obj = ResourceManager.GetObject("table_gears", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Undo
        {
            get
            {
                object obj = ResourceManager.GetObject("Undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Web
        {
            get
            {
                object obj = ResourceManager.GetObject("Web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap window_information
        {
            get
            {
                object obj = ResourceManager.GetObject("window_information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
