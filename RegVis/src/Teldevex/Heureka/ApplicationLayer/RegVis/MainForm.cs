/*
 * The main window of the regional simulation application, built on ExtendedMainForm. The
 * constructor lays out the designer controls and declares which target tables a project must have.
 * The overridden setup hooks register tables, create the shared initial-state manager and area
 * tree, and attach visibility rules to menu and tool strip items based on project state. Each view
 * action builds an open-page command around a delegate that constructs the page's control, and
 * changeProject runs a fixed series of these commands whenever a project is loaded. Simulation
 * commands receive updateStatus as a callback.
 */
using System;
using Teldevex.Heureka.ApplicationLayer.Common;
using Teldevex.Heureka.DomainLayer.ResultHandling;
using Teldevex.Heureka.DomainLayer.ProjectHandling;
using System.Windows.Forms;
using Teldevex.Heureka.BaseLayer.CommandHandling;
using Teldevex.Heureka.DomainLayer.ReportHandling.UI;
using Teldevex.Heureka.DomainLayer.ResultHandling.UI;
using Crownwood.DotNetMagic.Docking;
using Teldevex.Heureka.ApplicationLayer.RegVis.Properties;
using Teldevex.Heureka.DomainLayer.ProductionModel;
using Teldevex.Heureka.BaseLayer.UICommands;
using Teldevex.Heureka.DomainLayer.GIS.UI;
using Teldevex.Heureka.BaseLayer.Services;
using Teldevex.Heureka.BaseLayer.HeurekaForms;
using Teldevex.Heureka.DomainLayer.ProjectHandling.UI;
using Teldevex.Heureka.DomainLayer.RegionalFramework;
using Teldevex.Heureka.DomainLayer.Forest.SpeciesClass;
using Teldevex.Heureka.DomainLayer.HabitatModel.UI;
using Teldevex.Heureka.DomainLayer.CommonForestModels;
using Teldevex.Heureka.DomainLayer.UserDefined.UI;

namespace Teldevex.Heureka.ApplicationLayer.RegVis {
    public partial class MainForm : ExtendedMainForm {

        /// <summary>
        /// Created once in initializeCustomApplication and handed to every
        /// InitialStateContainerControl that viewInitialStateCommand builds, so those pages share
        /// one manager.
        /// </summary>
        private InitialStateManager _initialStateManager;

        /// <summary>
        /// A single area tree, created in createCustomControls. The docked content,
        /// viewAreaControlCommand and refreshAreaControl all use this same instance, so it must
        /// exist before any of them runs.
        /// </summary>
        private ProjectAreaControl _projectAreaControl;


        public MainForm() {
            InitializeComponent();
            // Set after InitializeComponent from SimulationManager's table list; the base form
            // uses it to judge whether a project's target is valid.
            RequiredTargetTables = SimulationManager.RequiredTables;
        }

        
        protected override void initializeCustomApplication() {
            ControlTableManager.AddControlTable(typeof(ProductionModelControlTable));

            // The result tables are added only when the result service is loaded. Otherwise this
            // step is skipped without error.
            if (ServiceManager.Instance.IsServiceLoaded<IResultService>()) {
                IResultService resultService = Service<IResultService>.Get();
                resultService.AddRequiredResultsTables(SimulationManager.RequiredResultTables());
            }

            // Stays null until this hook runs. viewInitialStateCommand reads it.
            this._initialStateManager = new InitialStateManager();

            // refreshAreaControl expects the event's sender to be a nullable Guid.
            RefreshProjectArea += new EventHandler(refreshAreaControl);

            //Tool strip items that should only be visible when there is a project
            ProjectStatusHandler.AddToolStripItemsToEvaluate(ProjectStatusHandler.ProjectNotNull, 
                _viewSimulationSettingsToolStripMenuItem, 
                _viewSimulationResultsToolStripMenuItem,
                _diagramColorsToolStripButton,
                viewReportManagerToolStripMenuItem,
                viewResultsAndDiagramsToolStripButton,
                userDefinedDataToolStripMenuItem, 
                startYearToolStripMenuItem, 
                removeStartYearSimulationToolStripMenuItem);

            //Tool strip items that should only be visible when the project has target and areas
            ProjectStatusHandler.AddToolStripItemsToEvaluate(ProjectStatusHandler.ProjectHasTargetAndAreas,
                generateToolStripButton,
                generateToolStripMenuItem);

            //Tool strip items that should only visible/enabled when there is a project with resultconfiguration
            ProjectStatusHandler.AddToolStripItemsToEvaluate(
                project => {
                    // The rule is false when the project has no result configuration, or when that
                    // configuration has no simulation manager. Map, export and import are offered
                    // only when a simulation manager exists.
                    SimulationManager simulationManager = null;
                    ResultConfiguration resultConfiguration = ResultConfiguration.GetResultConfiguration((Project)project);
                    if (resultConfiguration != null)
                        simulationManager = resultConfiguration.SimulationManager;
                    return simulationManager != null;
                }, 
                mapPageToolStripMenuItem, 
                exportHabitatDataToolStripMenuItem,
                importHabitatDataToolStripMenuItem);
        }

        protected override void changeProject() {
            base.changeProject();
            if (Project != null) {
                // The finally block shows the docking window again even if one of the open
                // commands throws, so the window is never left hidden.
                try {                    
                    //Don't show the docking window
                    TabbedGroups.Hide();

                    // open specific tab page
                    ExecuteCommand(viewSimulationSettingsCommand());
                    // Settings is opened first, and the selection of index 0 below relies on that.
                    // Reordering these calls changes which tab ends up selected.
                    ExecuteCommand(viewSimulationResultsCommand());
                    ExecuteCommand(viewMapResultsCommand());
                    ExecuteCommand(viewTablesAndDiagramsCommand());
                    ExecuteCommand(viewAreaControlCommand());
                    // show the page with index 0 (Simulation Settings)
                    TabbedGroups.ActiveLeaf.TabPages[0].Selected = true;
                }
                finally {
                    //show the dockingwindow when setting up is done
                    TabbedGroups.Show();
                }
            }
        }


        protected override void createCustomControls() {
            this._projectAreaControl = new ProjectAreaControl();
            // The area tree allows several areas to be selected at once, and tree nodes can be
            // selected.
            this._projectAreaControl.SelectionType = ProjectAreaControl.SelectionTypes.multipleEntity;
            this._projectAreaControl.NodesSelectable = true;
        }

        protected override void addCustomContent(WindowContent wcBottom) {
            // Wraps the shared area tree as docked content titled with the analysis-area page
            // name. It docks on the right at a width of 300.
            Content projectAreaContent = DockingHelper.GetContent(Resources.AnalysisAreaPageName, this._projectAreaControl, DockingManager);
            WindowContent areaWindow = DockingManager.AddContentWithState(projectAreaContent, State.DockRight);
            areaWindow.Width = 300;
        }

        private void analysisAreaWindowToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(viewAreaControlCommand());
        }

        private void exportHabitatDataToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(new ExportHabitatDataCommand(ResultType.Standwise));
        }

        private void importHabitatDataToolStripMenuItem_Click(object sender, EventArgs e) {
            // The cast assumes the project holds a ResultConfiguration. The menu item is shown
            // only when the rule in initializeCustomApplication found one with a simulation
            // manager.
            ResultConfiguration resultConfiguration = (ResultConfiguration)Project.GetItem(typeof(ResultConfiguration));
            ExecuteCommand(new ImportHabitatDataCommand(ResultType.Standwise, resultConfiguration.SimulationManager));
        }

        /// <summary>
        /// Failures while opening the map page are shown in an ErrorDialog instead of propagating.
        /// The other handlers here do not catch errors.
        /// </summary>
        private void mapPageToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                ExecuteCommand(viewMapResultsCommand());
            }
            catch (Exception ex) {
                ErrorDialog error = new ErrorDialog(ex);
                error.ShowDialog();
            }
        }

        /// <summary>
        /// The tool strip button and the Generate menu item run the same simulation command, both
        /// reporting through updateStatus.
        /// </summary>
        private void generateToolStripButton_Click(object sender, EventArgs e) {
            ExecuteCommand(new RegionalSimulationCommand(updateStatus));
        }

        private void generateToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(new RegionalSimulationCommand(updateStatus));
        }

        private void startYearToolStripMenuItem_Click(object sender, EventArgs e) {
            // Like the simulation command, the start-year commands get updateStatus so they can
            // report their status.
            ExecuteCommand(new Teldevex.Heureka.DomainLayer.RegionalFramework.UI.GrowToStartYearCommand(updateStatus));
        }

        private void removeStartYearSimulationToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(new Teldevex.Heureka.DomainLayer.RegionalFramework.StartYearManagement.UI.RemoveStartYearSimulationCommand(updateStatus));
        }
        
        protected override void contentsToolStripMenuItem_Click(object sender, EventArgs e) {
            HeurekaHelp.ShowHelp(this, Resources.HelpFileContents);
        }

        private void _diagramColorsToolStripButton_Click(object sender, EventArgs e) {
            ExecuteCommand(new OpenSpeciesClassEditorCommand((Project)Project));
        }

        private void initialStateToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(viewInitialStateCommand());
        }

        private void viewReportManagerToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(viewTablesAndDiagramsCommand());
        }

        private void _viewSimulationToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(viewSimulationSettingsCommand());
        }

        private void _viewSimulationResultsToolStripMenuItem_Click(object sender, EventArgs e) {
            ExecuteCommand(viewSimulationResultsCommand());
        }

        private void refreshAreaControl(object sender, EventArgs e) {
            // The sender carries the id of the node to refresh, or null. It is passed straight to
            // RefreshNodes.
            Guid? refreshingGuid = (Guid?)sender;
            this._projectAreaControl.RefreshNodes(refreshingGuid);
        }
       
        private ICommand viewMapResultsCommand() {
            GetControl getResultControl = delegate() {
                // The map is fixed to stand-wise results, and the user cannot switch the
                // simulation type.
                MapControlBase mapResultsControl = new MapControlSingle(ResultType.Standwise);
                mapResultsControl.SimulationTypeIsSelectable = false;
                return mapResultsControl;
            };

            return new OpenTabPageCommand(TabbedGroups, Resources.MapResultPageName, getResultControl);
        }

        private ICommand viewInitialStateCommand() {
            GetControl getControl = delegate() {
                return new InitialStateContainerControl(this._initialStateManager);
            };
            return new OpenTabPageCommand(TabbedGroups, Resources.InitialStatePageName, getControl, false, true);
        }

        private ICommand viewTablesAndDiagramsCommand() {
            GetControl getControlDelegate = delegate() {
                // The report page shows results, hides the simulation-type selector and leaves out
                // optimization.
                ReportContainerControl container = new ReportContainerControl(true);
                container.ShowSimulationTypeControl = false;
                container.ShowResults = true;
                container.IncludeOptimization = false;
                return container;
            };
            return new OpenTabPageCommand(TabbedGroups, Resources.TablesAndDiagramsPageName, getControlDelegate);
        }

        private ICommand viewSimulationSettingsCommand() {
            // The settings control gets the status callback and the form's progress bar so it can
            // report on long-running work.
            return new OpenTabPageCommand(TabbedGroups, Resources.SimulationSettingsPageName, () => new SettingsContainerControl(this.updateStatus, ProgressBar), false, true);
        }

        private ICommand viewSimulationResultsCommand() {
            GetControl getControlDelegate = delegate() {
                // The results page shows the result list's toolbar, hides its simulation-type
                // selector and adds a tab listing all treatment units.
                ResultsContainerControl resultsContainer = new ResultsContainerControl();
                resultsContainer.ResultListControl.ShowToolbar = true;
                resultsContainer.ResultListControl.ShowSimulationTypeControl = false;
                resultsContainer.ShowAllTreatmentUnitsTab = true;
                return resultsContainer;
            };
            return new OpenTabPageCommand(TabbedGroups, Resources.SimulationResultPageName, getControlDelegate, false, true);
        }

        private ICommand viewAreaControlCommand() {
            // The delegate returns the existing area tree instead of a new one, so reopening the
            // pane keeps its nodes and selection.
            return new OpenContentPageCommand(DockingManager, Resources.AnalysisAreaPageName, State.DockRight, () => this._projectAreaControl);
        }

        private void userDefinedDataToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // The wait cursor stays up while the dialog is created and shown. The finally
                // block restores the default cursor even if the dialog throws.
                Cursor = Cursors.WaitCursor;
                using (UserResultDialog userDefDialog = new UserResultDialog()) {
                    userDefDialog.ShowDialog();
                }
            }
            finally {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
