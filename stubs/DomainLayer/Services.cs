// Stand-in for the framework's forest, climate and result services and the result configuration.
using System.Collections.Generic;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using Teldevex.Heureka.DomainLayer.RegionalFramework;

namespace Teldevex.Heureka.DomainLayer.Forest
{
	public interface IForestService : IService
	{
		/// <summary>New projects get an empty target.</summary>
		bool IncludeInNewProjects { get; set; }
	}

	internal class ForestService : ServiceBase, IForestService
	{
		public bool IncludeInNewProjects { get; set; }
	}
}

namespace Teldevex.Heureka.DomainLayer.ClimateModel
{
	public interface IClimateService : IService
	{
	}

	internal class ClimateService : ServiceBase, IClimateService
	{
	}
}

namespace Teldevex.Heureka.DomainLayer.ResultHandling
{
	public enum ResultType
	{
		Standwise,
		Treewise
	}

	public interface IResultService : IService
	{
		/// <summary>New projects get a ResultConfiguration.</summary>
		bool IncludeInNewProjects { get; set; }
		void AddRequiredResultsTables(IEnumerable<string> tables);
	}

	internal class ResultService : ServiceBase, IResultService
	{
		private readonly HashSet<string> _requiredResultsTables = new HashSet<string>();

		public bool IncludeInNewProjects { get; set; }

		public void AddRequiredResultsTables(IEnumerable<string> tables)
		{
			_requiredResultsTables.UnionWith(tables);
		}
	}

	/// <summary>A project's result settings and the results of its last simulation.</summary>
	public class ResultConfiguration
	{
		public const int DefaultPeriods = 5;

		public ResultConfiguration(int periods)
		{
			Periods = periods;
		}

		public int Periods { get; set; }
		public SimulationManager SimulationManager { get; set; }
		public bool StartYearSimulated { get; set; }

		public static ResultConfiguration GetResultConfiguration(Project project)
		{
			return project?.GetItem<ResultConfiguration>();
		}

		/// <summary>The open project's result configuration, added with the default periods when it has none.</summary>
		internal static ResultConfiguration Current()
		{
			Project project = Project.Current;
			if (GetResultConfiguration(project) == null)
				project.AddItem(new ResultConfiguration(DefaultPeriods));
			return GetResultConfiguration(project);
		}
	}
}
