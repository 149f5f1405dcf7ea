/*
 * Tests the RegVis program's main form. Show loads control tables and services through Ui.Open,
 * optionally opens a sample project, and then creates and shows a MainForm, which is kept in _form
 * and disposed after each test. Open changes the project while that form is already shown. The
 * small helpers read page titles from the active tab group, find menu items and toolbar buttons by
 * their text, and read the status strip. Click, FileDialog and MessageText answer or read the
 * dialogs that a menu item opens. Control tables and services are static, so their state carries
 * over from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Teldevex.Heureka.ApplicationLayer.RegVis;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.CommonForestModels;
using Teldevex.Heureka.DomainLayer.GIS.UI;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling.UI;
using Teldevex.Heureka.DomainLayer.ResultHandling;
using Xunit;

namespace Tests
{
	public class RegVisTests : IDisposable
	{
		private static readonly Assembly RegVis = typeof(MainForm).Assembly;
		/// <summary>
		/// Set by Show; xUnit creates a new instance for each test and calls Dispose afterwards, so
		/// each test's form is disposed when it ends.
		/// </summary>
		private MainForm _form;

		public void Dispose() => _form?.Dispose();

		/// <summary>A control table that cannot be created while Fail is set.</summary>
		public class FailingControlTable
		{
			/// <summary>
			/// Static, so it affects every instance that ControlTableManager creates while it is
			/// set.
			/// </summary>
			public static bool Fail;

			public FailingControlTable()
			{
				if (Fail)
					throw new InvalidOperationException("Kontrolltabellen saknas.");
			}
		}

		private MainForm Show(string sample = "RegVis.hpr")
		{
			// A null sample still loads and activates the services but opens no project, which
			// gives the form's state before any project is opened.
			Ui.Open(sample == null ? null : Ui.Sample(sample));
			_form = new MainForm();
			_form.Show();
			return _form;
		}

		private static void Open(string sample)
		{
			// Unlike Show, this opens the project after the form exists, so the tests can see how
			// the shown form reacts to a project change.
			Service<IEnvironmentService>.Get().CommandManager.ExecuteCommand(new OpenProjectCommand(Ui.Sample(sample), null));
		}

		private List<string> Pages() => _form.TabbedGroups.ActiveLeaf.TabPages.Select(p => p.Title).ToList();

		/// <summary>
		/// Single throws unless exactly one page in the active leaf is selected.
		/// </summary>
		private string SelectedPage() => _form.TabbedGroups.ActiveLeaf.TabPages.Single(p => p.Selected).Title;

		private T Page<T>() where T : Control => Ui.Find<T>(_form.TabbedGroups).Single();

		private ToolStripItem Item(string text) => Ui.MenuItem(_form, text);

		/// <summary>
		/// Searches only the top-level items of CustomToolStrip1, and Single fails if two items
		/// share the text.
		/// </summary>
		private ToolStripItem Button(string text) => _form.CustomToolStrip1.Items.Cast<ToolStripItem>().Single(b => b.Text == text);

		private string Status() => Ui.Find<StatusStrip>(_form).Single().Items[0].Text;

		/// <summary>
		/// By default each form that the click shows is closed at once; the result is the list of
		/// their titles, in the order shown.
		/// </summary>
		private List<string> Click(string item, Action<Form> onShown = null) => Ui.WhileShown(() => Item(item).PerformClick(), onShown ?? (f => f.Close()));

		private int Rows(string page) => Ui.Find<DataGridView>(_form.TabbedGroups.ActiveLeaf.TabPages.Single(p => p.Title == page)).Single().Rows.Count;

		/// <summary>Answers a Mono file dialog with a path.</summary>
		private static Action<Form> FileDialog(string path, string button) => dialog =>
		{
			// A form with no combo box is closed unanswered, so that a message box does not keep
			// the click's action from returning.
			if (!Ui.Find<ComboBox>(dialog).Any())
			{
				dialog.Close();
				return;
			}
			// The first combo box with empty text takes the path, and then the Save or Open button
			// is pressed.
			Ui.Find<ComboBox>(dialog).First(c => c.Text == "").Text = path;
			Ui.Find<Button>(dialog, button).PerformClick();
		};

		/// <summary>The text of a Mono message box.</summary>
		private static string MessageText(Form messageBox) => (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);

		[Fact]
		public void R1_StartsWithAndWithoutAProject_EndsOnOtherXml_ShowsStartErrors()
		{
			// With no arguments the title has no project name, and with the sample it shows the
			// project's name; an unrelated XML file shows no window.
			Assert.Equal(new[] { "HeuReg" }, Ui.RunMain(RegVis, new string[0], f => f.Close()));
			Assert.Equal(new[] { "HeuReg - Region" }, Ui.RunMain(RegVis, new[] { Ui.Sample("RegVis.hpr") }, f => f.Close()));
			Assert.Empty(Ui.RunMain(RegVis, new[] { Ui.File("annan.xml", "<Annan />") }, f => f.Close()));

			// The type stays registered after this test; once Fail is false its constructor does
			// nothing.
			ControlTableManager.AddControlTable(typeof(FailingControlTable));
			FailingControlTable.Fail = true;
			var shown = new List<Form>();
			try
			{
				// The startup error appears in a window titled like the main form, and the
				// exception's message follows a line break in its text.
				Assert.Equal(new[] { "HeuReg" }, Ui.RunMain(RegVis, new string[0], f => { shown.Add(f); f.Close(); }));
				Assert.Contains("\r\nKontrolltabellen saknas.", MessageText(shown.Single()));
			}
			finally
			{
				// Reset in finally, so a failed assertion cannot leave later tests with control
				// tables that throw.
				FailingControlTable.Fail = false;
			}
			// The one window shown is the error box, so the main form never opened.
			Assert.IsNotType<MainForm>(shown.Single());
		}

		[Fact]
		public void R2_OpeningAProjectOpensThePagesAndDocksTheAreas()
		{
			Show();
			Assert.Equal(new[] { "Simuleringsinställningar", "Simuleringsresulat", "Resultat på karta", "Tabeller och Diagram" }, Pages());
			Assert.Equal("Simuleringsinställningar", SelectedPage());
			Assert.True(_form.TabbedGroups.Visible);
			var areas = Ui.Find<ProjectAreaControl>(_form).Single();
			// The area panel is docked to the right in a parent 300 pixels wide.
			Assert.Equal(DockStyle.Right, areas.Parent.Dock);
			Assert.Equal(300, areas.Parent.Width);
			TreeView tree = Ui.Find<TreeView>(areas).Single();
			Assert.True(tree.CheckBoxes);
			Assert.Equal(new[] { "Norra", "Södra" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			// Opening a second project refills the same TreeView, and the docking manager still
			// holds one content, so the area panel is not docked twice.
			Open("RegVisUtanTrad.hpr");
			Assert.Equal(new[] { "Västra" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Single(_form.DockingManager.Contents);
		}

		[Fact]
		public void R3_ViewItemsOpenOrSelectTheirPages_InitialStateKeepsItsArea()
		{
			Show();
			// Keys are menu item texts; values are the page titles that each item should select.
			var pages = new Dictionary<string, string>
			{
				{ "Tabeller och Diagram", "Tabeller och Diagram" },
				{ "Simuleringsinställningar", "Simuleringsinställningar" },
				{ "Simuleringsresultat", "Simuleringsresulat" },
			};
			foreach (var page in pages)
			{
				// Switching to Ursprungsdata first makes each item move away from a different page
				// rather than stay on its own.
				Item("Ursprungsdata").PerformClick();
				Assert.Equal("Ursprungsdata", SelectedPage());
				Item(page.Key).PerformClick();
				Assert.Equal(page.Value, SelectedPage());
			}
			Item("Ursprungsdata").PerformClick();
			Button("Tabeller och Diagram").PerformClick();
			Assert.Equal("Tabeller och Diagram", SelectedPage());
			// Toggling Analys Areal from the menu and then from the button leaves exactly one
			// docked content.
			Item("Analys Areal").PerformClick();
			Button("Analys Areal").PerformClick();
			Assert.Single(_form.DockingManager.Contents);

			Item("Ursprungsdata").PerformClick();
			// Choose the second area, then reopen the page to check that the choice survives.
			Page<InitialStateContainerControl>().Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
			Item("Ursprungsdata").PerformClick();
			Assert.Equal("Södra", ((AnalysisArea)Page<InitialStateContainerControl>().Controls.OfType<ComboBox>().Single().SelectedItem).Name);
			// The four project pages plus Ursprungsdata; selecting it again added no duplicate
			// page.
			Assert.Equal(5, Pages().Count);
		}

		[Fact]
		public void R4_GenerateSimulatesEachAreaAndTheResultPagesShowItsRows()
		{
			Show();
			var statuses = new List<string>();
			// Records every status text in order, including passing ones that a final read would
			// miss.
			Ui.Find<StatusStrip>(_form).Single().Items[0].TextChanged += (s, e) => statuses.Add(Status());
			Item("Generera").PerformClick();
			// One status per area, in tree order, and then the final one.
			Assert.Equal(new[] { "Simulerar Norra…", "Simulerar Södra…", "Simuleringen är klar." }, statuses);
			Button("Generera").PerformClick();
			Assert.True(Item("Resultat på karta").Enabled);
			// The results grid stays empty until its page is selected again through the menu item,
			// which loads the 10 rows.
			Assert.Equal(0, Rows("Simuleringsresulat"));
			Item("Simuleringsresultat").PerformClick();
			Assert.Equal(10, Rows("Simuleringsresulat"));
			Item("Tabeller och Diagram").PerformClick();
			Assert.Equal(10, Rows("Tabeller och Diagram"));
			Item("Resultat på karta").PerformClick();
			Assert.Equal("Resultat på karta", SelectedPage());
			// The map page lists each area with its method and its number of periods.
			Assert.Contains("Norra: Standwise, 5 perioder", Ui.Find<ListBox>(Page<MapControlSingle>()).Single().Items.Cast<string>());
		}

		[Fact]
		public void R5_ToolsExportAndImportHabitatData_UserData_StartYear()
		{
			Show();
			Item("Generera").PerformClick();
			string file = Path.Combine(Ui.Temp, "habitat.txt");
			Click("Exportera habitatdata…", FileDialog(file, "Save"));
			Assert.Equal(10, File.ReadAllLines(file).Length);
			// Keeping only the first 3 lines of the export makes an import smaller than the
			// current results.
			File.WriteAllLines(file, File.ReadAllLines(file).Take(3));
			var shown = Click("Importera habitatdata…", FileDialog(file, "Open"));
			Assert.Contains("Importera habitatdata", shown);
			var simulation = ResultConfiguration.GetResultConfiguration((Project)_form.Project).SimulationManager;
			// After the import the results are exactly the three lines, all from Norra.
			Assert.Equal(new[] { "Norra" }, simulation.Results.Select(r => r.Area).Distinct());
			Assert.Equal(3, simulation.Results.Count);

			var lists = new List<string>();
			Form userData = null;
			Assert.Equal(new[] { "Användardefinierade resultat" }, Click("Användardefinierade data…", f =>
			{
				userData = f;
				lists.AddRange(Ui.Find<ListBox>(f).Single().Items.Cast<string>());
				f.Close();
			}));
			Assert.Equal(new[] { "Volym", "Tillväxt" }, lists);
			// Closing the user data window disposes it, and the main form's cursor is back to the
			// default.
			Assert.True(userData.IsDisposed);
			Assert.Equal(Cursors.Default, _form.Cursor);

			Item("Väx fram till startår").PerformClick();
			Assert.True(ResultConfiguration.GetResultConfiguration((Project)_form.Project).StartYearSimulated);
			Item("Ta bort startårssimulering").PerformClick();
			Assert.Equal("Startårssimuleringen är borttagen.", Status());
			// A second removal finds nothing to remove and says so in the status.
			Item("Ta bort startårssimulering").PerformClick();
			Assert.Equal("Det finns ingen startårssimulering att ta bort.", Status());
		}

		[Fact]
		public void R6_DiagramColoursOpenTheSpeciesClassEditor_HelpNamesItsFile()
		{
			Show();
			var classes = new List<string>();
			// The diagram colour button opens a window whose ListView lists the species classes.
			Ui.WhileShown(() => Button("Diagramfärger").PerformClick(), f =>
			{
				classes.AddRange(Ui.Find<ListView>(f).Single().Items.Cast<ListViewItem>().Select(i => i.Text));
				f.Close();
			});
			Assert.Equal(new[] { "Tall", "Gran", "Löv" }, classes);
			string message = null;
			// Help content is shown as a message box titled Hjälp whose text ends with the help
			// file's path.
			Assert.Equal(new[] { "Hjälp" }, Click("Innehåll", f =>
			{
				message = MessageText(f);
				f.Close();
			}));
			Assert.EndsWith(Path.Combine("Help", "index.html"), message);
		}

		[Fact]
		public void R7_EnableRulesBeforeAProjectAfterOpeningAfterGenerateAndWithoutATable()
		{
			// Items that a project enables; the next array holds those that also need generated
			// results.
			string[] withProject = { "Simuleringsinställningar", "Simuleringsresultat", "Tabeller och Diagram", "Användardefinierade data…", "Väx fram till startår", "Ta bort startårssimulering" };
			string[] withResults = { "Resultat på karta", "Exportera habitatdata…", "Importera habitatdata…" };
			// Distinct Enabled values, so {false} means every item listed is disabled and {true}
			// means every one is enabled.
			Func<IEnumerable<string>, IEnumerable<bool>> enabled = items => items.Select(i => Item(i).Enabled).Distinct();
			Show(null);
			Assert.Equal(new[] { false }, enabled(withProject.Concat(withResults).Concat(new[] { "Generera" })));
			Assert.False(Button("Diagramfärger").Enabled || Button("Tabeller och Diagram").Enabled || Button("Generera").Enabled);

			Open("RegVis.hpr");
			Assert.Equal(new[] { true }, enabled(withProject.Concat(new[] { "Generera" })));
			Assert.True(Button("Diagramfärger").Enabled && Button("Tabeller och Diagram").Enabled && Button("Generera").Enabled);
			Assert.Equal(new[] { false }, enabled(withResults));
			Item("Generera").PerformClick();
			Assert.Equal(new[] { true }, enabled(withResults));

			// With this sample Generera is disabled in both places, and the earlier results no
			// longer enable the result items.
			Open("RegVisUtanTrad.hpr");
			Assert.False(Item("Generera").Enabled || Button("Generera").Enabled);
			Assert.Equal(new[] { true }, enabled(withProject));
			Assert.Equal(new[] { false }, enabled(withResults));
		}
	}
}
