// Stand-in for the framework's multi-criteria decision controls: plain WinForms controls on the
// open project's McdaModel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Teldevex.Heureka.BaseLayer;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.Services;

namespace Teldevex.Heureka.DomainLayer.Mcda.UI
{
	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeNode node)
		{
			Node = node;
		}

		public TreeNode Node { get; }
	}

	/// <summary>A control with a row of buttons (and a name box) under its main control.</summary>
	public abstract class McdaControl : UserControl
	{
		protected readonly TextBox NameBox = new TextBox { Width = 150 };

		protected void Arrange(Control main, params Button[] buttons)
		{
			var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
			row.Controls.Add(NameBox);
			row.Controls.AddRange(buttons);
			main.Dock = DockStyle.Fill;
			Controls.Add(main);
			Controls.Add(row);
		}

		protected static Button NewButton(string text, EventHandler click)
		{
			var button = new Button { Text = text, AutoSize = true };
			button.Click += click;
			return button;
		}

		/// <summary>Fills a tree view with the criteria tree; weighted nodes are marked.</summary>
		internal static void Fill(TreeView tree, GCNode root, Func<GCNode, bool> weighted, Func<GCNode, bool> isChecked)
		{
			tree.BeginUpdate();
			tree.Nodes.Clear();
			if (root != null)
				tree.Nodes.Add(Node(root, weighted, isChecked));
			tree.ExpandAll();
			tree.EndUpdate();
		}

		private static TreeNode Node(GCNode node, Func<GCNode, bool> weighted, Func<GCNode, bool> isChecked)
		{
			var treeNode = new TreeNode(weighted(node) ? node.Name + " (viktad)" : node.Name) { Tag = node, Checked = isChecked(node) };
			treeNode.Nodes.AddRange(node.ChildNodes.Select(c => Node(c, weighted, isChecked)).ToArray());
			return treeNode;
		}

		protected static IEnumerable<GCNode> Leaves(McdaModel model)
		{
			return model == null ? Enumerable.Empty<GCNode>() : model.RootNode.PreOrder().Where(n => n.ChildNodes.Count == 0);
		}
	}

	/// <summary>The criteria tree; a button adds a child criterion to the selected node.</summary>
	public class CriteriaEditor : McdaControl
	{
		private readonly TreeView _tree = new TreeView { HideSelection = false };

		public CriteriaEditor()
		{
			Arrange(_tree, NewButton("Lägg till kriterium", addCriterion_Click));
			Service<IEnvironmentService>.Get().ProjectChanged += (s, e) => UpdateTree();
			UpdateTree();
		}

		public event EventHandler NodeConfigurationChanged;

		private void addCriterion_Click(object sender, EventArgs e)
		{
			McdaModel model = McdaModel.GetCurrentMcdaModel();
			if (model == null || NameBox.Text.Trim().Length == 0)
				return;
			model.AddNode(_tree.SelectedNode?.Tag as GCNode ?? model.RootNode, new GCNode(NameBox.Text.Trim()));
			NameBox.Clear();
			UpdateTree();
			NodeConfigurationChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>How many criteria there are, and how many of them are weighted.</summary>
		public Tuple<int, int> NumNodesAndWeightedNodes()
		{
			McdaModel model = McdaModel.GetCurrentMcdaModel();
			List<GCNode> nodes = model?.RootNode.PreOrder().ToList() ?? new List<GCNode>();
			return Tuple.Create(nodes.Count, nodes.Count(n => n.Weighted));
		}

		/// <summary>A leaf is configured while any plan is selected.</summary>
		public void UpdateConfiguredForLeaves()
		{
			McdaModel model = McdaModel.GetCurrentMcdaModel();
			foreach (GCNode leaf in Leaves(model))
				leaf.Configured = model.Plans.Any(p => p.Selected);
		}

		public void MarkLeavesAsNonWeighted()
		{
			foreach (GCNode leaf in Leaves(McdaModel.GetCurrentMcdaModel()))
				leaf.Weighted = false;
		}

		public void UpdateTree()
		{
			Fill(_tree, McdaModel.GetCurrentMcdaModel()?.RootNode, n => n.Weighted, n => false);
		}
	}

	/// <summary>The project's plans with check boxes; every check raises NotifyPlansSelected.</summary>
	public class PlanControl : UserControl
	{
		private readonly TreeView _tree = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };

		public PlanControl()
		{
			Controls.Add(_tree);
			_tree.AfterCheck += tree_AfterCheck;
			Service<IEnvironmentService>.Get().ProjectChanged += (s, e) => loadPlans();
			loadPlans();
		}

		public event EventHandler<NodeEventArgs> NotifyPlansSelected;

		private void loadPlans()
		{
			_tree.Nodes.Clear();
			McdaModel model = McdaModel.GetCurrentMcdaModel();
			if (model != null)
				_tree.Nodes.AddRange(model.Plans.Select(p => new TreeNode(p.Name) { Tag = p, Checked = p.Selected }).ToArray());
		}

		private void tree_AfterCheck(object sender, TreeViewEventArgs e)
		{
			((Plan)e.Node.Tag).Selected = e.Node.Checked;
			NotifyPlansSelected?.Invoke(this, new NodeEventArgs(e.Node));
		}
	}

	/// <summary>The open project's stakeholders, with buttons that add, rename and remove them through its model.</summary>
	public class StakeholderEditor : McdaControl
	{
		private readonly ListBox _list = new ListBox { DisplayMember = "Name" };

		public StakeholderEditor(IProject project)
		{
			Arrange(_list, NewButton("Lägg till", add_Click), NewButton("Byt namn", rename_Click), NewButton("Ta bort", remove_Click));
			_list.DoubleClick += (s, e) =>
			{
				if (_list.SelectedItem is Stakeholder stakeholder)
					ViewStakeholder?.Invoke(this, new EventArgs<Stakeholder>(stakeholder));
			};
			Service<IEnvironmentService>.Get().ProjectChanged += (s, e) => loadList();
			loadList();
		}

		private static McdaModel model => McdaModel.GetCurrentMcdaModel();

		public event EventHandler<EventArgs<Stakeholder>> ViewStakeholder;
		public event EventHandler<EventArgs<Stakeholder>> StakeholderChanged;

		private void loadList()
		{
			_list.Items.Clear();
			_list.Items.AddRange(model?.Stakeholders.ToArray() ?? new Stakeholder[0]);
		}

		private void changed(Stakeholder stakeholder)
		{
			loadList();
			_list.SelectedItem = stakeholder;
			NameBox.Clear();
			StakeholderChanged?.Invoke(this, new EventArgs<Stakeholder>(stakeholder));
		}

		private bool nameIsFree(string name)
		{
			return name.Length > 0 && model != null && model.Stakeholders.All(s => s.Name != name);
		}

		private void add_Click(object sender, EventArgs e)
		{
			string name = NameBox.Text.Trim();
			if (!nameIsFree(name))
				return;
			var stakeholder = new Stakeholder(name, false);
			model.AddStakeholder(stakeholder);
			changed(stakeholder);
		}

		private void rename_Click(object sender, EventArgs e)
		{
			string name = NameBox.Text.Trim();
			if (!(_list.SelectedItem is Stakeholder stakeholder) || !nameIsFree(name))
				return;
			stakeholder.Name = name;
			changed(stakeholder);
		}

		private void remove_Click(object sender, EventArgs e)
		{
			if (!(_list.SelectedItem is Stakeholder stakeholder))
				return;
			model.RemoveStakeholder(stakeholder);
			changed(stakeholder);
		}
	}

	/// <summary>One stakeholder's weighting: the nodes it includes are checked, its weighted nodes marked.</summary>
	public class WeightAssignTreeControl : UserControl
	{
		private readonly Stakeholder _stakeholder;
		private readonly TreeView _tree = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };
		private bool _filling;

		public WeightAssignTreeControl(Stakeholder stakeholder)
		{
			_stakeholder = stakeholder;
			Controls.Add(_tree);
			_tree.AfterCheck += tree_AfterCheck;
			Service<IEnvironmentService>.Get().ProjectChanged += environment_ProjectChanged;
			UpdateTree();
		}

		private McdaModel model => McdaModel.GetCurrentMcdaModel();

		private void environment_ProjectChanged(object sender, EventArgs e)
		{
			UpdateTree();
		}

		public void StopListeningToProjectChangedEvent()
		{
			Service<IEnvironmentService>.Get().ProjectChanged -= environment_ProjectChanged;
		}

		private void tree_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (!_filling)
				model.SetIncluded(_stakeholder, (GCNode)e.Node.Tag, e.Node.Checked);
		}

		/// <summary>Draws the tree again; empty when the open project's model does not hold the stakeholder.</summary>
		public void UpdateTree()
		{
			_filling = true;
			McdaModel current = model;
			GCNode root = current != null && current.Stakeholders.Contains(_stakeholder) ? current.RootNode : null;
			McdaControl.Fill(_tree, root, _stakeholder.WeightedNodes.Contains, _stakeholder.IncludedNodes.Contains);
			_filling = false;
		}

		public void UpdateStatusChange(object sender, EventArgs e)
		{
			UpdateTree();
		}

		public void MarkLeavesAsNonWeighted()
		{
			_stakeholder.WeightedNodes.ExceptWith(_stakeholder.WeightedNodes.Where(n => n.ChildNodes.Count == 0).ToList());
		}
	}

	/// <summary>A row per stakeholder; after UpdateResults, the plans selected for it.</summary>
	public class EvaluatedResultsControl : UserControl
	{
		private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

		public EvaluatedResultsControl()
		{
			_grid.Columns.Add("Stakeholder", "Intressent");
			_grid.Columns.Add("Plans", "Valda planer");
			Controls.Add(_grid);
		}

		public void UpdateStakeholderList()
		{
			_grid.Rows.Clear();
			foreach (Stakeholder stakeholder in McdaModel.GetCurrentMcdaModel()?.Stakeholders ?? new List<Stakeholder>())
				_grid.Rows.Add(stakeholder.Name, "");
		}

		public void UpdateResults()
		{
			UpdateStakeholderList();
			string plans = string.Join(", ", McdaModel.GetCurrentMcdaModel()?.Plans.Where(p => p.Selected).Select(p => p.Name) ?? new string[0]);
			foreach (DataGridViewRow row in _grid.Rows)
				row.Cells[1].Value = plans;
		}
	}

	/// <summary>A row per criterion, a column per stakeholder, marked where the stakeholder includes it.</summary>
	public class CriteriaAssignmentControl : UserControl
	{
		private static CriteriaAssignmentControl _instance;
		private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

		private CriteriaAssignmentControl()
		{
			Controls.Add(_grid);
		}

		public static CriteriaAssignmentControl GetInstance()
		{
			if (_instance == null || _instance.IsDisposed)
				_instance = new CriteriaAssignmentControl();
			return _instance;
		}

		public void UpdateData(IEnumerable<Stakeholder> stakeholders, IEnumerable<GCNode> nodes)
		{
			List<Stakeholder> columns = stakeholders.ToList();
			_grid.Rows.Clear();
			_grid.Columns.Clear();
			_grid.Columns.Add("Criterion", "Kriterium");
			foreach (Stakeholder stakeholder in columns)
				_grid.Columns.Add("", stakeholder.Name);
			foreach (GCNode node in nodes)
				_grid.Rows.Add(new object[] { node.Name }.Concat(columns.Select(s => s.IncludedNodes.Contains(node) ? "X" : "")).ToArray());
		}
	}
}
