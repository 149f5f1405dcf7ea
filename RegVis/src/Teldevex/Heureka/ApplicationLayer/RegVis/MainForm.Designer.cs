namespace Teldevex.Heureka.ApplicationLayer.RegVis {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.analysisAreaToolStripButton = new System.Windows.Forms.ToolStripButton();
            this._diagramColorsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.viewResultsAndDiagramsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.generateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.viewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.initialStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisAreaWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewReportManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._viewSimulationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._viewSimulationResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportHabitatDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importHabitatDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.userDefinedDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.startYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeStartYearSimulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analysisAreaToolStripButton,
            this._diagramColorsToolStripButton,
            this.viewResultsAndDiagramsToolStripButton,
            this.toolStripSeparator2,
            this.generateToolStripButton});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // analysisAreaToolStripButton
            // 
            this.analysisAreaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.analysisAreaToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.environment;
            resources.ApplyResources(this.analysisAreaToolStripButton, "analysisAreaToolStripButton");
            this.analysisAreaToolStripButton.Name = "analysisAreaToolStripButton";
            this.analysisAreaToolStripButton.Click += new System.EventHandler(this.analysisAreaWindowToolStripMenuItem_Click);
            // 
            // _diagramColorsToolStripButton
            // 
            this._diagramColorsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._diagramColorsToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.palette;
            resources.ApplyResources(this._diagramColorsToolStripButton, "_diagramColorsToolStripButton");
            this._diagramColorsToolStripButton.Name = "_diagramColorsToolStripButton";
            this._diagramColorsToolStripButton.Click += new System.EventHandler(this._diagramColorsToolStripButton_Click);
            // 
            // viewResultsAndDiagramsToolStripButton
            // 
            this.viewResultsAndDiagramsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.viewResultsAndDiagramsToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.chart;
            resources.ApplyResources(this.viewResultsAndDiagramsToolStripButton, "viewResultsAndDiagramsToolStripButton");
            this.viewResultsAndDiagramsToolStripButton.Name = "viewResultsAndDiagramsToolStripButton";
            this.viewResultsAndDiagramsToolStripButton.Click += new System.EventHandler(this.viewReportManagerToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // generateToolStripButton
            // 
            this.generateToolStripButton.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.FormRunHS;
            resources.ApplyResources(this.generateToolStripButton, "generateToolStripButton");
            this.generateToolStripButton.Name = "generateToolStripButton";
            this.generateToolStripButton.Click += new System.EventHandler(this.generateToolStripButton_Click);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem1,
            this.actionToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // viewToolStripMenuItem1
            // 
            this.viewToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.initialStateToolStripMenuItem,
            this.mapPageToolStripMenuItem,
            this.analysisAreaWindowToolStripMenuItem,
            this.viewReportManagerToolStripMenuItem,
            this._viewSimulationSettingsToolStripMenuItem,
            this._viewSimulationResultsToolStripMenuItem});
            this.viewToolStripMenuItem1.Name = "viewToolStripMenuItem1";
            resources.ApplyResources(this.viewToolStripMenuItem1, "viewToolStripMenuItem1");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // initialStateToolStripMenuItem
            // 
            this.initialStateToolStripMenuItem.Name = "initialStateToolStripMenuItem";
            resources.ApplyResources(this.initialStateToolStripMenuItem, "initialStateToolStripMenuItem");
            this.initialStateToolStripMenuItem.Click += new System.EventHandler(this.initialStateToolStripMenuItem_Click);
            // 
            // mapPageToolStripMenuItem
            // 
            this.mapPageToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.earth;
            this.mapPageToolStripMenuItem.Name = "mapPageToolStripMenuItem";
            resources.ApplyResources(this.mapPageToolStripMenuItem, "mapPageToolStripMenuItem");
            this.mapPageToolStripMenuItem.Click += new System.EventHandler(this.mapPageToolStripMenuItem_Click);
            // 
            // analysisAreaWindowToolStripMenuItem
            // 
            this.analysisAreaWindowToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.environment;
            this.analysisAreaWindowToolStripMenuItem.Name = "analysisAreaWindowToolStripMenuItem";
            resources.ApplyResources(this.analysisAreaWindowToolStripMenuItem, "analysisAreaWindowToolStripMenuItem");
            this.analysisAreaWindowToolStripMenuItem.Click += new System.EventHandler(this.analysisAreaWindowToolStripMenuItem_Click);
            // 
            // viewReportManagerToolStripMenuItem
            // 
            this.viewReportManagerToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.chart;
            this.viewReportManagerToolStripMenuItem.Name = "viewReportManagerToolStripMenuItem";
            resources.ApplyResources(this.viewReportManagerToolStripMenuItem, "viewReportManagerToolStripMenuItem");
            this.viewReportManagerToolStripMenuItem.Click += new System.EventHandler(this.viewReportManagerToolStripMenuItem_Click);
            // 
            // _viewSimulationSettingsToolStripMenuItem
            // 
            this._viewSimulationSettingsToolStripMenuItem.Name = "_viewSimulationSettingsToolStripMenuItem";
            resources.ApplyResources(this._viewSimulationSettingsToolStripMenuItem, "_viewSimulationSettingsToolStripMenuItem");
            this._viewSimulationSettingsToolStripMenuItem.Click += new System.EventHandler(this._viewSimulationToolStripMenuItem_Click);
            // 
            // _viewSimulationResultsToolStripMenuItem
            // 
            this._viewSimulationResultsToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.List_Numbered;
            resources.ApplyResources(this._viewSimulationResultsToolStripMenuItem, "_viewSimulationResultsToolStripMenuItem");
            this._viewSimulationResultsToolStripMenuItem.Name = "_viewSimulationResultsToolStripMenuItem";
            this._viewSimulationResultsToolStripMenuItem.Click += new System.EventHandler(this._viewSimulationResultsToolStripMenuItem_Click);
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateToolStripMenuItem});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            resources.ApplyResources(this.actionToolStripMenuItem, "actionToolStripMenuItem");
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.Image = global::Teldevex.Heureka.ApplicationLayer.RegVis.Properties.Resources.FormRunHS;
            resources.ApplyResources(this.generateToolStripMenuItem, "generateToolStripMenuItem");
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.Click += new System.EventHandler(this.generateToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportHabitatDataToolStripMenuItem,
            this.importHabitatDataToolStripMenuItem,
            this.toolStripSeparator4,
            this.userDefinedDataToolStripMenuItem,
            this.toolStripSeparator5,
            this.startYearToolStripMenuItem,
            this.removeStartYearSimulationToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // exportHabitatDataToolStripMenuItem
            // 
            this.exportHabitatDataToolStripMenuItem.Name = "exportHabitatDataToolStripMenuItem";
            resources.ApplyResources(this.exportHabitatDataToolStripMenuItem, "exportHabitatDataToolStripMenuItem");
            this.exportHabitatDataToolStripMenuItem.Click += new System.EventHandler(this.exportHabitatDataToolStripMenuItem_Click);
            // 
            // importHabitatDataToolStripMenuItem
            // 
            this.importHabitatDataToolStripMenuItem.Name = "importHabitatDataToolStripMenuItem";
            resources.ApplyResources(this.importHabitatDataToolStripMenuItem, "importHabitatDataToolStripMenuItem");
            this.importHabitatDataToolStripMenuItem.Click += new System.EventHandler(this.importHabitatDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // userDefinedDataToolStripMenuItem
            // 
            this.userDefinedDataToolStripMenuItem.Name = "userDefinedDataToolStripMenuItem";
            resources.ApplyResources(this.userDefinedDataToolStripMenuItem, "userDefinedDataToolStripMenuItem");
            this.userDefinedDataToolStripMenuItem.Click += new System.EventHandler(this.userDefinedDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // startYearToolStripMenuItem
            // 
            this.startYearToolStripMenuItem.Name = "startYearToolStripMenuItem";
            resources.ApplyResources(this.startYearToolStripMenuItem, "startYearToolStripMenuItem");
            this.startYearToolStripMenuItem.Click += new System.EventHandler(this.startYearToolStripMenuItem_Click);
            // 
            // removeStartYearSimulationToolStripMenuItem
            // 
            this.removeStartYearSimulationToolStripMenuItem.Name = "removeStartYearSimulationToolStripMenuItem";
            resources.ApplyResources(this.removeStartYearSimulationToolStripMenuItem, "removeStartYearSimulationToolStripMenuItem");
            this.removeStartYearSimulationToolStripMenuItem.Click += new System.EventHandler(this.removeStartYearSimulationToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AllowPricelist = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.CustomToolStrip1 = this.toolStrip1;
            this.Name = "MainForm";
            this.SelectArea = true;
            this.TargetCanBeEmpty = true;
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton analysisAreaToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton generateToolStripButton;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem analysisAreaWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton _diagramColorsToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem exportHabitatDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem importHabitatDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initialStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewReportManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton viewResultsAndDiagramsToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem _viewSimulationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _viewSimulationResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem userDefinedDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem startYearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeStartYearSimulationToolStripMenuItem;
    }
}
