// Stand-in for the framework's multi-criteria decision model: a criteria tree, plans and
// stakeholders read from the project file (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Teldevex.Heureka.BaseLayer;
using Teldevex.Heureka.BaseLayer.ComponentModel;
using Teldevex.Heureka.BaseLayer.EnvironmentHandling;
using Teldevex.Heureka.BaseLayer.Services;

namespace Teldevex.Heureka.DomainLayer.Mcda
{
	public delegate void StakeholderEventHandler(Stakeholder stakeholder);

	/// <summary>A criterion; a leaf can be weighted, and is configured while plans are selected.</summary>
	public class GCNode
	{
		public GCNode(string name)
		{
			Name = name;
		}

		public string Name { get; }
		public List<GCNode> ChildNodes { get; } = new List<GCNode>();
		public bool Weighted { get; set; }
		public bool Configured { get; set; }

		internal IEnumerable<GCNode> PreOrder()
		{
			return new[] { this }.Concat(ChildNodes.SelectMany(c => c.PreOrder()));
		}
	}

	public class Plan
	{
		public Plan(string name)
		{
			Name = name;
		}

		public string Name { get; }
		public bool Selected { get; set; }
	}

	public class Stakeholder : IUndoablePropertyChanged
	{
		private readonly bool _master;
		private string _name;

		public Stakeholder(string name, bool master)
		{
			_name = name;
			_master = master;
		}

		public string Name
		{
			get { return _name; }
			set
			{
				string old = _name;
				_name = value;
				ExtendedPropertyChanged?.Invoke(this, new ExtendedPropertyChangedEventArgs(MethodBase.GetCurrentMethod(), old, value));
			}
		}

		public HashSet<GCNode> IncludedNodes { get; } = new HashSet<GCNode>();
		public HashSet<GCNode> WeightedNodes { get; } = new HashSet<GCNode>();

		public event ExtendedPropertyChangedEventHandler ExtendedPropertyChanged;

		public bool IsMasterStakeholder()
		{
			return _master;
		}
	}

	/// <summary>A project's criteria tree, plans and stakeholders.</summary>
	public class McdaModel
	{
		public McdaModel(GCNode rootNode)
		{
			RootNode = rootNode;
		}

		public GCNode RootNode { get; }
		public List<Plan> Plans { get; } = new List<Plan>();
		public List<Stakeholder> Stakeholders { get; } = new List<Stakeholder>();

		public event StakeholderEventHandler StakeholderAdded;
		public event StakeholderEventHandler StakeholderRemoved;
		public event StakeholderEventHandler StakeholderIncludedNodesChanged;
		/// <summary>Raised when the criteria or what a stakeholder includes change.</summary>
		public event EventHandler ItemChanged;

		/// <summary>The open project's model, added empty when it has none; null with no project.</summary>
		public static McdaModel GetCurrentMcdaModel()
		{
			return Of(Service<IEnvironmentService>.Get().Project);
		}

		internal static McdaModel Of(IProject project)
		{
			var p = project as ProjectHandling.Project;
			if (p == null)
				return null;
			if (p.GetItem<McdaModel>() == null)
				p.AddItem(new McdaModel(new GCNode("Mål")));
			return p.GetItem<McdaModel>();
		}

		/// <summary>Reads the Plan, Stakeholder and Node elements; the first Node is the root.</summary>
		internal static McdaModel Load(XElement project)
		{
			var nodes = new Dictionary<string, GCNode>();
			Func<XElement, GCNode> read = null;
			read = element =>
			{
				var node = new GCNode((string)element.Attribute("name")) { Weighted = (bool?)element.Attribute("weighted") ?? false };
				nodes[node.Name] = node;
				node.ChildNodes.AddRange(element.Elements("Node").Select(read));
				return node;
			};
			XElement root = project.Element("Node");
			var model = new McdaModel(root == null ? new GCNode("Mål") : read(root));
			model.Plans.AddRange(project.Elements("Plan").Select(p => new Plan((string)p.Attribute("name"))));
			foreach (XElement element in project.Elements("Stakeholder"))
			{
				var stakeholder = new Stakeholder((string)element.Attribute("name"), (bool?)element.Attribute("master") ?? false);
				stakeholder.IncludedNodes.UnionWith(names(element, "nodes").Where(nodes.ContainsKey).Select(n => nodes[n]));
				stakeholder.WeightedNodes.UnionWith(names(element, "weighted").Where(nodes.ContainsKey).Select(n => nodes[n]));
				model.Stakeholders.Add(stakeholder);
			}
			return model;
		}

		private static IEnumerable<string> names(XElement element, string attribute)
		{
			return ((string)element.Attribute(attribute) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim());
		}

		public void AddStakeholder(Stakeholder stakeholder)
		{
			Stakeholders.Add(stakeholder);
			StakeholderAdded?.Invoke(stakeholder);
		}

		public void RemoveStakeholder(Stakeholder stakeholder)
		{
			Stakeholders.Remove(stakeholder);
			StakeholderRemoved?.Invoke(stakeholder);
		}

		public void AddNode(GCNode parent, GCNode node)
		{
			parent.ChildNodes.Add(node);
			ItemChanged?.Invoke(this, EventArgs.Empty);
		}

		public void SetIncluded(Stakeholder stakeholder, GCNode node, bool included)
		{
			if (included)
				stakeholder.IncludedNodes.Add(node);
			else
				stakeholder.IncludedNodes.Remove(node);
			StakeholderIncludedNodesChanged?.Invoke(stakeholder);
			ItemChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
