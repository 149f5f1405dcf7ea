// Stand-in for the framework's regional simulation: a run gives a row per analysis area and
// period of the open project, with no growth model behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.ResultHandling;

namespace Teldevex.Heureka.DomainLayer.RegionalFramework
{
	public class SimulationResult
	{
		public SimulationResult(string area, int period)
		{
			Area = area;
			Period = period;
		}

		public string Area { get; }
		public int Period { get; }
	}

	/// <summary>The results of one run.</summary>
	public class SimulationManager
	{
		/// <summary>The tables a project's target must hold for a regional simulation.</summary>
		public static readonly string[] RequiredTables = { "Stands", "Trees" };

		public static IEnumerable<string> RequiredResultTables()
		{
			return new[] { "StandResults", "TreeResults" };
		}

		public List<SimulationResult> Results { get; } = new List<SimulationResult>();
	}

	/// <summary>Simulates each area of the open project, reporting it, and keeps the results.</summary>
	public class RegionalSimulationCommand : ICommand
	{
		private readonly Action<string> _updateStatus;

		public RegionalSimulationCommand(Action<string> updateStatus)
		{
			_updateStatus = updateStatus;
		}

		public void Execute()
		{
			ResultConfiguration configuration = ResultConfiguration.Current();
			var manager = new SimulationManager();
			foreach (AnalysisArea area in Project.Current.Areas)
			{
				_updateStatus("Simulerar " + area.Name + "…");
				manager.Results.AddRange(Enumerable.Range(1, configuration.Periods).Select(p => new SimulationResult(area.Name, p)));
			}
			configuration.SimulationManager = manager;
			_updateStatus("Simuleringen är klar.");
		}
	}

	/// <summary>The open project's result configuration in a property grid.</summary>
	public class SettingsContainerControl : UserControl
	{
		/// <param name="updateStatus">The stand-in does no work to report on, so it and the progress bar are not used.</param>
		public SettingsContainerControl(Action<string> updateStatus, ToolStripProgressBar progressBar)
		{
			Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = ResultConfiguration.GetResultConfiguration(Project.Current) });
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.RegionalFramework.UI
{
	public class GrowToStartYearCommand : ICommand
	{
		private readonly Action<string> _updateStatus;

		public GrowToStartYearCommand(Action<string> updateStatus)
		{
			_updateStatus = updateStatus;
		}

		public void Execute()
		{
			ResultConfiguration.Current().StartYearSimulated = true;
			_updateStatus("Beståndet är framväxt till startåret.");
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.RegionalFramework.StartYearManagement.UI
{
	public class RemoveStartYearSimulationCommand : ICommand
	{
		private readonly Action<string> _updateStatus;

		public RemoveStartYearSimulationCommand(Action<string> updateStatus)
		{
			_updateStatus = updateStatus;
		}

		public void Execute()
		{
			ResultConfiguration configuration = ResultConfiguration.Current();
			if (!configuration.StartYearSimulated)
			{
				_updateStatus("Det finns ingen startårssimulering att ta bort.");
				return;
			}
			configuration.StartYearSimulated = false;
			_updateStatus("Startårssimuleringen är borttagen.");
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.CommonForestModels
{
	/// <summary>Remembers the area chosen on the initial state pages.</summary>
	public class InitialStateManager
	{
		internal Guid? SelectedArea { get; set; }
	}

	/// <summary>The open project's target tables, and a choice of its areas.</summary>
	public class InitialStateContainerControl : UserControl
	{
		public InitialStateContainerControl(InitialStateManager manager)
		{
			Project project = Project.Current;
			var areas = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
			areas.Items.AddRange(project.Areas.ToArray());
			areas.SelectedItem = project.Areas.FirstOrDefault(a => a.Id == manager.SelectedArea);
			areas.SelectedIndexChanged += (s, e) => manager.SelectedArea = ((AnalysisArea)areas.SelectedItem).Id;
			var tables = new ListBox { Dock = DockStyle.Fill };
			tables.Items.AddRange((project.TargetTables ?? new List<string>()).ToArray());
			Controls.Add(tables);
			Controls.Add(areas);
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.ProductionModel
{
	/// <summary>A control table of the production model; the stand-in's holds nothing.</summary>
	public class ProductionModelControlTable
	{
	}
}
