// Stand-in for the framework's base layer: project items, commands, property change events and
// the configuration file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Teldevex.Heureka.BaseLayer
{
	/// <summary>A project holds items, one of each type.</summary>
	public interface IProject
	{
		T GetItem<T>();
		object GetItem(Type type);
	}

	public class EventArgs<T> : EventArgs
	{
		public EventArgs(T argument)
		{
			Argument = argument;
		}

		public T Argument { get; }
	}
}

namespace Teldevex.Heureka.BaseLayer.CommandHandling
{
	public interface ICommand
	{
		void Execute();
	}

	public class CommandManager
	{
		public void ExecuteCommand(ICommand command)
		{
			command.Execute();
		}
	}
}

namespace Teldevex.Heureka.BaseLayer.ComponentModel
{
	public delegate void ExtendedPropertyChangedEventHandler(IUndoablePropertyChanged sender, ExtendedPropertyChangedEventArgs e);

	public interface IUndoablePropertyChanged
	{
		event ExtendedPropertyChangedEventHandler ExtendedPropertyChanged;
	}

	/// <summary>Which setter changed a property, and its old and new value.</summary>
	public class ExtendedPropertyChangedEventArgs : EventArgs
	{
		public ExtendedPropertyChangedEventArgs(MethodBase method, object oldValue, object newValue)
		{
			Method = method;
			OldValue = oldValue;
			NewValue = newValue;
		}

		public MethodBase Method { get; }
		public object OldValue { get; }
		public object NewValue { get; }
	}
}

namespace Teldevex.Heureka.BaseLayer.ConfigurationHandling
{
	/// <summary>String settings by key, kept in one XML file in the user's application-data folder.</summary>
	public class Configuration
	{
		private static Configuration _instance;
		private readonly Dictionary<string, string> _values = new Dictionary<string, string> { { "Culture", "sv-SE" } };

		private Configuration()
		{
			if (File.Exists(FileName))
			{
				foreach (XElement value in XDocument.Load(FileName).Root.Elements("Value"))
					_values[(string)value.Attribute("key")] = (string)value.Attribute("value");
			}
		}

		public static Configuration Instance => _instance ?? (_instance = new Configuration());

		private static string FileName => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Heureka", "Configuration.xml");

		public string this[string key] => _values.TryGetValue(key, out string value) ? value : null;

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			new XElement("Configuration", _values.Select(v => new XElement("Value", new XAttribute("key", v.Key), new XAttribute("value", v.Value)))).Save(FileName);
		}
	}
}
