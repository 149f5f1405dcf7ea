// Stand-in for the framework's extended main form: the base main form with settings for the
// target and the analysis areas, and hooks that add the program's own docked controls.
using System;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Docking;
using Teldevex.Heureka.DomainLayer.Applications;

namespace Teldevex.Heureka.ApplicationLayer.Common
{
	public class ExtendedMainForm : MainFormBase
	{
		/// <summary>The tables a project's target must hold for ProjectHasTargetAndAreas.</summary>
		public IEnumerable<string> RequiredTargetTables
		{
			get { return DomainLayer.ProjectHandling.ProjectStatusHandler.RequiredTargetTables; }
			set { DomainLayer.ProjectHandling.ProjectStatusHandler.RequiredTargetTables = value; }
		}

		public bool AllowPricelist { get; set; }
		public bool SelectArea { get; set; }
		public bool TargetCanBeEmpty { get; set; }

		/// <summary>Raised with a null sender after each project change: every area is to be reloaded.</summary>
		public event EventHandler RefreshProjectArea;

		protected override void OnLoad(EventArgs e)
		{
			createCustomControls();
			addCustomContent(null);
			base.OnLoad(e);
		}

		protected override void changeProject()
		{
			base.changeProject();
			RefreshProjectArea?.Invoke(null, EventArgs.Empty);
		}

		protected virtual void createCustomControls()
		{
		}

		/// <param name="wcBottom">The window docked at the bottom; the stand-in docks none, so it is null.</param>
		protected virtual void addCustomContent(WindowContent wcBottom)
		{
		}
	}
}
