namespace Teldevex.Heureka.ApplicationLayer.PlanBeslut
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.goalEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.plansToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewStakeholderEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.evaluatedResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.criteriaAssignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonToolStrip = new System.Windows.Forms.ToolStrip();
			this.viewCriteriaEditorToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.plansToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.viewStakeholderEditorToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.evaluatedResultsToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.criteriaAssignToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.menuStrip1.SuspendLayout();
			this.buttonToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator1,
			this.goalEditorToolStripMenuItem,
			this.plansToolStripMenuItem,
			this.viewStakeholderEditorToolStripMenuItem,
			this.evaluatedResultsToolStripMenuItem,
			this.criteriaAssignmentToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// goalEditorToolStripMenuItem
			// 
			this.goalEditorToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.flag_checkered;
			this.goalEditorToolStripMenuItem.Name = "goalEditorToolStripMenuItem";
			resources.ApplyResources(this.goalEditorToolStripMenuItem, "goalEditorToolStripMenuItem");
			this.goalEditorToolStripMenuItem.Click += new System.EventHandler(this.goalEditorToolStripMenuItem_Click);
			// 
			// plansToolStripMenuItem
			// 
			this.plansToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.gears;
			this.plansToolStripMenuItem.Name = "plansToolStripMenuItem";
			resources.ApplyResources(this.plansToolStripMenuItem, "plansToolStripMenuItem");
			this.plansToolStripMenuItem.Click += new System.EventHandler(this.plansToolStripMenuItem_Click);
			// 
			// viewStakeholderEditorToolStripMenuItem
			// 
			this.viewStakeholderEditorToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.users2;
			this.viewStakeholderEditorToolStripMenuItem.Name = "viewStakeholderEditorToolStripMenuItem";
			resources.ApplyResources(this.viewStakeholderEditorToolStripMenuItem, "viewStakeholderEditorToolStripMenuItem");
			this.viewStakeholderEditorToolStripMenuItem.Click += new System.EventHandler(this.viewStakeholderEditorToolStripButton_Click);
			// 
			// evaluatedResultsToolStripMenuItem
			// 
			this.evaluatedResultsToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.form_blue;
			this.evaluatedResultsToolStripMenuItem.Name = "evaluatedResultsToolStripMenuItem";
			resources.ApplyResources(this.evaluatedResultsToolStripMenuItem, "evaluatedResultsToolStripMenuItem");
			this.evaluatedResultsToolStripMenuItem.Click += new System.EventHandler(this.evaluatedResultsToolStripMenuItem_Click);
			// 
			// criteriaAssignmentToolStripMenuItem
			// 
			this.criteriaAssignmentToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.assigned;
			this.criteriaAssignmentToolStripMenuItem.Name = "criteriaAssignmentToolStripMenuItem";
			resources.ApplyResources(this.criteriaAssignmentToolStripMenuItem, "criteriaAssignmentToolStripMenuItem");
			this.criteriaAssignmentToolStripMenuItem.Click += new System.EventHandler(this.criteriaAssignmentToolStripMenuItem_Click);
			// 
			// buttonToolStrip
			// 
			this.buttonToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.viewCriteriaEditorToolStripButton,
			this.plansToolStripButton,
			this.viewStakeholderEditorToolStripButton,
			this.evaluatedResultsToolStripButton,
			this.criteriaAssignToolStripButton});
			resources.ApplyResources(this.buttonToolStrip, "buttonToolStrip");
			this.buttonToolStrip.Name = "buttonToolStrip";
			// 
			// viewCriteriaEditorToolStripButton
			// 
			this.viewCriteriaEditorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.viewCriteriaEditorToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.flag_checkered;
			resources.ApplyResources(this.viewCriteriaEditorToolStripButton, "viewCriteriaEditorToolStripButton");
			this.viewCriteriaEditorToolStripButton.Name = "viewCriteriaEditorToolStripButton";
			this.viewCriteriaEditorToolStripButton.Click += new System.EventHandler(this.goalEditorToolStripMenuItem_Click);
			// 
			// plansToolStripButton
			// 
			this.plansToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.plansToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.gears;
			resources.ApplyResources(this.plansToolStripButton, "plansToolStripButton");
			this.plansToolStripButton.Name = "plansToolStripButton";
			this.plansToolStripButton.Click += new System.EventHandler(this.plansToolStripMenuItem_Click);
			// 
			// viewStakeholderEditorToolStripButton
			// 
			this.viewStakeholderEditorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.viewStakeholderEditorToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.users2;
			resources.ApplyResources(this.viewStakeholderEditorToolStripButton, "viewStakeholderEditorToolStripButton");
			this.viewStakeholderEditorToolStripButton.Name = "viewStakeholderEditorToolStripButton";
			this.viewStakeholderEditorToolStripButton.Click += new System.EventHandler(this.viewStakeholderEditorToolStripButton_Click);
			// 
			// evaluatedResultsToolStripButton
			// 
			this.evaluatedResultsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.evaluatedResultsToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.form_blue;
			resources.ApplyResources(this.evaluatedResultsToolStripButton, "evaluatedResultsToolStripButton");
			this.evaluatedResultsToolStripButton.Name = "evaluatedResultsToolStripButton";
			this.evaluatedResultsToolStripButton.Click += new System.EventHandler(this.evaluatedResultsToolStripMenuItem_Click);
			// 
			// criteriaAssignToolStripButton
			// 
			this.criteriaAssignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.criteriaAssignToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.PlanBeslut.Properties.Resources.assigned;
			resources.ApplyResources(this.criteriaAssignToolStripButton, "criteriaAssignToolStripButton");
			this.criteriaAssignToolStripButton.Name = "criteriaAssignToolStripButton";
			this.criteriaAssignToolStripButton.Click += new System.EventHandler(this.criteriaAssignToolStripButton_Click);
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonToolStrip);
			this.Controls.Add(this.menuStrip1);
			this.CustomToolStrip1 = this.buttonToolStrip;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Controls.SetChildIndex(this.menuStrip1, 0);
			this.Controls.SetChildIndex(this.buttonToolStrip, 0);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.buttonToolStrip.ResumeLayout(false);
			this.buttonToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStrip buttonToolStrip;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem goalEditorToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton viewCriteriaEditorToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem plansToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton plansToolStripButton;
		private System.Windows.Forms.ToolStripButton viewStakeholderEditorToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem viewStakeholderEditorToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton evaluatedResultsToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem evaluatedResultsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem criteriaAssignmentToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton criteriaAssignToolStripButton;
	}
}
