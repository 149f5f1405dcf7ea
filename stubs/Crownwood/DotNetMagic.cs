// Stand-in for the commercial docking library Crownwood.DotNetMagic: tab groups and docked windows
// made of plain WinForms controls (a TabControl, and panels docked to a side of the host form).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	/// <summary>A page of a TabbedGroups; its Title is the tab's text.</summary>
	public class TabPage : System.Windows.Forms.TabPage
	{
		public TabPage(string title, Control control)
		{
			Title = title;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
		}

		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		public bool Selected
		{
			get { return Parent is TabControl tabs && tabs.SelectedTab == this; }
			set
			{
				if (value && Parent is TabControl tabs)
					tabs.SelectedTab = this;
			}
		}
	}

	/// <summary>The group that holds the pages.</summary>
	public class TabGroupLeaf
	{
		private readonly TabControl _tabs;

		internal TabGroupLeaf(TabControl tabs)
		{
			_tabs = tabs;
		}

		public IList<TabPage> TabPages => _tabs.TabPages.OfType<TabPage>().ToList();
	}

	/// <summary>One TabControl filling the control.</summary>
	public class TabbedGroups : UserControl
	{
		internal readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };

		public TabbedGroups()
		{
			Controls.Add(Tabs);
			ActiveLeaf = new TabGroupLeaf(Tabs);
		}

		public TabGroupLeaf ActiveLeaf { get; }
	}
}

namespace Crownwood.DotNetMagic.Docking
{
	public enum State
	{
		DockRight
	}

	/// <summary>A control with the title it is docked under.</summary>
	public class Content
	{
		public Content(string title, Control control)
		{
			Title = title;
			Control = control;
		}

		public string Title { get; set; }
		public Control Control { get; }
		internal WindowContent Window { get; set; }
	}

	/// <summary>The panel that a content is docked in: a title line over the control.</summary>
	public class WindowContent : Panel
	{
		internal WindowContent(Content content)
		{
			content.Control.Dock = DockStyle.Fill;
			Controls.Add(content.Control);
			Controls.Add(new Label { Text = content.Title, Dock = DockStyle.Top, Height = 20, BorderStyle = BorderStyle.FixedSingle });
			Width = 200;
		}
	}

	/// <summary>Docks contents to a side of the host form.</summary>
	public class DockingManager
	{
		private readonly Form _host;

		public DockingManager(Form host)
		{
			_host = host;
		}

		public List<Content> Contents { get; } = new List<Content>();

		public WindowContent AddContentWithState(Content content, State state)
		{
			if (!Contents.Contains(content))
				Contents.Add(content);
			content.Window = new WindowContent(content) { Dock = DockStyle.Right };
			_host.Controls.Add(content.Window);
			// Docked inside the menus and status strip, outside what fills the rest of the form.
			content.Window.BringToFront();
			foreach (Control fill in _host.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.Fill).ToList())
				fill.BringToFront();
			return content.Window;
		}

		internal bool IsDocked(string title)
		{
			return Contents.Any(c => c.Title == title && c.Window != null);
		}
	}
}
