// Stand-in for the framework's service layer: the service registry and the environment service
// that holds the open project.
using System;
using System.Collections.Generic;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.DomainLayer.ClimateModel;
using Teldevex.Heureka.DomainLayer.Forest;
using Teldevex.Heureka.DomainLayer.ResultHandling;

namespace Teldevex.Heureka.BaseLayer.Services
{
	public interface IService
	{
		void Activate();
		void Deactivate();
	}

	/// <summary>Reports the progress of long commands; the stand-in commands report nothing.</summary>
	public interface IProgressReporter
	{
	}

	/// <summary>The stand-in services hold no resources, so activating them does nothing.</summary>
	public abstract class ServiceBase : IService
	{
		public virtual void Activate()
		{
		}

		public virtual void Deactivate()
		{
		}
	}

	public class ServiceManager
	{
		private readonly Dictionary<Type, IService> _services = new Dictionary<Type, IService>();

		public static ServiceManager Instance { get; } = new ServiceManager();

		public void LoadServices()
		{
			_services.Clear();
			_services[typeof(EnvironmentHandling.IEnvironmentService)] = new EnvironmentHandling.EnvironmentService();
			_services[typeof(IForestService)] = new ForestService();
			_services[typeof(IResultService)] = new ResultService();
			_services[typeof(IClimateService)] = new ClimateService();
		}

		public T GetService<T>() where T : IService
		{
			if (!_services.TryGetValue(typeof(T), out IService service))
				throw new InvalidOperationException("Tjänsten " + typeof(T).Name + " är inte laddad.");
			return (T)service;
		}

		public bool IsServiceLoaded<T>() where T : IService
		{
			return _services.ContainsKey(typeof(T));
		}

		public void ActivateServices()
		{
			foreach (IService service in _services.Values)
				service.Activate();
		}

		public void DeactivateServices()
		{
			foreach (IService service in _services.Values)
				service.Deactivate();
		}
	}

	public static class Service<T> where T : IService
	{
		public static T Get()
		{
			return ServiceManager.Instance.GetService<T>();
		}
	}
}

namespace Teldevex.Heureka.BaseLayer.EnvironmentHandling
{
	public interface IEnvironmentService : IService
	{
		CommandManager CommandManager { get; }
		IProject Project { get; set; }
		event EventHandler ProjectChanged;
	}

	internal class EnvironmentService : ServiceBase, IEnvironmentService
	{
		private IProject _project;

		public CommandManager CommandManager { get; } = new CommandManager();

		public IProject Project
		{
			get { return _project; }
			set
			{
				_project = value;
				ProjectChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler ProjectChanged;
	}
}
