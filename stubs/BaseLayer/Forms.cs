// Stand-in for the framework's forms: the error dialog, the help viewer and the commands that open
// tab pages and docked windows.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;

namespace Teldevex.Heureka.BaseLayer.HeurekaForms
{
	/// <summary>The exception's message, its details, and OK.</summary>
	public class ErrorDialog : Form
	{
		public ErrorDialog(Exception exception)
		{
			Text = "Fel";
			Size = new Size(500, 300);
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(new TextBox { Text = exception.ToString(), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill });
			Controls.Add(new Label { Text = exception.Message, Dock = DockStyle.Top, Height = 40 });
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}

	/// <summary>Stand-in for the help viewer: it names the help file that it would open.</summary>
	public static class HeurekaHelp
	{
		public static void ShowHelp(Control owner, string topic)
		{
			string file = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Help", topic);
			MessageBox.Show(owner, "Hjälpfilen som skulle öppnas: " + file, "Hjälp");
		}
	}
}

namespace Teldevex.Heureka.BaseLayer.UICommands
{
	public delegate Control GetControl();

	public static class DockingHelper
	{
		public static TabPage FindTabPage(TabbedGroups tabbedGroups, string title)
		{
			return tabbedGroups.ActiveLeaf.TabPages.FirstOrDefault(p => p.Title == title);
		}

		public static Content GetContent(string title, Control control, DockingManager dockingManager)
		{
			Content content = dockingManager.Contents.FirstOrDefault(c => c.Title == title);
			if (content == null)
			{
				content = new Content(title, control);
				dockingManager.Contents.Add(content);
			}
			return content;
		}
	}

	/// <summary>Selects the page with the title, or adds one with a new control at the end.</summary>
	public class OpenTabPageCommand : ICommand
	{
		private readonly TabbedGroups _tabbedGroups;
		private readonly string _title;
		private readonly GetControl _getControl;
		private readonly bool _newControlWhenOpen;

		public OpenTabPageCommand(TabbedGroups tabbedGroups, string title, GetControl getControl)
			: this(tabbedGroups, title, getControl, false, false)
		{
		}

		/// <param name="closable">The stand-in's tabs have no close button, so it is not used.</param>
		/// <param name="newControlWhenOpen">An open page gets a new control, so it shows the project as it is now.</param>
		public OpenTabPageCommand(TabbedGroups tabbedGroups, string title, GetControl getControl, bool closable, bool newControlWhenOpen)
		{
			_tabbedGroups = tabbedGroups;
			_title = title;
			_getControl = getControl;
			_newControlWhenOpen = newControlWhenOpen;
		}

		public void Execute()
		{
			TabPage page = DockingHelper.FindTabPage(_tabbedGroups, _title);
			if (page == null)
			{
				page = new TabPage(_title, _getControl());
				_tabbedGroups.Tabs.TabPages.Add(page);
			}
			else if (_newControlWhenOpen)
			{
				Control control = _getControl();
				control.Dock = DockStyle.Fill;
				page.Controls.Clear();
				page.Controls.Add(control);
			}
			page.Selected = true;
		}
	}

	public class CloseTabPageCommand : ICommand
	{
		private readonly TabbedGroups _tabbedGroups;
		private readonly string _title;

		public CloseTabPageCommand(TabbedGroups tabbedGroups, string title)
		{
			_tabbedGroups = tabbedGroups;
			_title = title;
		}

		public void Execute()
		{
			TabPage page = DockingHelper.FindTabPage(_tabbedGroups, _title);
			if (page != null)
				_tabbedGroups.Tabs.TabPages.Remove(page);
		}
	}

	/// <summary>Docks the content with the title unless it is docked already.</summary>
	public class OpenContentPageCommand : ICommand
	{
		private readonly DockingManager _dockingManager;
		private readonly string _title;
		private readonly State _state;
		private readonly GetControl _getControl;

		public OpenContentPageCommand(DockingManager dockingManager, string title, State state, GetControl getControl)
		{
			_dockingManager = dockingManager;
			_title = title;
			_state = state;
			_getControl = getControl;
		}

		public void Execute()
		{
			if (!_dockingManager.IsDocked(_title))
				_dockingManager.AddContentWithState(DockingHelper.GetContent(_title, _getControl(), _dockingManager), _state);
		}
	}
}
