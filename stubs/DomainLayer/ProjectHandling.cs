// Stand-in for the framework's project handling: a project is read from the stand-in project file
// format (XML, see README.md), and the status handler enables menu items by project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using log4net;
using Teldevex.Heureka.BaseLayer;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.ResultHandling;

namespace Teldevex.Heureka.DomainLayer.ProjectHandling
{
	public class AnalysisArea
	{
		public AnalysisArea(string name)
		{
			Name = name;
		}

		public Guid Id { get; } = Guid.NewGuid();
		public string Name { get; }
	}

	public class Project : IProject
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(Project));
		private readonly Dictionary<Type, object> _items = new Dictionary<Type, object>();

		public Project(string name)
		{
			Name = name;
		}

		/// <summary>The environment's open project.</summary>
		internal static Project Current => Service<IEnvironmentService>.Get().Project as Project;

		public string Name { get; }
		/// <summary>The root element of the project file; the domain stand-ins read their parts from it.</summary>
		public XElement Data { get; private set; } = new XElement("Project");
		/// <summary>The target's table names; null when the project has no target.</summary>
		public List<string> TargetTables { get; set; }
		public List<AnalysisArea> Areas { get; } = new List<AnalysisArea>();

		public T GetItem<T>()
		{
			return (T)GetItem(typeof(T));
		}

		public object GetItem(Type type)
		{
			return _items.TryGetValue(type, out object item) ? item : null;
		}

		public void AddItem(object item)
		{
			_items[item.GetType()] = item;
		}

		/// <summary>Reads a project file; a file whose root is not Project gives null.</summary>
		public static Project Load(string path)
		{
			XElement root = XDocument.Load(path).Root;
			if (root.Name != "Project")
			{
				Log.WarnFormat("{0} är ingen projektfil.", path);
				return null;
			}
			var project = new Project((string)root.Attribute("name") ?? System.IO.Path.GetFileNameWithoutExtension(path)) { Data = root };
			string target = (string)root.Attribute("target");
			if (target != null)
				project.TargetTables = target.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).ToList();
			project.Areas.AddRange(root.Elements("Area").Select(a => new AnalysisArea((string)a.Attribute("name"))));
			XElement results = root.Element("Results");
			if (results != null)
				project.AddItem(new ResultConfiguration((int?)results.Attribute("periods") ?? ResultConfiguration.DefaultPeriods));
			if (root.Elements().Any(e => e.Name == "Node" || e.Name == "Plan" || e.Name == "Stakeholder"))
				project.AddItem(Mcda.McdaModel.Load(root));
			return project;
		}
	}

	/// <summary>Creates the registered control tables: all of them at each load, a new one when it is added after a load.</summary>
	public static class ControlTableManager
	{
		private static readonly Dictionary<Type, object> Tables = new Dictionary<Type, object>();
		private static bool _loaded;

		public static void LoadControlTables()
		{
			_loaded = true;
			foreach (Type type in Tables.Keys.ToList())
				Tables[type] = Activator.CreateInstance(type);
		}

		public static void AddControlTable(Type type)
		{
			if (!Tables.ContainsKey(type))
				Tables[type] = _loaded ? Activator.CreateInstance(type) : null;
		}
	}

	/// <summary>Enables tool strip items by predicates on the open project.</summary>
	public class ProjectStatusHandler
	{
		private readonly List<Tuple<Predicate<IProject>, ToolStripItem[]>> _rules = new List<Tuple<Predicate<IProject>, ToolStripItem[]>>();

		/// <summary>The tables that the main form needs in a project's target.</summary>
		public static IEnumerable<string> RequiredTargetTables { get; set; } = new string[0];

		public static readonly Predicate<IProject> ProjectNotNull = project => project != null;

		public static readonly Predicate<IProject> ProjectHasTargetAndAreas = project =>
			project is Project p && p.Areas.Count > 0 && p.TargetTables != null && RequiredTargetTables.All(p.TargetTables.Contains);

		public void AddToolStripItemsToEvaluate(Predicate<IProject> predicate, params ToolStripItem[] items)
		{
			_rules.Add(Tuple.Create(predicate, items));
		}

		public void Evaluate(IProject project)
		{
			foreach (Tuple<Predicate<IProject>, ToolStripItem[]> rule in _rules)
			{
				bool enabled = rule.Item1(project);
				foreach (ToolStripItem item in rule.Item2)
					item.Enabled = enabled;
			}
		}
	}
}

namespace Teldevex.Heureka.DomainLayer.ProjectHandling.UI
{
	/// <summary>Reads the project file and, when it is one, makes it the environment's project.</summary>
	public class OpenProjectCommand : ICommand
	{
		private readonly string _path;

		public OpenProjectCommand(string path, IProgressReporter progressReporter)
		{
			_path = path;
		}

		public Project Project { get; private set; }

		public void Execute()
		{
			Project = Project.Load(_path);
			if (Project != null)
				Service<IEnvironmentService>.Get().Project = Project;
		}
	}
}
