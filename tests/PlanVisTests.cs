/*
 * Runs the PlanVis program's entry point through Ui.RunMain, which hands each newly shown window
 * to a callback and returns the window titles in the order they appeared. The tests cover a start
 * with no project, a project path that arrives as several arguments, and a missing file, a
 * non-project XML file and a non-XML file given on the command line.
 */
using System.IO;
using System.Windows.Forms;
using Teldevex.Heureka.ApplicationLayer.PlanVis;
using Xunit;

namespace Tests
{
	public class PlanVisTests
	{
		private static readonly System.Reflection.Assembly PlanVis = typeof(MainForm).Assembly;

		[Fact]
		public void P1_StartsWithNoProjectAndSavesTheConfigurationOnClose()
		{
			string config = Path.Combine(Ui.Temp, "Heureka", "Configuration.xml");
			// Starts true, so the assertion below fails unless the callback really read a disabled
			// item.
			bool closeEnabled = true;
			var titles = Ui.RunMain(PlanVis, new string[0], form =>
			{
				closeEnabled = Ui.MenuItem(form, "Stäng projekt").Enabled;
				Assert.NotNull(Ui.MenuItem(form, "Innehåll"));
				form.Close();
			});
			Assert.Equal(new[] { "PlanVis" }, titles);
			Assert.False(closeEnabled);
			Assert.Contains("sv-SE", File.ReadAllText(config));
		}

		[Fact]
		public void P2_OpensAProjectWhosePathTheShellSplit()
		{
			string path = Ui.File("Mitt projekt.hpr", "<Project name=\"Skogen\" />");
			// Splitting at each space gives the path in pieces, as a shell does with an unquoted
			// path; the expected title shows the program joining them back into one project path.
			var titles = Ui.RunMain(PlanVis, path.Split(' '), form => form.Close());
			Assert.Equal(new[] { "PlanVis - Skogen" }, titles);
		}

		[Fact]
		public void P3_MissingFileOpensNoProject_OtherXmlEnds_NonXmlShowsTheError()
		{
			Assert.Equal(new[] { "PlanVis" }, Ui.RunMain(PlanVis, new[] { Path.Combine(Ui.Temp, "saknas.hpr") }, form => form.Close()));
			// An empty title list means no window was shown at all.
			Assert.Empty(Ui.RunMain(PlanVis, new[] { Ui.File("annan.xml", "<Annan />") }, form => form.Close()));
			// The only window is titled "Fel", so the main form never appears for a file that is
			// not XML.
			Assert.Equal(new[] { "Fel" }, Ui.RunMain(PlanVis, new[] { Ui.File("text.hpr", "inte xml") }, form => form.Close()));
		}
	}
}
