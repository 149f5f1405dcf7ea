/*
 * Entry point that loads control tables and services, turns off result inclusion for new projects
 * and the climate service, and loads the culture and any project named in the arguments. It then
 * runs Form1 until it closes, and afterwards saves configuration and deactivates services.
 */
using System;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.Applications;
using Teldevex.Heureka.DomainLayer.ClimateModel;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Application = System.Windows.Forms.Application;
using Configuration = Teldevex.Heureka.BaseLayer.ConfigurationHandling.Configuration;

namespace Teldevex.Heureka.ApplicationLayer.PlanBeslut
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			ControlTableManager.LoadControlTables();

			ServiceManager.Instance.LoadServices();
			// Set between loading and activating the services.
			Service<DomainLayer.ResultHandling.IResultService>.Get().IncludeInNewProjects = false;
			ServiceManager.Instance.ActivateServices();
			var climateService = ServiceManager.Instance.GetService<IClimateService>();
			climateService.Deactivate();

			ProgramBase.LoadCulture();

			ProgramBase.LoadProjectFromCommandLine(args); //If a project file is specified in the command line load it

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
			// Reached only after the main window closes, because Application.Run blocks until
			// then.
			Configuration.Instance.Save();
			ServiceManager.Instance.DeactivateServices();
		}


	}
}
