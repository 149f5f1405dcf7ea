/*
 * Tests drive the PlanBeslut main form through its menu items, tool strip buttons, stakeholder
 * editor and plan tree, then check the tab titles, the criteria assignment grid's rows and
 * columns, and which objects are still subscribed to events. Each test opens its form through
 * Show, which stores it in _form so that Dispose can close it afterwards. Projects are switched by
 * running an OpenProjectCommand through the environment's command manager, as the application
 * does. Listeners reads an event's private field by reflection, so tests can check that closed
 * projects, removed stakeholders and their tabs no longer hold handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Teldevex.Heureka.ApplicationLayer.PlanBeslut;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.Mcda;
using Teldevex.Heureka.DomainLayer.Mcda.UI;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling.UI;
using Teldevex.Heureka.DomainLayer.ResultHandling;
using Xunit;

namespace Tests
{
	/// <summary>
	/// xUnit makes a new instance for each Fact and disposes it afterwards, so _form belongs to one
	/// test only.
	/// </summary>
	public class PlanBeslutTests : IDisposable
	{
		private Form1 _form;

		/// <summary>
		/// B1 never calls Show, so _form can still be null here.
		/// </summary>
		public void Dispose() => _form?.Dispose();

		/// <summary>
		/// Passing null starts with no project open; B3 uses this to check that the menu items and
		/// buttons start disabled.
		/// </summary>
		private Form1 Show(string project = "PlanBeslut.hpr")
		{
			Ui.Open(project == null ? null : Ui.Sample(project));
			_form = new Form1();
			_form.Show();
			return _form;
		}

		/// <summary>
		/// The progress reporter is null because OpenProjectCommand does not keep it. If the file's
		/// root is not Project, Load returns null and the open project stays as it was.
		/// </summary>
		private static void Open(string path)
		{
			Service<IEnvironmentService>.Get().CommandManager.ExecuteCommand(new OpenProjectCommand(path, null));
		}

		private List<string> Tabs() => _form.TabbedGroups.ActiveLeaf.TabPages.Select(p => p.Title).ToList();

		/// <summary>
		/// Single throws unless exactly one tab of the active leaf is selected.
		/// </summary>
		private string SelectedTab() => _form.TabbedGroups.ActiveLeaf.TabPages.Single(p => p.Selected).Title;

		private DataGridView Grid() => Ui.Find<DataGridView>(CriteriaAssignmentControl.GetInstance()).Single();

		/// <summary>
		/// The first header is Kriterium, followed by one column per stakeholder in model order, as
		/// the asserts below expect.
		/// </summary>
		private List<string> Columns() => Grid().Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();

		private static McdaModel Model => McdaModel.GetCurrentMcdaModel();

		/// <summary>The objects whose handlers the event of source calls.</summary>
		private static IEnumerable<object> Listeners(object source, string name)
		{
			// GetType().GetField finds only private fields declared on the runtime type itself,
			// not on its base types; an unknown name makes GetValue throw. A null delegate means
			// no handlers and gives an empty sequence.
			var handlers = (Delegate)source.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(source);
			return handlers?.GetInvocationList().Select(d => d.Target) ?? Enumerable.Empty<object>();
		}

		/// <summary>
		/// With name null the editor's text box is left as it is, which is how Ta bort is clicked.
		/// </summary>
		private void Click(string button, string name = null)
		{
			Ui.MenuItem(_form, "Intressenter").PerformClick();
			var editor = Ui.Find<StakeholderEditor>(_form).Single();
			if (name != null)
				Ui.Find<TextBox>(editor).Single().Text = name;
			Ui.Find<Button>(editor, button).PerformClick();
		}

		private ListBox StakeholderList() => Ui.Find<ListBox>(Ui.Find<StakeholderEditor>(_form).Single()).Single();

		private void ViewStakeholder(string name)
		{
			var list = StakeholderList();
			// The list holds the model's Stakeholder objects, so the item is chosen by reference;
			// Single throws on a duplicate name.
			list.SelectedItem = Model.Stakeholders.Single(s => s.Name == name);
			Ui.Raise(list, "OnDoubleClick");
		}

		/// <summary>
		/// Each dialog raised by toggling the node is answered with answer, and what it yields is
		/// added to dialogs, which B5 then counts.
		/// </summary>
		private TreeNode CheckPlan(int index, DialogResult answer, List<string> dialogs)
		{
			TreeNode plan = Ui.Find<TreeView>(Ui.Find<PlanControl>(_form).Single()).Single().Nodes[index];
			dialogs.AddRange(Ui.WhileShown(() => plan.Checked = !plan.Checked, dialog => dialog.DialogResult = answer));
			return plan;
		}

		[Fact]
		public void B1_StartsWithAndWithoutAProject_NewProjectsHaveNoResultConfiguration()
		{
			var assembly = typeof(Form1).Assembly;
			Project created = null;
			// Main runs twice: with no arguments, where a new project is created and its title
			// collected, and then with the sample file, where the title includes the project's
			// name.
			Assert.Equal(new[] { "PlanBeslut" }, Ui.RunMain(assembly, new string[0], form =>
			{
				Ui.MenuItem(form, "Nytt projekt").PerformClick();
				created = (Project)Service<IEnvironmentService>.Get().Project;
				form.Close();
			}));
			Assert.Equal("Nytt projekt", created.Name);
			Assert.Null(created.GetItem<ResultConfiguration>());
			Assert.Equal(new[] { "PlanBeslut - Beslut" }, Ui.RunMain(assembly, new[] { Ui.Sample("PlanBeslut.hpr") }, form => form.Close()));
		}

		[Fact]
		public void B2_OpeningAProjectOpensTheTabsAndAnotherProjectClosesItsStakeholderTabs()
		{
			Show();
			Assert.Equal(new[] { "Intressenter", "Målredigerare", "Kriterietilldelning", "Utvärderade resultat" }, Tabs());
			Assert.Equal(DockStyle.Right, Ui.Find<PlanControl>(_form).Single().Parent.Dock);
			Assert.Equal(new[] { "Mål", "Ekonomi", "Netto", "Friluftsliv" }, Grid().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
			Assert.Equal(new[] { "Kriterium", "Ägaren", "Kommunen" }, Columns());
			Assert.Equal("X", Grid().Rows[2].Cells[1].Value);
			ViewStakeholder("Kommunen");
			Assert.Contains("Kommunen", Tabs());
			McdaModel first = Model;
			var kommunen = Ui.Find<WeightAssignTreeControl>(_form).Single();

			// The root is Project and it holds a Stakeholder element, so Load adds an MCDA model
			// with the single stakeholder Staten.
			Open(Ui.File("Annat.hpr", "<Project name=\"Annat\"><Stakeholder name=\"Staten\" /></Project>"));
			Assert.DoesNotContain("Kommunen", Tabs());
			// The closed project's model and stakeholders, and the criteria editor, hold no handler of the form or its old tabs.
			Assert.DoesNotContain(_form, Listeners(first, "ItemChanged"));
			Assert.DoesNotContain(_form, first.Stakeholders.SelectMany(s => Listeners(s, "ExtendedPropertyChanged")));
			Assert.DoesNotContain(kommunen, Listeners(Ui.Find<CriteriaEditor>(_form).Single(), "NodeConfigurationChanged"));
			Assert.Equal(new[] { "Kriterium", "Staten" }, Columns());
			// After the switch only one docked content is left.
			Assert.Single(_form.DockingManager.Contents);
			// The Intressenter tab edits the project that is open now.
			ViewStakeholder("Staten");
			Assert.Contains("Staten", Tabs());
			Click("Lägg till", "Bolaget");
			Assert.Equal(new[] { "Kriterium", "Staten", "Bolaget" }, Columns());

			// A new project has no model of its own yet: the earlier stakeholders must not stay.
			Ui.MenuItem(_form, "Nytt projekt").PerformClick();
			// A new project has no McdaModel item, so the grid falls back to the Kriterium column
			// alone.
			Assert.Equal(new[] { "Kriterium" }, Columns());
			Assert.Empty(StakeholderList().Items);
			Click("Lägg till", "Sameby");
			Assert.Equal(new[] { "Kriterium", "Sameby" }, Columns());
			ViewStakeholder("Sameby");
			Assert.Equal("Sameby", SelectedTab());
			Ui.MenuItem(_form, "Stäng projekt").PerformClick();
			Assert.Equal("PlanBeslut", _form.Text);
			Assert.Empty(StakeholderList().Items);
		}

		[Fact]
		public void B3_ViewItemsOpenTheirTabsOnlyWithAProject_ResultsAreRefreshedFirst()
		{
			// Planer is left out of the loop because its button docks a control rather than
			// selecting a tab. Each pass first selects Målredigerare so that the next selection
			// can be seen to change.
			string[] items = { "Målredigerare", "Planer", "Intressenter", "Utvärderade resultat", "Kriterietilldelning" };
			Show(null);
			var buttons = _form.CustomToolStrip1.Items.Cast<ToolStripItem>().ToList();
			Assert.All(buttons.Concat(items.Select(i => Ui.MenuItem(_form, i))), i => Assert.False(i.Enabled));

			Open(Ui.Sample("PlanBeslut.hpr"));
			Assert.All(buttons.Concat(items.Select(i => Ui.MenuItem(_form, i))), i => Assert.True(i.Enabled));
			foreach (string item in items.Where(i => i != "Planer"))
			{
				Ui.MenuItem(_form, "Målredigerare").PerformClick();
				Ui.MenuItem(_form, item).PerformClick();
				Assert.Equal(item, SelectedTab());
				buttons.Single(b => b.Text == item).PerformClick();
				Assert.Equal(item, SelectedTab());
			}
			buttons.Single(b => b.Text == "Planer").PerformClick();
			Assert.Single(_form.DockingManager.Contents);

			CheckPlan(0, DialogResult.Yes, new List<string>());
			DataGridView results = Ui.Find<DataGridView>(Ui.Find<EvaluatedResultsControl>(_form).Single()).Single();
			// Checking a plan leaves the results grid as it was; only the Utvärderade resultat
			// menu item refreshes it, after which it shows Plan A.
			Assert.Equal("", results.Rows[0].Cells[1].Value);
			Ui.MenuItem(_form, "Utvärderade resultat").PerformClick();
			Assert.Equal("Plan A", results.Rows[0].Cells[1].Value);
		}

		[Fact]
		public void B4_StakeholderEditorAddsViewsRenamesAndRemoves()
		{
			Show();
			Click("Lägg till", "Bolaget");
			Assert.Equal(new[] { "Kriterium", "Ägaren", "Kommunen", "Bolaget" }, Columns());
			ViewStakeholder("Bolaget");
			Assert.Equal("Bolaget", SelectedTab());
			var bolaget = Ui.Find<WeightAssignTreeControl>(_form).Single();
			Click("Byt namn", "Skogsbolaget");
			// Removing the four fixed tabs leaves only the stakeholder tab, which now has the new
			// name.
			Assert.Equal(new[] { "Skogsbolaget" }, Tabs().Except(new[] { "Intressenter", "Målredigerare", "Kriterietilldelning", "Utvärderade resultat" }));
			Assert.Equal("Skogsbolaget", Columns().Last());
			Click("Ta bort");
			Assert.DoesNotContain("Skogsbolaget", Tabs());
			// The removed stakeholder's tab no longer follows project or criteria changes.
			Assert.DoesNotContain(bolaget, Listeners(Service<IEnvironmentService>.Get(), "ProjectChanged"));
			Assert.DoesNotContain(bolaget, Listeners(Ui.Find<CriteriaEditor>(_form).Single(), "NodeConfigurationChanged"));
			Assert.Equal(new[] { "Kriterium", "Ägaren", "Kommunen" }, Columns());
		}

		[Fact]
		public void B5_ChangingPlansAsksBeforeClearingWeights()
		{
			Show();
			var dialogs = new List<string>();
			// Answering No reverts the check and keeps the one weighted node.
			TreeNode plan = CheckPlan(0, DialogResult.No, dialogs);
			Assert.False(plan.Checked);
			Assert.Equal(new[] { "Byt planer" }, dialogs);
			Assert.Equal(1, Ui.Find<CriteriaEditor>(_form).Single().NumNodesAndWeightedNodes().Item2);

			// Answering Yes clears every stakeholder's weights while the criterion stays
			// configured.
			CheckPlan(0, DialogResult.Yes, dialogs);
			Assert.Equal(2, dialogs.Count);
			Assert.Equal(0, Ui.Find<CriteriaEditor>(_form).Single().NumNodesAndWeightedNodes().Item2);
			Assert.All(Model.Stakeholders, s => Assert.Empty(s.WeightedNodes));
			Assert.True(Model.RootNode.ChildNodes[0].ChildNodes[0].Configured);
			Assert.DoesNotContain(Ui.Find<TreeView>(Ui.Find<CriteriaEditor>(_form).Single()).Single().Nodes.Find("", true), n => n.Text.Contains("viktad"));

			// With no weights left, changing another plan shows no dialog, so the count stays at
			// 2.
			CheckPlan(1, DialogResult.Yes, dialogs);
			Assert.Equal(2, dialogs.Count);
		}

		[Fact]
		public void B6_CriteriaAndInclusionChangesRedrawTheGridAndWeightingTabs()
		{
			Show();
			ViewStakeholder("Kommunen");
			var weighting = Ui.Find<WeightAssignTreeControl>(_form).Single();
			var editor = Ui.Find<CriteriaEditor>(_form).Single();
			Ui.MenuItem(_form, "Målredigerare").PerformClick();
			TreeView criteria = Ui.Find<TreeView>(editor).Single();
			// The new criterion Vilt goes under the second child of the first root node.
			criteria.SelectedNode = criteria.Nodes[0].Nodes[1];
			Ui.Find<TextBox>(editor).Single().Text = "Vilt";
			Ui.Find<Button>(editor, "Lägg till kriterium").PerformClick();
			Assert.Equal("Vilt", Grid().Rows[4].Cells[0].Value);
			TreeView tree = Ui.Find<TreeView>(weighting).Single();
			Assert.Equal("Vilt", tree.Nodes[0].Nodes[1].Nodes[0].Text);

			Stakeholder kommunen = Model.Stakeholders[1];
			Model.SetIncluded(kommunen, Model.RootNode.ChildNodes[0], true);
			Assert.True(Ui.Find<TreeView>(weighting).Single().Nodes[0].Nodes[0].Checked);
			// Column 2 is Kommunen (after Kriterium and Ägaren), and row 1 is the first child of
			// the root.
			Assert.Equal("X", Grid().Rows[1].Cells[2].Value);
		}

		[Fact]
		public void StakeholderErrorPaths_UnknownOrTwiceAddedStakeholders()
		{
			Show();
			var stranger = new Stakeholder("Okänd", false);
			Assert.Throws<KeyNotFoundException>(() => Model.SetIncluded(stranger, Model.RootNode, true));
			Assert.Throws<ArgumentException>(() => Model.AddStakeholder(Model.Stakeholders[0]));
			ViewStakeholder("Kommunen");
			// The tab closes even though a new object with the same name is passed, not the
			// model's own instance.
			Model.RemoveStakeholder(new Stakeholder("Kommunen", false));
			Assert.DoesNotContain("Kommunen", Tabs());
		}
	}
}
