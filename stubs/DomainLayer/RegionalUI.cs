// Stand-in for the framework's result, map, report, habitat data, species class, user-defined
// result and analysis area controls: plain WinForms controls on the open project.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.RegionalFramework;
using Teldevex.Heureka.DomainLayer.ResultHandling;

namespace Teldevex.Heureka.DomainLayer.ResultHandling.UI
{
	/// <summary>A row per area and period of the last simulation, read again whenever it is shown.</summary>
	internal class SimulationGrid : DataGridView
	{
		public SimulationGrid()
		{
			Dock = DockStyle.Fill;
			ReadOnly = true;
			AllowUserToAddRows = false;
			Columns.Add("Area", "Areal");
			Columns.Add("Period", "Period");
			Reload();
		}

		internal static SimulationManager Current => ResultConfiguration.GetResultConfiguration(Project.Current)?.SimulationManager;

		public void Reload()
		{
			Rows.Clear();
			foreach (SimulationResult result in Current?.Results.ToArray() ?? new SimulationResult[0])
				Rows.Add(result.Area, result.Period);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
				Reload();
			base.OnVisibleChanged(e);
		}
	}

	/// <summary>The simulation's results, with a tool strip that reads them again.</summary>
	public class ResultListControl : UserControl
	{
		private readonly ToolStrip _toolbar = new ToolStrip { Visible = false };

		public ResultListControl()
		{
			var grid = new SimulationGrid();
			_toolbar.Items.Add("Uppdatera", null, (s, e) => grid.Reload());
			Controls.Add(grid);
			Controls.Add(_toolbar);
		}

		public bool ShowToolbar
		{
			get { return _toolbar.Visible; }
			set { _toolbar.Visible = value; }
		}

		/// <summary>The stand-in shows one simulation type only.</summary>
		public bool ShowSimulationTypeControl { get; set; }
	}

	public class ResultsContainerControl : UserControl
	{
		public ResultsContainerControl()
		{
			ResultListControl = new ResultListControl { Dock = DockStyle.Fill };
			Controls.Add(ResultListControl);
		}

		public ResultListControl ResultListControl { get; }
		/// <summary>The stand-in has no treatment unit tab.</summary>
		public bool ShowAllTreatmentUnitsTab { get; set; }
	}
}

namespace Teldevex.Heureka.DomainLayer.ReportHandling.UI
{
	/// <summary>A table of the simulation's results.</summary>
	public class ReportContainerControl : UserControl
	{
		/// <param name="showReportSelection">The stand-in has one report only, so it is not used.</param>
		public ReportContainerControl(bool showReportSelection)
		{
			Controls.Add(new ResultHandling.UI.SimulationGrid());
		}

		public bool ShowSimulationTypeControl { get; set; }
		public bool ShowResults { get; set; }
		public bool IncludeOptimization { get; set; }
	}
}

namespace Teldevex.Heureka.DomainLayer.GIS.UI
{
	public class MapControlBase : UserControl
	{
		public bool SimulationTypeIsSelectable { get; set; }
	}

	/// <summary>No map is drawn: a line per area says what its map would colour.</summary>
	public class MapControlSingle : MapControlBase
	{
		private readonly ResultType _resultType;
		private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };

		public MapControlSingle(ResultType resultType)
		{
			_resultType = resultType;
			Controls.Add(_list);
			_list.VisibleChanged += (s, e) => reload();
			reload();
		}

		private void reload()
		{
			_list.Items.Clear();
			SimulationManager manager = ResultHandling.UI.SimulationGrid.Current;
			foreach (AnalysisArea area in Project.Current?.Areas.ToArray() ?? new AnalysisArea[0])
			{
				int periods = manager?.Results.Count(r => r.Area == area.Name) ?? 0;
				_list.Items.Add(periods == 0 ? area.Name + ": inga resultat" : area.Name + ": " + _resultType + ", " + periods + " perioder");
			}
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.HabitatModel.UI
{
	/// <summary>Writes the simulation's rows, area and period separated by a tab, to the file the user picks.</summary>
	public class ExportHabitatDataCommand : ICommand
	{
		public ExportHabitatDataCommand(ResultType resultType)
		{
		}

		public void Execute()
		{
			using (var dialog = new SaveFileDialog { Title = "Exportera habitatdata", Filter = "Text (*.txt)|*.txt" })
			{
				if (dialog.ShowDialog() == DialogResult.OK)
					File.WriteAllLines(dialog.FileName, ResultHandling.UI.SimulationGrid.Current.Results.Select(r => r.Area + "\t" + r.Period));
			}
		}
	}

	/// <summary>Reads such a file into the simulation manager and says how many rows it read.</summary>
	public class ImportHabitatDataCommand : ICommand
	{
		private readonly SimulationManager _manager;

		public ImportHabitatDataCommand(ResultType resultType, SimulationManager manager)
		{
			_manager = manager;
		}

		public void Execute()
		{
			using (var dialog = new OpenFileDialog { Title = "Importera habitatdata", Filter = "Text (*.txt)|*.txt" })
			{
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				string[][] rows = File.ReadAllLines(dialog.FileName).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray();
				_manager.Results.Clear();
				_manager.Results.AddRange(rows.Select(r => new SimulationResult(r[0], int.Parse(r[1]))));
				MessageBox.Show(rows.Length + " rader lästes in.", "Importera habitatdata");
			}
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.UserDefined.UI
{
	/// <summary>The open project's user-defined results.</summary>
	public class UserResultDialog : Form
	{
		public UserResultDialog()
		{
			Text = "Användardefinierade resultat";
			var list = new ListBox { Dock = DockStyle.Fill };
			list.Items.AddRange(Project.Current.Data.Elements("UserResult").Select(r => (string)r.Attribute("name")).ToArray());
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(list);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.Forest.SpeciesClass
{
	/// <summary>A dialog listing the project's species classes and colours; double-click picks a new colour.</summary>
	public class OpenSpeciesClassEditorCommand : ICommand
	{
		private readonly Project _project;

		public OpenSpeciesClassEditorCommand(Project project)
		{
			_project = project;
		}

		public void Execute()
		{
			using (var dialog = new Form { Text = "Trädslagsklasser", Size = new Size(300, 300) })
			{
				var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
				list.Columns.Add("Klass", 150);
				list.Columns.Add("Färg", 100);
				foreach (XElement speciesClass in _project.Data.Elements("SpeciesClass"))
					list.Items.Add(new ListViewItem(new[] { (string)speciesClass.Attribute("name"), (string)speciesClass.Attribute("color") }) { Tag = speciesClass });
				list.DoubleClick += (s, e) =>
				{
					ListViewItem item = list.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
					using (var colorDialog = new ColorDialog())
					{
						if (item == null || colorDialog.ShowDialog(dialog) != DialogResult.OK)
							return;
						string color = ColorTranslator.ToHtml(colorDialog.Color);
						((XElement)item.Tag).SetAttributeValue("color", color);
						item.SubItems[1].Text = color;
					}
				};
				dialog.Controls.Add(list);
				dialog.ShowDialog();
			}
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.ProjectHandling.UI
{
	/// <summary>The open project's analysis areas in a tree view.</summary>
	public class ProjectAreaControl : UserControl
	{
		private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill };

		public enum SelectionTypes
		{
			singleEntity,
			multipleEntity
		}

		public ProjectAreaControl()
		{
			Controls.Add(_tree);
			_tree.BeforeSelect += (s, e) => e.Cancel = !NodesSelectable;
		}

		/// <summary>multipleEntity: the areas have check boxes.</summary>
		public SelectionTypes SelectionType
		{
			get { return _tree.CheckBoxes ? SelectionTypes.multipleEntity : SelectionTypes.singleEntity; }
			set { _tree.CheckBoxes = value == SelectionTypes.multipleEntity; }
		}

		public bool NodesSelectable { get; set; }

		/// <summary>Null reloads every area; an id, that area's node.</summary>
		public void RefreshNodes(Guid? id)
		{
			var areas = Project.Current?.Areas.ToList() ?? new System.Collections.Generic.List<AnalysisArea>();
			if (id == null)
			{
				_tree.Nodes.Clear();
				_tree.Nodes.AddRange(areas.Select(a => new TreeNode(a.Name) { Tag = a.Id }).ToArray());
				return;
			}
			TreeNode node = _tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => (Guid)n.Tag == id);
			AnalysisArea area = areas.FirstOrDefault(a => a.Id == id);
			if (node != null && area != null)
				node.Text = area.Name;
		}
	}
}
