/*
 * Starts the desktop application by configuring logging, loading control tables and services,
 * flagging the forest and result services for new projects, activating services and loading the
 * culture. It then treats the command-line arguments as one project path and opens it if the file
 * exists, before running the main form. After the form closes it saves configuration and
 * deactivates services. Any exception escaping this sequence is shown in a message box with its
 * message, any inner message and its stack trace.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Teldevex.Heureka.DomainLayer.Applications;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.BaseLayer;
using Teldevex.Heureka.BaseLayer.ConfigurationHandling;
using System.IO;
using Teldevex.Heureka.DomainLayer.ProjectHandling.UI;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.HeurekaForms;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using System.Text;
using Teldevex.Heureka.DomainLayer.Forest;
using Teldevex.Heureka.DomainLayer.ResultHandling;

namespace Teldevex.Heureka.ApplicationLayer.RegVis
{
    static class Program
    {


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            try
            {
                ControlTableManager.LoadControlTables();
                ServiceManager.Instance.LoadServices();

                IForestService forestService = ServiceManager.Instance.GetService<IForestService>();
                // Both flags are set after loading but before ActivateServices, so they are
                // already in place when the services activate.
                forestService.IncludeInNewProjects = true;
                IResultService resultService = ServiceManager.Instance.GetService<IResultService>();
                resultService.IncludeInNewProjects = true;

                ServiceManager.Instance.ActivateServices();
                ProgramBase.LoadCulture();

                // Arguments are joined with single spaces so that an unquoted path split by the
                // shell is rebuilt: {"My", "Proj"} becomes "My Proj". With no arguments the path
                // is empty, File.Exists is false and the main form opens with no project.
                StringBuilder projectFileBuilder = new StringBuilder();
                foreach (string s in args)
                {
                    projectFileBuilder.Append(s);
                    projectFileBuilder.Append(' ');
                }
                string projectFile = projectFileBuilder.ToString().TrimEnd(' ');
                try
                {
                    if (File.Exists(projectFile))
                    {
                        OpenProjectCommand openProjectCommand = new OpenProjectCommand(projectFile, null);
                        Service<IEnvironmentService>.Get().CommandManager.ExecuteCommand(openProjectCommand);
                        // A null Project after the command runs means no project was opened, so
                        // the application exits without showing the main form.
                        if (openProjectCommand.Project == null)
                        {
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An open failure is reported here and also ends the program without the main
                    // form.
                    new ErrorDialog(ex).ShowDialog();
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                MainForm mainForm = new MainForm();
                Application.Run(mainForm);
                // Reached only when Run returns normally; if it throws, the outer handler skips
                // both saving and deactivation.
                Configuration.Instance.Save();
                ServiceManager.Instance.DeactivateServices();
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                if (exception.InnerException != null)
                {
                    message += "\r\n" + exception.InnerException.Message;
                }
                message += Environment.NewLine;
                message += exception.StackTrace;
                MessageBox.Show(null, message, "HeuReg", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
