using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Runs the programs' code with the windows and dialogs it shows answered by a timer.</summary>
	internal static class Ui
	{
		public static readonly string Temp = Path.Combine(Path.GetTempPath(), "heureka-tests-" + Guid.NewGuid().ToString("N"));

		static Ui()
		{
			// The configuration file goes to a folder of the tests' own.
			Directory.CreateDirectory(Temp);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Temp);
		}

		public static string Sample(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "projects", name);

		public static string File(string name, string text)
		{
			string path = Path.Combine(Temp, name);
			System.IO.File.WriteAllText(path, text);
			return path;
		}

		/// <summary>Runs a program's Main; each window it shows is handed to onShown once.</summary>
		public static List<string> RunMain(Assembly program, string[] args, Action<Form> onShown)
		{
			return WhileShown(() => program.EntryPoint.Invoke(null, new object[] { args }), onShown);
		}

		/// <summary>Runs action; each form shown meanwhile is handed to onShown once. Gives their titles as shown.</summary>
		public static List<string> WhileShown(Action action, Action<Form> onShown)
		{
			var seen = new List<Form>();
			var titles = new List<string>();
			var before = Application.OpenForms.Cast<Form>().ToList();
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).Except(seen).ToList())
					{
						seen.Add(form);
						titles.Add(form.Text);
						onShown(form);
					}
				};
				timer.Start();
				action();
			}
			return titles;
		}

		/// <summary>Loads the services as a program does and opens the file through OpenProjectCommand.</summary>
		public static Project Open(string path)
		{
			ControlTableManager.LoadControlTables();
			ServiceManager.Instance.LoadServices();
			ServiceManager.Instance.ActivateServices();
			if (path == null)
				return null;
			var open = new OpenProjectCommand(path, null);
			Service<IEnvironmentService>.Get().CommandManager.ExecuteCommand(open);
			return open.Project;
		}

		public static IEnumerable<T> Find<T>(Control root) where T : Control
		{
			foreach (Control child in root.Controls)
			{
				if (child is T found)
					yield return found;
				foreach (T inner in Find<T>(child))
					yield return inner;
			}
		}

		public static T Find<T>(Control root, string text) where T : Control => Find<T>(root).First(c => c.Text == text);

		/// <summary>Raises a control's event as the user's action would, e.g. OnDoubleClick.</summary>
		public static void Raise(Control control, string onEvent)
		{
			typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		public static ToolStripMenuItem MenuItem(Form form, string text)
		{
			return form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>().Concat(new[] { m })).First(i => i.Text == text);
		}
	}
}
