/*
 * Main window that hosts a criteria editor, a plan panel, a stakeholder editor, one
 * weight-assignment tree per stakeholder, a criteria-assignment view and an evaluated-results view
 * as docked pages. On a project switch, changeProject detaches listeners from the outgoing model,
 * closes the old stakeholder tabs, rebuilds _stakeHolderTabs, reopens the fixed pages and
 * reattaches listeners. Model events for added, removed and renamed stakeholders keep
 * _stakeHolderTabs and tab titles in step. Most changes end in updateTabs, which feeds the
 * dictionary keys and the full criteria node list to the assignment and results views.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Teldevex.Heureka.BaseLayer;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using Teldevex.Heureka.BaseLayer.ComponentModel;
using Teldevex.Heureka.BaseLayer.HeurekaForms;
using Teldevex.Heureka.BaseLayer.UICommands;
using Teldevex.Heureka.DomainLayer.Applications;
using Teldevex.Heureka.DomainLayer.Mcda;
using Teldevex.Heureka.DomainLayer.Mcda.UI;
using Teldevex.Heureka.DomainLayer.ProjectHandling;

namespace Teldevex.Heureka.ApplicationLayer.PlanBeslut
{
	public partial class Form1 : MainFormBase
	{
		/// <summary>
		/// Shared across projects; its NodeConfigurationChanged event is subscribed by every
		/// weight-assignment control and by updateTabsOnEvent.
		/// </summary>
		private readonly CriteriaEditor _criteriaEditor;
		private readonly PlanControl _planControl;
		/// <summary>
		/// Not readonly because changeProject builds a new editor bound to each loaded project.
		/// </summary>
		private StakeholderEditor _stakeholderEditor;
		private readonly EvaluatedResultsControl _evaluatedResultsTab;
		private readonly CriteriaAssignmentControl _criteriaAssignmentControl;
		/// <summary>
		/// One weight-assignment control per stakeholder of the current model. Each control's tab
		/// page is titled with the stakeholder's Name, and pages are found and closed by that
		/// title.
		/// </summary>
		private readonly Dictionary<Stakeholder, WeightAssignTreeControl> _stakeHolderTabs = new Dictionary<Stakeholder, WeightAssignTreeControl>();
		/// <summary>
		/// The fixed controls are created once here and reused for every project, while the
		/// criteria-assignment control comes from GetInstance rather than a new instance.
		/// </summary>
		public Form1()
		{
			InitializeComponent();
			_criteriaEditor = new CriteriaEditor();
			_planControl = new PlanControl();
			_evaluatedResultsTab = new EvaluatedResultsControl();
			_criteriaAssignmentControl = CriteriaAssignmentControl.GetInstance();
			_planControl.NotifyPlansSelected += _planControl_NotifyPlansSelected;
		}

		protected override void initializeCustomApplication()
		{
			// Registers every menu item and toolbar button with the ProjectNotNull condition of
			// the base status handler.
			base.ProjectStatusHandler.AddToolStripItemsToEvaluate(ProjectStatusHandler.ProjectNotNull,
				goalEditorToolStripMenuItem, viewCriteriaEditorToolStripButton, plansToolStripButton, plansToolStripMenuItem,
				evaluatedResultsToolStripButton, evaluatedResultsToolStripMenuItem, viewStakeholderEditorToolStripButton,
				viewStakeholderEditorToolStripMenuItem, criteriaAssignToolStripButton, criteriaAssignmentToolStripMenuItem
			);
		}


		protected override void changeProject()
		{
			// Runs before base.changeProject so the handlers are removed from the model of the
			// project being left; after the switch, Project would point at the new model.
			RemoveEventListeners();
			base.changeProject();
			// With no new project, nothing is reopened and the old stakeholder tabs stay as they
			// are.
			if (Project == null)
				return;
			// Each old control is unhooked from the project, the criteria editor and its
			// stakeholder, and its page is closed by stakeholder name before loadStakeholderTabs
			// clears the dictionary.
			foreach (var tab in _stakeHolderTabs)
			{
				tab.Value.StopListeningToProjectChangedEvent();
				_criteriaEditor.NodeConfigurationChanged -= tab.Value.UpdateStatusChange;
				tab.Key.ExtendedPropertyChanged -= model_StakeholderUpdated;
				ExecuteCommand(new CloseTabPageCommand(TabbedGroups, tab.Key.Name));
			}
			loadStakeholderTabs();
			_stakeholderEditor = new StakeholderEditor(Project);
			_stakeholderEditor.ViewStakeholder += viewStakeholderEventHandler;
			_stakeholderEditor.StakeholderChanged += stakeHoldersChanged;
			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							viewStakeholderEditorToolStripMenuItem.Text,
							() => _stakeholderEditor
						  )
					  );

			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							goalEditorToolStripMenuItem.Text,
							() => _criteriaEditor
						   )
					  );


			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							criteriaAssignmentToolStripMenuItem.Text,
							() => _criteriaAssignmentControl
						   )
					  );

			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							evaluatedResultsToolStripMenuItem.Text,
							() => _evaluatedResultsTab
						  )
					  );
			// Docks the plan panel on the right through the same path as the menu item.
			plansToolStripMenuItem_Click(this, EventArgs.Empty);
			// Comes after loadStakeholderTabs so the assignment view receives the new
			// stakeholders, and listeners are attached only once everything is built.
			updateTabs();
			AddEventListeners();
		}

		private void updateTabs()
		{
			_evaluatedResultsTab.UpdateStakeholderList();
			_criteriaAssignmentControl.UpdateData(_stakeHolderTabs.Keys, getAllNodes());
		}

		/// <summary>
		/// Collects the criteria tree in depth-first pre-order, root first. For example, root R
		/// with children A (child A1) and B yields R, A, A1, B.
		/// </summary>
		private IEnumerable<GCNode> getAllNodes()
		{
			GCNode parent = McdaModel.GetCurrentMcdaModel().RootNode;
			List<GCNode> nodes = new List<GCNode>();
			return getAllNodes(parent, nodes);
		}

		/// <summary>
		/// Every call appends to the one shared list, so the return values of the recursive calls
		/// are not needed. Recursion depth equals tree depth.
		/// </summary>
		private IEnumerable<GCNode> getAllNodes(GCNode parent, List<GCNode> list)
		{
			list.Add(parent);
			foreach (GCNode node in parent.ChildNodes)
			{
				getAllNodes(node, list);
			}

			return list;
		}

		private void AddEventListeners()
		{
			var model = Project.GetItem<McdaModel>();
			if (model != null)
			{
				model.StakeholderAdded += model_StakeholderAdded;
				model.StakeholderRemoved += model_StakeholderRemoved;
				model.StakeholderIncludedNodesChanged += model_StakeholderIncludedNodesChanged;
				model.ItemChanged += updateTabsOnEvent;
			}
			if (_criteriaEditor != null)
			{
				_criteriaEditor.NodeConfigurationChanged += updateTabsOnEvent;
			}
		}

		/// <summary>
		/// Precondition: the stakeholder must already be a key, since the dictionary indexer throws
		/// KeyNotFoundException otherwise.
		/// </summary>
		private void model_StakeholderIncludedNodesChanged(Stakeholder stakeholder)
		{
			_stakeHolderTabs[stakeholder].UpdateTree();
		}

		private void RemoveEventListeners()
		{
			// No project means no model was subscribed, so there is nothing to detach.
			if (Project == null)
				return;
			var model = Project.GetItem<McdaModel>();
			if (model != null)
			{
				model.StakeholderAdded -= model_StakeholderAdded;
				model.StakeholderRemoved -= model_StakeholderRemoved;
				model.StakeholderIncludedNodesChanged -= model_StakeholderIncludedNodesChanged;
				model.ItemChanged -= updateTabsOnEvent;
			}
			if (_criteriaEditor != null)
			{
				_criteriaEditor.NodeConfigurationChanged -= updateTabsOnEvent;
			}
		}

		private void model_StakeholderRemoved(Stakeholder stakeholder)
		{
			// The rename hook and the tab-page close below run even when the stakeholder had no
			// control.
			if (_stakeHolderTabs.ContainsKey(stakeholder))
			{
				_stakeHolderTabs[stakeholder].StopListeningToProjectChangedEvent();
				_criteriaEditor.NodeConfigurationChanged -= _stakeHolderTabs[stakeholder].UpdateStatusChange;
				_stakeHolderTabs.Remove(stakeholder);
			}
			stakeholder.ExtendedPropertyChanged -= model_StakeholderUpdated;
			updateTabs();
			this.ExecuteCommand(new CloseTabPageCommand(TabbedGroups, stakeholder.Name));
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException if the stakeholder already has a control.
		/// </summary>
		private void model_StakeholderAdded(Stakeholder stakeholder)
		{
			var tab = createWeightAssigner(stakeholder);

			_stakeHolderTabs.Add(stakeholder, tab);
			stakeholder.ExtendedPropertyChanged += model_StakeholderUpdated;
			updateTabs();
		}

		/// <summary>
		/// The control stays subscribed to the criteria editor until its stakeholder is removed or
		/// the project changes.
		/// </summary>
		private WeightAssignTreeControl createWeightAssigner(Stakeholder stakeholder)
		{
			var tab = new WeightAssignTreeControl(stakeholder);
			_criteriaEditor.NodeConfigurationChanged += tab.UpdateStatusChange;
			return tab;
		}
		private void model_StakeholderUpdated(IUndoablePropertyChanged sender, ExtendedPropertyChangedEventArgs e)
		{
			var stakeHolder = sender as Stakeholder;
			if (stakeHolder == null)
				return;
			// Detects a Name change by the reflected setter name and ignores other properties.
			if (e.Method.Name == "set_Name")
			{
				var oldTabPage = DockingHelper.FindTabPage(TabbedGroups, (string)e.OldValue);
				if (oldTabPage != null)
				{
					// Retitles the page so later name-based lookups keep finding it.
					oldTabPage.Title = (string)e.NewValue;
				}
				updateTabs();
			}
		}

		private void loadStakeholderTabs()
		{
			var model = Project.GetItem<McdaModel>();
			if (model == null)
				return;
			// Clears the dictionary, then gives each stakeholder a rename hook and a fresh
			// control.
			_stakeHolderTabs.Clear();
			foreach (var stakeholder in model.Stakeholders)
			{
				stakeholder.ExtendedPropertyChanged += model_StakeholderUpdated;
				_stakeHolderTabs.Add(stakeholder, createWeightAssigner(stakeholder));
			}
		}

		private void evaluatedResultsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Recomputes the results before the page is opened or brought forward.
			_evaluatedResultsTab.UpdateResults();
			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							evaluatedResultsToolStripMenuItem.Text,
							() => _evaluatedResultsTab
							)
					  );
		}

		private void goalEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							goalEditorToolStripMenuItem.Text,
							() => _criteriaEditor
						  )
					  );
		}

		private void plansToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Unlike the other views, the plan panel is docked content managed by DockingManager
			// rather than a tab in TabbedGroups.
			ExecuteCommand(new OpenContentPageCommand(
							DockingManager,
							plansToolStripMenuItem.Text,
							State.DockRight,
							() => _planControl
						  )
					  );
		}

		private void viewStakeholderEditorToolStripButton_Click(object sender, EventArgs e)
		{
			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							viewStakeholderEditorToolStripMenuItem.Text,
							() => _stakeholderEditor
						  )
					  );
		}

		private void viewStakeholderEventHandler(object sender, EventArgs<Stakeholder> e)
		{
			var stakeHolder = e.Argument;
			// Stakeholders without a control are ignored.
			if (_stakeHolderTabs.ContainsKey(stakeHolder))
			{
				ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							stakeHolder.Name,
							() => _stakeHolderTabs[stakeHolder]
							)
					  );
			}
		}

		private void stakeHoldersChanged(object sender, EventArgs<Stakeholder> e)
		{
			updateTabs();
			// After a general refresh, only the trees of master stakeholders are redrawn.
			foreach (KeyValuePair<Stakeholder, WeightAssignTreeControl> tab in _stakeHolderTabs)
			{
				if (tab.Key.IsMasterStakeholder())
				{
					tab.Value.UpdateTree();
				}
			}
		}

		/// <summary>
		/// Adapts the EventHandler signature so the model and the criteria editor can trigger
		/// updateTabs.
		/// </summary>
		private void updateTabsOnEvent(object sender, EventArgs e)
		{
			updateTabs();
		}



		private void criteriaAssignToolStripButton_Click(object sender, EventArgs e)
		{
			openCriteriaAssignmentTab();
		}

		private void criteriaAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openCriteriaAssignmentTab();
		}

		private void openCriteriaAssignmentTab()
		{
			ExecuteCommand(new OpenTabPageCommand(
							TabbedGroups,
							criteriaAssignmentToolStripMenuItem.Text,
							() => _criteriaAssignmentControl
						   )
					  );
		}

		/// <summary>
		/// A plan selection change resets weights. The user is asked first only when the second
		/// count from NumNodesAndWeightedNodes is above zero.
		/// </summary>
		private void _planControl_NotifyPlansSelected(object sender, NodeEventArgs e)
		{
			var nodeCounts = _criteriaEditor.NumNodesAndWeightedNodes();
			if (nodeCounts.Item2 > 0)
			{
				DialogResult r = MessageBox.Show(Properties.Resources.PlanChangeDialogText,
					Properties.Resources.PlanChangeDialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (r != DialogResult.Yes)
				{
					// The handler is detached while the check box is reverted so the revert does
					// not re-enter this method, and the weights are left untouched.
					_planControl.NotifyPlansSelected -= _planControl_NotifyPlansSelected;
					e.Node.Checked = !e.Node.Checked;
					_planControl.NotifyPlansSelected += _planControl_NotifyPlansSelected;
					return;
				}
			}
			// Leaf configuration is refreshed and weights are cleared in the criteria editor and
			// in every stakeholder tree before the views are refreshed.
			_criteriaEditor.UpdateConfiguredForLeaves();
			_criteriaEditor.MarkLeavesAsNonWeighted();
			_criteriaEditor.UpdateTree();
			foreach (WeightAssignTreeControl weightAssigner in _stakeHolderTabs.Values)
			{
				weightAssigner.MarkLeavesAsNonWeighted();
				weightAssigner.UpdateTree();
			}

			updateTabs();
		}
	}
}
