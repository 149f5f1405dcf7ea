// Stand-in for the framework's application base: program start helpers and the main form that the
// programs' forms derive from (tab area, docking, status strip, Arkiv and Hjälp menus).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Teldevex.Heureka.BaseLayer;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using Teldevex.Heureka.BaseLayer.ConfigurationHandling;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.HeurekaForms;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.Forest;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling.UI;
using Teldevex.Heureka.DomainLayer.ResultHandling;

namespace Teldevex.Heureka.DomainLayer.Applications
{
	public static class ProgramBase
	{
		public static void LoadCulture()
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(Configuration.Instance["Culture"]);
		}

		/// <summary>Joins the arguments with spaces, like the programs do, and opens the file if it exists.</summary>
		public static void LoadProjectFromCommandLine(string[] args)
		{
			string path = string.Join(" ", args);
			if (File.Exists(path))
				Service<IEnvironmentService>.Get().CommandManager.ExecuteCommand(new OpenProjectCommand(path, null));
		}
	}

	public class MainFormBase : Form
	{
		private readonly StatusStrip _statusStrip = new StatusStrip();
		private readonly ToolStripStatusLabel _statusLabel = new ToolStripStatusLabel();
		private readonly ToolStripMenuItem _fileMenu;
		private readonly ToolStripMenuItem _helpMenu;
		private ToolStrip _customToolStrip1;
		private IEnvironmentService _environment;
		private string _title;

		public MainFormBase()
		{
			TabbedGroups = new TabbedGroups { Dock = DockStyle.Fill };
			DockingManager = new DockingManager(this);
			ProgressBar = new ToolStripProgressBar();
			ProjectStatusHandler = new ProjectStatusHandler();
			var closeProject = new ToolStripMenuItem("Stäng projekt", null, (s, e) => ExecuteCommand(new SetProjectCommand(null)));
			_fileMenu = new ToolStripMenuItem("Arkiv", null,
				new ToolStripMenuItem("Nytt projekt", null, (s, e) => ExecuteCommand(new SetProjectCommand(newProject()))),
				new ToolStripMenuItem("Öppna projekt…", null, openProject_Click),
				closeProject,
				new ToolStripSeparator(),
				new ToolStripMenuItem("Avsluta", null, (s, e) => Close()));
			_helpMenu = new ToolStripMenuItem("Hjälp", null, new ToolStripMenuItem("Innehåll", null, contentsToolStripMenuItem_Click));
			ProjectStatusHandler.AddToolStripItemsToEvaluate(ProjectStatusHandler.ProjectNotNull, closeProject);
			_statusStrip.Items.AddRange(new ToolStripItem[] { _statusLabel, ProgressBar });
			Controls.Add(TabbedGroups);
			Controls.Add(_statusStrip);
			Size = new Size(1000, 700);
		}

		public IProject Project { get; private set; }
		public ProjectStatusHandler ProjectStatusHandler { get; }
		public TabbedGroups TabbedGroups { get; }
		public DockingManager DockingManager { get; }
		public ToolStripProgressBar ProgressBar { get; }

		/// <summary>The program's tool strip, docked at the top.</summary>
		public ToolStrip CustomToolStrip1
		{
			get { return _customToolStrip1; }
			set
			{
				_customToolStrip1 = value;
				value.Dock = DockStyle.Top;
				if (!Controls.Contains(value))
					Controls.Add(value);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			_title = string.IsNullOrEmpty(Text) ? GetType().Assembly.GetName().Name : Text;
			if (MainMenuStrip == null)
				MainMenuStrip = Controls.OfType<MenuStrip>().FirstOrDefault();
			if (MainMenuStrip == null)
			{
				MainMenuStrip = new MenuStrip();
				Controls.Add(MainMenuStrip);
			}
			MainMenuStrip.Items.Insert(0, _fileMenu);
			MainMenuStrip.Items.Add(_helpMenu);
			// Menus and tool strip outermost at the top, the tab area filling what is left.
			_customToolStrip1?.SendToBack();
			MainMenuStrip.SendToBack();
			TabbedGroups.BringToFront();
			_environment = Service<IEnvironmentService>.Get();
			_environment.ProjectChanged += environment_ProjectChanged;
			initializeCustomApplication();
			changeProject();
			base.OnLoad(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			_environment.ProjectChanged -= environment_ProjectChanged;
			base.OnFormClosed(e);
		}

		private void environment_ProjectChanged(object sender, EventArgs e)
		{
			changeProject();
		}

		protected virtual void initializeCustomApplication()
		{
		}

		/// <summary>Takes the environment's project, shows its name in the title and evaluates the status handler.</summary>
		protected virtual void changeProject()
		{
			Project = _environment.Project;
			Text = Project is Project project ? _title + " - " + project.Name : _title;
			ProjectStatusHandler.Evaluate(Project);
		}

		protected void ExecuteCommand(ICommand command)
		{
			_environment.CommandManager.ExecuteCommand(command);
			ProjectStatusHandler.Evaluate(Project);
		}

		protected void updateStatus(string status)
		{
			_statusLabel.Text = status;
			_statusStrip.Refresh();
		}

		protected virtual void contentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HeurekaHelp.ShowHelp(this, "index.html");
		}

		/// <summary>A project with no areas; its target and result configuration as the services say.</summary>
		private static Project newProject()
		{
			var project = new Project("Nytt projekt");
			if (Service<IForestService>.Get().IncludeInNewProjects)
				project.TargetTables = new List<string>();
			if (Service<IResultService>.Get().IncludeInNewProjects)
				project.AddItem(new ResultConfiguration(ResultConfiguration.DefaultPeriods));
			return project;
		}

		private void openProject_Click(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog { Filter = "Projekt (*.hpr)|*.hpr|Alla filer (*.*)|*.*" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					ExecuteCommand(new OpenProjectCommand(dialog.FileName, null));
				}
				catch (Exception ex)
				{
					new ErrorDialog(ex).ShowDialog(this);
				}
			}
		}

		/// <summary>Makes a project (or none) the environment's project.</summary>
		private class SetProjectCommand : ICommand
		{
			private readonly IProject _project;

			public SetProjectCommand(IProject project)
			{
				_project = project;
			}

			public void Execute()
			{
				Service<IEnvironmentService>.Get().Project = _project;
			}
		}
	}
}
