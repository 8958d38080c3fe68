namespace Hfa
{
    public partial class MainForm
    {
        /// <summary>
        /// Clean up any resources being used, the timers among them.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            ChartFX.WinForms.Adornments.GradientBackground gradientBackground1 = new ChartFX.WinForms.Adornments.GradientBackground();
            ChartFX.WinForms.SeriesAttributes seriesAttributes1 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes2 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.Adornments.GradientBackground gradientBackground2 = new ChartFX.WinForms.Adornments.GradientBackground();
            ChartFX.WinForms.SeriesAttributes seriesAttributes3 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes4 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes5 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes6 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes7 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes8 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.Adornments.GradientBackground gradientBackground3 = new ChartFX.WinForms.Adornments.GradientBackground();
            ChartFX.WinForms.SeriesAttributes seriesAttributes9 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes10 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes11 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes12 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes13 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes14 = new ChartFX.WinForms.SeriesAttributes();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.FlkVoltCurrChart = new ChartFX.WinForms.Chart();
            this.FlkViCharts = new ChartFX.WinForms.Chart();
            this.ViChart = new ChartFX.WinForms.Chart();
            this.btnStartProgram = new System.Windows.Forms.Button();
            this.btnStopProgram = new System.Windows.Forms.Button();
            this.tmrAInScan = new System.Windows.Forms.Timer(this.components);
            this.timerPlot = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelProgram = new System.Windows.Forms.TableLayoutPanel();
            this.TabProgram = new System.Windows.Forms.TabControl();
            this.TabSystemSetup = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSS = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxIntfConn = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelInfConn = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnPowerSource4 = new System.Windows.Forms.RadioButton();
            this.rBtnPowerSource0 = new System.Windows.Forms.RadioButton();
            this.rBtnPowerSource2 = new System.Windows.Forms.RadioButton();
            this.rBtnPowerSource1 = new System.Windows.Forms.RadioButton();
            this.rBtnPowerSource3 = new System.Windows.Forms.RadioButton();
            this.statusStripInf = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusInf = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelConn = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxPsOnOff = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPsOnOff = new System.Windows.Forms.TableLayoutPanel();
            this.btnConfigurePs = new System.Windows.Forms.Button();
            this.btnPwrSrcOn = new System.Windows.Forms.Button();
            this.btnPwrSrcOff = new System.Windows.Forms.Button();
            this.txtSrcVolt = new System.Windows.Forms.TextBox();
            this.txtSrcFreq = new System.Windows.Forms.TextBox();
            this.lblSrcVolt = new System.Windows.Forms.Label();
            this.lblSrcFreq = new System.Windows.Forms.Label();
            this.groupBoxSystemConfig = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSystConfig = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxImpSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFlkImp = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxImpRegion = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFlkImpRegion = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnFlkImpRegion0 = new System.Windows.Forms.RadioButton();
            this.rBtnFlkImpRegion1 = new System.Windows.Forms.RadioButton();
            this.rBtnFlkImpRegion2 = new System.Windows.Forms.RadioButton();
            this.lblImpThreePhase = new System.Windows.Forms.Label();
            this.groupBoxImpSelections = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelImpSelect = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnProgImp = new System.Windows.Forms.RadioButton();
            this.rBtnRefImp = new System.Windows.Forms.RadioButton();
            this.rBtnVirtualImp = new System.Windows.Forms.RadioButton();
            this.lblImpSinglePhase = new System.Windows.Forms.Label();
            this.txtSinglePhsL = new System.Windows.Forms.TextBox();
            this.txtThreePhsL = new System.Windows.Forms.TextBox();
            this.lblImpL = new System.Windows.Forms.Label();
            this.txtThreePhsR = new System.Windows.Forms.TextBox();
            this.txtSinglePhsR = new System.Windows.Forms.TextBox();
            this.lblImpR = new System.Windows.Forms.Label();
            this.groupBoxHarmSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelHarmLimitEval = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxInterHarms = new System.Windows.Forms.CheckBox();
            this.lblInterHarms = new System.Windows.Forms.Label();
            this.groupBoxSaveFileFormat = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSaveFileFormat = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnRawFile = new System.Windows.Forms.RadioButton();
            this.rbtnZippedFile = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelSystemInfo = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxSampClock = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSamplClk = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnSclockInt = new System.Windows.Forms.RadioButton();
            this.rbtnSclockExt = new System.Windows.Forms.RadioButton();
            this.groupBoxSystemInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSystInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblDateTimeNow = new System.Windows.Forms.Label();
            this.lblAdSn = new System.Windows.Forms.Label();
            this.lblAdCalDate = new System.Windows.Forms.Label();
            this.lblBoardSn = new System.Windows.Forms.Label();
            this.lblPacConfig = new System.Windows.Forms.Label();
            this.lblDioStatus = new System.Windows.Forms.Label();
            this.groupBoxPhsSelection = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPhsSelect = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnSinglePhase = new System.Windows.Forms.RadioButton();
            this.rBtnThreePhase = new System.Windows.Forms.RadioButton();
            this.groupBoxPhaseConfig = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelWyeDelta = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnWye = new System.Windows.Forms.RadioButton();
            this.rbtnDelta = new System.Windows.Forms.RadioButton();
            this.TabTestCon = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelTC = new System.Windows.Forms.TableLayoutPanel();
            this.lblTestOperator = new System.Windows.Forms.Label();
            this.lblTestCondition = new System.Windows.Forms.Label();
            this.lblEquipment = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblTestVolt = new System.Windows.Forms.Label();
            this.lblTestFreq = new System.Windows.Forms.Label();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.grpBoxHarmIec = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelHarmIec = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnClassC = new System.Windows.Forms.RadioButton();
            this.rbtnClassB = new System.Windows.Forms.RadioButton();
            this.rbtnClassA = new System.Windows.Forms.RadioButton();
            this.rbtnClassD = new System.Windows.Forms.RadioButton();
            this.groupBoxIecClassC = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelIecClassC = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnSubClassCRated = new System.Windows.Forms.RadioButton();
            this.rbtnSubClassCMeasured = new System.Windows.Forms.RadioButton();
            this.txtRatedIfund = new System.Windows.Forms.TextBox();
            this.txtRatedPf = new System.Windows.Forms.TextBox();
            this.txtDimmerCurr = new System.Windows.Forms.TextBox();
            this.rbtnSubClassCDimmer = new System.Windows.Forms.RadioButton();
            this.lblRatedIfundUnit = new System.Windows.Forms.Label();
            this.lblDimmerUnit = new System.Windows.Forms.Label();
            this.rbtnSubClassCLess25W = new System.Windows.Forms.RadioButton();
            this.groupBoxIecClassD = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelIecClassD = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnSubClassDRated = new System.Windows.Forms.RadioButton();
            this.rbtnSubClassDMeasured = new System.Windows.Forms.RadioButton();
            this.txtRatedVSD = new System.Windows.Forms.TextBox();
            this.lblVsdUnit = new System.Windows.Forms.Label();
            this.rbtnSubClassDVSD = new System.Windows.Forms.RadioButton();
            this.txtRatedPower = new System.Windows.Forms.TextBox();
            this.lblRatedPowerUnit = new System.Windows.Forms.Label();
            this.grpBoxTestSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelTestSettings = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnHarmIec = new System.Windows.Forms.RadioButton();
            this.rbtnHarmJis = new System.Windows.Forms.RadioButton();
            this.rbtnFlickIec = new System.Windows.Forms.RadioButton();
            this.ckbJisImp = new System.Windows.Forms.CheckBox();
            this.grpBoxHarmJis = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelHarmJis = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnClassATable1A = new System.Windows.Forms.RadioButton();
            this.rBtnClassATable1 = new System.Windows.Forms.RadioButton();
            this.rBtnClassBJis = new System.Windows.Forms.RadioButton();
            this.rBtnClassCJis = new System.Windows.Forms.RadioButton();
            this.rBtnClassDJis = new System.Windows.Forms.RadioButton();
            this.groupBoxJisClassC = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelJisClassC = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnSubClassCJisLess35W = new System.Windows.Forms.RadioButton();
            this.rBtnSubClassCJisMeasured = new System.Windows.Forms.RadioButton();
            this.rBtnSubClassCJisRated = new System.Windows.Forms.RadioButton();
            this.txtJisRatedIfund = new System.Windows.Forms.TextBox();
            this.lblJisRatedIfundUnit = new System.Windows.Forms.Label();
            this.txtJisRatedPf = new System.Windows.Forms.TextBox();
            this.rBtnSubClassCJisDimmer = new System.Windows.Forms.RadioButton();
            this.txtJisDimmerCurr = new System.Windows.Forms.TextBox();
            this.lblJisDimmerUnit = new System.Windows.Forms.Label();
            this.groupBoxJisClassD = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelJisClassD = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnSubClassDJisMeasured = new System.Windows.Forms.RadioButton();
            this.txtJisRatedPower = new System.Windows.Forms.TextBox();
            this.lblJisRatedPowerUnit = new System.Windows.Forms.Label();
            this.rBtnSubClassDJisRated = new System.Windows.Forms.RadioButton();
            this.grpBoxFlickIec = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFlickIec = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnFlkAllParams = new System.Windows.Forms.RadioButton();
            this.rBtnFlkPstDcDmaxTmax = new System.Windows.Forms.RadioButton();
            this.rBtnFlkDcDmax = new System.Windows.Forms.RadioButton();
            this.rBtnFlkInrush = new System.Windows.Forms.RadioButton();
            this.grpBoxDmaxLimits = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFlickDmax = new System.Windows.Forms.TableLayoutPanel();
            this.rBtnFlkDmax6pct = new System.Windows.Forms.RadioButton();
            this.rBtnFlkDmax4pct = new System.Windows.Forms.RadioButton();
            this.rBtnFlkDmax7pct = new System.Windows.Forms.RadioButton();
            this.rBtnFlk24Dmax = new System.Windows.Forms.RadioButton();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.txtEquipment = new System.Windows.Forms.TextBox();
            this.txtHumidity = new System.Windows.Forms.TextBox();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.txtTestTime = new System.Windows.Forms.TextBox();
            this.txtTestFreq = new System.Windows.Forms.TextBox();
            this.txtTestVolt = new System.Windows.Forms.TextBox();
            this.txtTcComments = new System.Windows.Forms.TextBox();
            this.lblTcComments = new System.Windows.Forms.Label();
            this.txtTestOperator = new System.Windows.Forms.TextBox();
            this.txtTcOptFileName = new System.Windows.Forms.TextBox();
            this.lblTcOptionalFileName = new System.Windows.Forms.Label();
            this.TabHarmonic = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelHarm = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewHarm = new System.Windows.Forms.DataGridView();
            this.HarmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HarmAve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HarmLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PctOfLimits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultsAve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultsMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HarmWinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HarmMaxLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PctOfMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelMeas = new System.Windows.Forms.TableLayoutPanel();
            this.lblMeasVoltRms = new System.Windows.Forms.Label();
            this.txtMeasVoltRms = new System.Windows.Forms.TextBox();
            this.lblMeasCurrRms = new System.Windows.Forms.Label();
            this.txtMeasCurrRms = new System.Windows.Forms.TextBox();
            this.groupBoxHarmTestNumber = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelTn = new System.Windows.Forms.TableLayoutPanel();
            this.lblHarmTestNumber = new System.Windows.Forms.Label();
            this.lblHTestNumber = new System.Windows.Forms.Label();
            this.txtMeasCurrFund = new System.Windows.Forms.TextBox();
            this.txtMeasCurrPeak = new System.Windows.Forms.TextBox();
            this.txtMeasPowerVA = new System.Windows.Forms.TextBox();
            this.txtMeasPowerW = new System.Windows.Forms.TextBox();
            this.txtMeasPowerFactor = new System.Windows.Forms.TextBox();
            this.lblMeasCurrFund = new System.Windows.Forms.Label();
            this.lblMeasCurrPeak = new System.Windows.Forms.Label();
            this.lblMeasPowerVA = new System.Windows.Forms.Label();
            this.lblMeasPowerW = new System.Windows.Forms.Label();
            this.lblMeasPowerFactor = new System.Windows.Forms.Label();
            this.tableLayoutPanelMisc = new System.Windows.Forms.TableLayoutPanel();
            this.txtMeasPohc = new System.Windows.Forms.TextBox();
            this.lblMeasPohc = new System.Windows.Forms.Label();
            this.lblMeasIthc = new System.Windows.Forms.Label();
            this.lblMeasVthd = new System.Windows.Forms.Label();
            this.txtMeasVthd = new System.Windows.Forms.TextBox();
            this.lblMeasIthd = new System.Windows.Forms.Label();
            this.txtMeasIthd = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelHarmLogo = new System.Windows.Forms.TableLayoutPanel();
            this.txtMeasIthc = new System.Windows.Forms.TextBox();
            this.lblH5Phase = new System.Windows.Forms.Label();
            this.txtH5Phase = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelHarmChart = new System.Windows.Forms.TableLayoutPanel();
            this.TabCurrVoltChart = new System.Windows.Forms.TabControl();
            this.TabChartCurr = new System.Windows.Forms.TabPage();
            this.HarmCurrChart = new ChartFX.WinForms.Chart();
            this.TabChartVolt = new System.Windows.Forms.TabPage();
            this.HarmVoltChart = new ChartFX.WinForms.Chart();
            this.tableLayoutPanelHarmPhase = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxHarmPhase = new System.Windows.Forms.ComboBox();
            this.lblHarmPhase = new System.Windows.Forms.Label();
            this.lblHarmSimulationMode = new System.Windows.Forms.Label();
            this.TabFlicker = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelFlicker = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewFlicker = new System.Windows.Forms.DataGridView();
            this.FlkHarmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FlkPctOfVfund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelFlkMeas1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtFlkMeasTmPst = new System.Windows.Forms.TextBox();
            this.lblFlkMeasPstNum = new System.Windows.Forms.Label();
            this.txtFlkMeasInstPst = new System.Windows.Forms.TextBox();
            this.lblFlkMeasInstPst = new System.Windows.Forms.Label();
            this.txtFlkMeasDmax = new System.Windows.Forms.TextBox();
            this.lblFlkMeasDmax = new System.Windows.Forms.Label();
            this.txtFlkMeasDc = new System.Windows.Forms.TextBox();
            this.lblFlkMeasDc = new System.Windows.Forms.Label();
            this.txtFlkMeasHiDmax = new System.Windows.Forms.TextBox();
            this.lblFlkMeasHiDmax = new System.Windows.Forms.Label();
            this.txtFlkMeasHiDc = new System.Windows.Forms.TextBox();
            this.lblFlkMeasHiDc = new System.Windows.Forms.Label();
            this.lblFlkMeasTmaxs = new System.Windows.Forms.Label();
            this.txtFlkMeasTmaxs = new System.Windows.Forms.TextBox();
            this.lblFlkMeasPlt = new System.Windows.Forms.Label();
            this.txtFlkMeasPlt = new System.Windows.Forms.TextBox();
            this.lblFlkTestResult = new System.Windows.Forms.Label();
            this.txtFlkTestResult = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelFlkMeas2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFlkMeasInRushPeak = new System.Windows.Forms.Label();
            this.txtFlkMeasInRushPeak = new System.Windows.Forms.TextBox();
            this.txtFlkMeasVoltRms = new System.Windows.Forms.TextBox();
            this.txtFlkMeasCurrRms = new System.Windows.Forms.TextBox();
            this.lblFlkMeasVoltRms = new System.Windows.Forms.Label();
            this.lblFlkMeasCurrRms = new System.Windows.Forms.Label();
            this.groupBoxFlkTestNumber = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFlkTestNumber = new System.Windows.Forms.TableLayoutPanel();
            this.lblFTestNumber = new System.Windows.Forms.Label();
            this.lblFlkTestNumber = new System.Windows.Forms.Label();
            this.lblFlkSimulationMode = new System.Windows.Forms.Label();
            this.tableLayoutPanelFlkLogo = new System.Windows.Forms.TableLayoutPanel();
            this.lblFlkMeasVthd = new System.Windows.Forms.Label();
            this.txtFlkMeasVthd = new System.Windows.Forms.TextBox();
            this.txtFlkMeasPowerW = new System.Windows.Forms.TextBox();
            this.lblFlkMeasPowerW = new System.Windows.Forms.Label();
            this.lblFlkMeasCurrPeak = new System.Windows.Forms.Label();
            this.txtFlkMeasCurrPeak = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelFlkCharts = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelFlkPhase = new System.Windows.Forms.TableLayoutPanel();
            this.lblFlkPhase = new System.Windows.Forms.Label();
            this.comboBoxFlkPhase = new System.Windows.Forms.ComboBox();
            this.lblHcRmsValue = new System.Windows.Forms.Label();
            this.lblSteadyStateVoltage = new System.Windows.Forms.Label();
            this.txtSteadyStateVoltage = new System.Windows.Forms.TextBox();
            this.tabControlFlk3CycPstPlt = new System.Windows.Forms.TabControl();
            this.tabPage3Cycles = new System.Windows.Forms.TabPage();
            this.tabPagePstPlt = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelPstPltChart = new System.Windows.Forms.TableLayoutPanel();
            this.FlkPltCharts = new ChartFX.WinForms.Chart();
            this.FlkPstCharts = new ChartFX.WinForms.Chart();
            this.TabReport = new System.Windows.Forms.TabPage();
            this.tableLayoutPanellTestReport = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxTestReport = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.statusStripHF = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelHF = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTestClass = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTesting = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStrip();
            this.toolStripProgressBarTest = new System.Windows.Forms.ToolStripProgressBar();
            this.tableLayoutPanelDetailWindow = new System.Windows.Forms.TableLayoutPanel();
            this.btnBackWardByOne = new System.Windows.Forms.Button();
            this.btnBackWardByTen = new System.Windows.Forms.Button();
            this.btnForWardByTen = new System.Windows.Forms.Button();
            this.btnForWardByOne = new System.Windows.Forms.Button();
            this.menuStripHfa = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replayTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iEC6100032Ed50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iEC6100032Ed32ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iEC6100033Ed31ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iEC6100033Ed12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soundWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultSoundWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseSoundWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.failWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testProgressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inWindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inTimeDomainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteInterfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrAudio = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tmrBlinkSetup = new System.Windows.Forms.Timer(this.components);
            this.tmrZipFile = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FlkVoltCurrChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlkViCharts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViChart)).BeginInit();
            this.tableLayoutPanelProgram.SuspendLayout();
            this.TabProgram.SuspendLayout();
            this.TabSystemSetup.SuspendLayout();
            this.tableLayoutPanelSS.SuspendLayout();
            this.groupBoxIntfConn.SuspendLayout();
            this.tableLayoutPanelInfConn.SuspendLayout();
            this.statusStripInf.SuspendLayout();
            this.groupBoxPsOnOff.SuspendLayout();
            this.tableLayoutPanelPsOnOff.SuspendLayout();
            this.groupBoxSystemConfig.SuspendLayout();
            this.tableLayoutPanelSystConfig.SuspendLayout();
            this.groupBoxImpSettings.SuspendLayout();
            this.tableLayoutPanelFlkImp.SuspendLayout();
            this.groupBoxImpRegion.SuspendLayout();
            this.tableLayoutPanelFlkImpRegion.SuspendLayout();
            this.groupBoxImpSelections.SuspendLayout();
            this.tableLayoutPanelImpSelect.SuspendLayout();
            this.groupBoxHarmSettings.SuspendLayout();
            this.tableLayoutPanelHarmLimitEval.SuspendLayout();
            this.groupBoxSaveFileFormat.SuspendLayout();
            this.tableLayoutPanelSaveFileFormat.SuspendLayout();
            this.tableLayoutPanelSystemInfo.SuspendLayout();
            this.groupBoxSampClock.SuspendLayout();
            this.tableLayoutPanelSamplClk.SuspendLayout();
            this.groupBoxSystemInfo.SuspendLayout();
            this.tableLayoutPanelSystInfo.SuspendLayout();
            this.groupBoxPhsSelection.SuspendLayout();
            this.tableLayoutPanelPhsSelect.SuspendLayout();
            this.groupBoxPhaseConfig.SuspendLayout();
            this.tableLayoutPanelWyeDelta.SuspendLayout();
            this.TabTestCon.SuspendLayout();
            this.tableLayoutPanelTC.SuspendLayout();
            this.grpBoxHarmIec.SuspendLayout();
            this.tableLayoutPanelHarmIec.SuspendLayout();
            this.groupBoxIecClassC.SuspendLayout();
            this.tableLayoutPanelIecClassC.SuspendLayout();
            this.groupBoxIecClassD.SuspendLayout();
            this.tableLayoutPanelIecClassD.SuspendLayout();
            this.grpBoxTestSettings.SuspendLayout();
            this.tableLayoutPanelTestSettings.SuspendLayout();
            this.grpBoxHarmJis.SuspendLayout();
            this.tableLayoutPanelHarmJis.SuspendLayout();
            this.groupBoxJisClassC.SuspendLayout();
            this.tableLayoutPanelJisClassC.SuspendLayout();
            this.groupBoxJisClassD.SuspendLayout();
            this.tableLayoutPanelJisClassD.SuspendLayout();
            this.grpBoxFlickIec.SuspendLayout();
            this.tableLayoutPanelFlickIec.SuspendLayout();
            this.grpBoxDmaxLimits.SuspendLayout();
            this.tableLayoutPanelFlickDmax.SuspendLayout();
            this.TabHarmonic.SuspendLayout();
            this.tableLayoutPanelHarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHarm)).BeginInit();
            this.tableLayoutPanelMeas.SuspendLayout();
            this.groupBoxHarmTestNumber.SuspendLayout();
            this.tableLayoutPanelTn.SuspendLayout();
            this.tableLayoutPanelMisc.SuspendLayout();
            this.tableLayoutPanelHarmChart.SuspendLayout();
            this.TabCurrVoltChart.SuspendLayout();
            this.TabChartCurr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarmCurrChart)).BeginInit();
            this.TabChartVolt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarmVoltChart)).BeginInit();
            this.tableLayoutPanelHarmPhase.SuspendLayout();
            this.TabFlicker.SuspendLayout();
            this.tableLayoutPanelFlicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFlicker)).BeginInit();
            this.tableLayoutPanelFlkMeas1.SuspendLayout();
            this.tableLayoutPanelFlkMeas2.SuspendLayout();
            this.groupBoxFlkTestNumber.SuspendLayout();
            this.tableLayoutPanelFlkTestNumber.SuspendLayout();
            this.tableLayoutPanelFlkCharts.SuspendLayout();
            this.tableLayoutPanelFlkPhase.SuspendLayout();
            this.tabControlFlk3CycPstPlt.SuspendLayout();
            this.tabPage3Cycles.SuspendLayout();
            this.tabPagePstPlt.SuspendLayout();
            this.tableLayoutPanelPstPltChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlkPltCharts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlkPstCharts)).BeginInit();
            this.TabReport.SuspendLayout();
            this.tableLayoutPanellTestReport.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            this.statusStripHF.SuspendLayout();
            this.toolStripProgressBar.SuspendLayout();
            this.tableLayoutPanelDetailWindow.SuspendLayout();
            this.menuStripHfa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            //
            // FlkVoltCurrChart
            //
            this.FlkVoltCurrChart.AllowDrop = true;
            this.FlkVoltCurrChart.AllSeries.MarkerTemplate = null;
            this.FlkVoltCurrChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FlkVoltCurrChart.BackColor = System.Drawing.Color.Black;
            gradientBackground1.ColorTo = System.Drawing.Color.Black;
            this.FlkVoltCurrChart.Background = gradientBackground1;
            this.tableLayoutPanelFlkCharts.SetColumnSpan(this.FlkVoltCurrChart, 3);
            this.FlkVoltCurrChart.Location = new System.Drawing.Point(3, 63);
            this.FlkVoltCurrChart.Name = "FlkVoltCurrChart";
            this.FlkVoltCurrChart.RandomData.Series = 2;
            seriesAttributes1.Color = System.Drawing.Color.DeepSkyBlue;
            seriesAttributes1.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes1.MarkerTemplate = null;
            seriesAttributes2.AxisY = this.FlkVoltCurrChart.AxisY2;
            seriesAttributes2.Color = System.Drawing.Color.Yellow;
            seriesAttributes2.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes2.MarkerTemplate = null;
            this.FlkVoltCurrChart.Series.Add(seriesAttributes1);
            this.FlkVoltCurrChart.Series.Add(seriesAttributes2);
            this.FlkVoltCurrChart.Size = new System.Drawing.Size(363, 206);
            this.FlkVoltCurrChart.TabIndex = 0;
            this.FlkVoltCurrChart.ToolBar.Visible = true;
            //
            // FlkViCharts
            //
            this.FlkViCharts.AllowDrop = true;
            this.FlkViCharts.AllSeries.MarkerTemplate = null;
            this.FlkViCharts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FlkViCharts.BackColor = System.Drawing.Color.Black;
            gradientBackground2.ColorTo = System.Drawing.Color.Black;
            this.FlkViCharts.Background = gradientBackground2;
            this.FlkViCharts.Location = new System.Drawing.Point(-1, 1);
            this.FlkViCharts.Name = "FlkViCharts";
            this.FlkViCharts.RandomData.Series = 6;
            seriesAttributes3.Color = System.Drawing.Color.DeepSkyBlue;
            seriesAttributes3.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes3.MarkerTemplate = null;
            seriesAttributes4.AxisY = this.FlkViCharts.AxisY2;
            seriesAttributes4.Color = System.Drawing.Color.Yellow;
            seriesAttributes4.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes4.MarkerTemplate = null;
            seriesAttributes5.Color = System.Drawing.Color.Chartreuse;
            seriesAttributes5.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes5.MarkerTemplate = null;
            seriesAttributes6.Color = System.Drawing.Color.Magenta;
            seriesAttributes6.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes6.MarkerTemplate = null;
            seriesAttributes7.Color = System.Drawing.Color.Red;
            seriesAttributes7.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes7.MarkerTemplate = null;
            seriesAttributes8.Color = System.Drawing.Color.Cyan;
            seriesAttributes8.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes8.MarkerTemplate = null;
            this.FlkViCharts.Series.Add(seriesAttributes3);
            this.FlkViCharts.Series.Add(seriesAttributes4);
            this.FlkViCharts.Series.Add(seriesAttributes5);
            this.FlkViCharts.Series.Add(seriesAttributes6);
            this.FlkViCharts.Series.Add(seriesAttributes7);
            this.FlkViCharts.Series.Add(seriesAttributes8);
            this.FlkViCharts.Size = new System.Drawing.Size(360, 202);
            this.FlkViCharts.TabIndex = 2;
            this.FlkViCharts.ToolBar.Visible = true;
            //
            // ViChart
            //
            this.ViChart.AllowDrop = true;
            this.ViChart.AllSeries.MarkerTemplate = null;
            this.ViChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ViChart.AxisX.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViChart.AxisX.Grids.Interlaced = false;
            this.ViChart.AxisX.Grids.InterlacedColor = System.Drawing.Color.Silver;
            this.ViChart.AxisX.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ViChart.AxisX.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.ViChart.AxisY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViChart.AxisY2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViChart.BackColor = System.Drawing.Color.Black;
            gradientBackground3.ColorTo = System.Drawing.Color.Black;
            this.ViChart.Background = gradientBackground3;
            this.ViChart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViChart.Location = new System.Drawing.Point(239, 295);
            this.ViChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ViChart.Name = "ViChart";
            this.ViChart.RandomData.Series = 6;
            seriesAttributes9.Color = System.Drawing.Color.DeepSkyBlue;
            seriesAttributes9.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes9.MarkerTemplate = null;
            seriesAttributes10.Color = System.Drawing.Color.Yellow;
            seriesAttributes10.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes10.MarkerTemplate = null;
            seriesAttributes11.Color = System.Drawing.Color.Chartreuse;
            seriesAttributes11.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes11.MarkerTemplate = null;
            seriesAttributes12.Color = System.Drawing.Color.Fuchsia;
            seriesAttributes12.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes12.MarkerTemplate = null;
            seriesAttributes13.Color = System.Drawing.Color.Tomato;
            seriesAttributes13.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes13.MarkerTemplate = null;
            seriesAttributes14.Color = System.Drawing.Color.MediumSeaGreen;
            seriesAttributes14.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes14.MarkerTemplate = null;
            this.ViChart.Series.Add(seriesAttributes9);
            this.ViChart.Series.Add(seriesAttributes10);
            this.ViChart.Series.Add(seriesAttributes11);
            this.ViChart.Series.Add(seriesAttributes12);
            this.ViChart.Series.Add(seriesAttributes13);
            this.ViChart.Series.Add(seriesAttributes14);
            this.ViChart.Size = new System.Drawing.Size(388, 224);
            this.ViChart.TabIndex = 11;
            this.ViChart.ToolBar.Visible = true;
            //
            // btnStartProgram
            //
            this.btnStartProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartProgram.BackColor = System.Drawing.Color.Transparent;
            this.btnStartProgram.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStartProgram.BackgroundImage")));
            this.btnStartProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStartProgram.Enabled = false;
            this.btnStartProgram.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartProgram.ForeColor = System.Drawing.Color.White;
            this.btnStartProgram.Location = new System.Drawing.Point(603, 599);
            this.btnStartProgram.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStartProgram.Name = "btnStartProgram";
            this.btnStartProgram.Size = new System.Drawing.Size(93, 36);
            this.btnStartProgram.TabIndex = 0;
            this.btnStartProgram.Text = "View Report";
            this.btnStartProgram.UseVisualStyleBackColor = false;
            this.btnStartProgram.Click += new System.EventHandler(this.btnStartProgram_Click);
            //
            // btnStopProgram
            //
            this.btnStopProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopProgram.BackColor = System.Drawing.Color.Transparent;
            this.btnStopProgram.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStopProgram.BackgroundImage")));
            this.btnStopProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStopProgram.Enabled = false;
            this.btnStopProgram.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStopProgram.ForeColor = System.Drawing.SystemColors.Control;
            this.btnStopProgram.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnStopProgram.Location = new System.Drawing.Point(704, 599);
            this.btnStopProgram.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStopProgram.Name = "btnStopProgram";
            this.btnStopProgram.Size = new System.Drawing.Size(96, 36);
            this.btnStopProgram.TabIndex = 1;
            this.btnStopProgram.Text = "Create Report";
            this.btnStopProgram.UseVisualStyleBackColor = false;
            this.btnStopProgram.Click += new System.EventHandler(this.btnStopProgram_Click);
            //
            // tmrAInScan
            //
            this.tmrAInScan.Interval = 1000;
            this.tmrAInScan.Tick += new System.EventHandler(this.tmrAInScan_Tick);
            //
            // timerPlot
            //
            this.timerPlot.Interval = 200;
            this.timerPlot.Tick += new System.EventHandler(this.timerPlot_Tick);
            //
            // tableLayoutPanelProgram
            //
            this.tableLayoutPanelProgram.AutoSize = true;
            this.tableLayoutPanelProgram.ColumnCount = 4;
            this.tableLayoutPanelProgram.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.74509F));
            this.tableLayoutPanelProgram.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.923723F));
            this.tableLayoutPanelProgram.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.66559F));
            this.tableLayoutPanelProgram.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.66559F));
            this.tableLayoutPanelProgram.Controls.Add(this.btnStopProgram, 3, 2);
            this.tableLayoutPanelProgram.Controls.Add(this.TabProgram, 0, 0);
            this.tableLayoutPanelProgram.Controls.Add(this.btnStartProgram, 2, 2);
            this.tableLayoutPanelProgram.Controls.Add(this.tableLayoutPanelStatus, 0, 2);
            this.tableLayoutPanelProgram.Controls.Add(this.tableLayoutPanelDetailWindow, 0, 1);
            this.tableLayoutPanelProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelProgram.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanelProgram.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tableLayoutPanelProgram.Name = "tableLayoutPanelProgram";
            this.tableLayoutPanelProgram.RowCount = 3;
            this.tableLayoutPanelProgram.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.6F));
            this.tableLayoutPanelProgram.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelProgram.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.4F));
            this.tableLayoutPanelProgram.Size = new System.Drawing.Size(804, 638);
            this.tableLayoutPanelProgram.TabIndex = 13;
            //
            // TabProgram
            //
            this.TabProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TabProgram.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tableLayoutPanelProgram.SetColumnSpan(this.TabProgram, 4);
            this.TabProgram.Controls.Add(this.TabSystemSetup);
            this.TabProgram.Controls.Add(this.TabTestCon);
            this.TabProgram.Controls.Add(this.TabHarmonic);
            this.TabProgram.Controls.Add(this.TabFlicker);
            this.TabProgram.Controls.Add(this.TabReport);
            this.TabProgram.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabProgram.Location = new System.Drawing.Point(4, 3);
            this.TabProgram.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TabProgram.Name = "TabProgram";
            this.TabProgram.SelectedIndex = 0;
            this.TabProgram.Size = new System.Drawing.Size(796, 559);
            this.TabProgram.TabIndex = 0;
            this.TabProgram.SelectedIndexChanged += new System.EventHandler(this.TabProgram_SelectedIndexChanged);
            //
            // TabSystemSetup
            //
            this.TabSystemSetup.BackColor = System.Drawing.Color.Transparent;
            this.TabSystemSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabSystemSetup.BackgroundImage")));
            this.TabSystemSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TabSystemSetup.Controls.Add(this.tableLayoutPanelSS);
            this.TabSystemSetup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabSystemSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabSystemSetup.Location = new System.Drawing.Point(4, 27);
            this.TabSystemSetup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TabSystemSetup.Name = "TabSystemSetup";
            this.TabSystemSetup.Size = new System.Drawing.Size(788, 528);
            this.TabSystemSetup.TabIndex = 2;
            this.TabSystemSetup.Text = "System Setup";
            //
            // tableLayoutPanelSS
            //
            this.tableLayoutPanelSS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelSS.ColumnCount = 2;
            this.tableLayoutPanelSS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSS.Controls.Add(this.groupBoxIntfConn, 0, 0);
            this.tableLayoutPanelSS.Controls.Add(this.groupBoxSystemConfig, 0, 1);
            this.tableLayoutPanelSS.Controls.Add(this.tableLayoutPanelSystemInfo, 1, 0);
            this.tableLayoutPanelSS.Location = new System.Drawing.Point(4, 3);
            this.tableLayoutPanelSS.Name = "tableLayoutPanelSS";
            this.tableLayoutPanelSS.RowCount = 2;
            this.tableLayoutPanelSS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSS.Size = new System.Drawing.Size(783, 518);
            this.tableLayoutPanelSS.TabIndex = 0;
            //
            // groupBoxIntfConn
            //
            this.groupBoxIntfConn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIntfConn.Controls.Add(this.tableLayoutPanelInfConn);
            this.groupBoxIntfConn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxIntfConn.ForeColor = System.Drawing.Color.White;
            this.groupBoxIntfConn.Location = new System.Drawing.Point(3, 3);
            this.groupBoxIntfConn.Name = "groupBoxIntfConn";
            this.groupBoxIntfConn.Size = new System.Drawing.Size(385, 253);
            this.groupBoxIntfConn.TabIndex = 0;
            this.groupBoxIntfConn.TabStop = false;
            this.groupBoxIntfConn.Text = "Interface Connection :";
            //
            // tableLayoutPanelInfConn
            //
            this.tableLayoutPanelInfConn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelInfConn.ColumnCount = 2;
            this.tableLayoutPanelInfConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53F));
            this.tableLayoutPanelInfConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanelInfConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelInfConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelInfConn.Controls.Add(this.rBtnPowerSource4, 0, 4);
            this.tableLayoutPanelInfConn.Controls.Add(this.rBtnPowerSource0, 0, 0);
            this.tableLayoutPanelInfConn.Controls.Add(this.rBtnPowerSource2, 0, 2);
            this.tableLayoutPanelInfConn.Controls.Add(this.rBtnPowerSource1, 0, 1);
            this.tableLayoutPanelInfConn.Controls.Add(this.rBtnPowerSource3, 0, 3);
            this.tableLayoutPanelInfConn.Controls.Add(this.statusStripInf, 0, 5);
            this.tableLayoutPanelInfConn.Controls.Add(this.groupBoxPsOnOff, 1, 0);
            this.tableLayoutPanelInfConn.Location = new System.Drawing.Point(6, 21);
            this.tableLayoutPanelInfConn.Name = "tableLayoutPanelInfConn";
            this.tableLayoutPanelInfConn.RowCount = 6;
            this.tableLayoutPanelInfConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.56803F));
            this.tableLayoutPanelInfConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.56804F));
            this.tableLayoutPanelInfConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.56804F));
            this.tableLayoutPanelInfConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.56803F));
            this.tableLayoutPanelInfConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.56804F));
            this.tableLayoutPanelInfConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.15984F));
            this.tableLayoutPanelInfConn.Size = new System.Drawing.Size(373, 226);
            this.tableLayoutPanelInfConn.TabIndex = 3;
            //
            // rBtnPowerSource4
            //
            this.rBtnPowerSource4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnPowerSource4.AutoSize = true;
            this.rBtnPowerSource4.Location = new System.Drawing.Point(0, 156);
            this.rBtnPowerSource4.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnPowerSource4.Name = "rBtnPowerSource4";
            this.rBtnPowerSource4.Padding = new System.Windows.Forms.Padding(9);
            this.rBtnPowerSource4.Size = new System.Drawing.Size(197, 39);
            this.rBtnPowerSource4.TabIndex = 4;
            this.rBtnPowerSource4.Text = "Other";
            this.rBtnPowerSource4.UseVisualStyleBackColor = true;
            this.rBtnPowerSource4.CheckedChanged += new System.EventHandler(this.rbtnInterface_changed);
            //
            // rBtnPowerSource0
            //
            this.rBtnPowerSource0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnPowerSource0.AutoSize = true;
            this.rBtnPowerSource0.Checked = true;
            this.rBtnPowerSource0.Location = new System.Drawing.Point(0, 0);
            this.rBtnPowerSource0.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnPowerSource0.Name = "rBtnPowerSource0";
            this.rBtnPowerSource0.Padding = new System.Windows.Forms.Padding(9);
            this.rBtnPowerSource0.Size = new System.Drawing.Size(197, 39);
            this.rBtnPowerSource0.TabIndex = 0;
            this.rBtnPowerSource0.TabStop = true;
            this.rBtnPowerSource0.Text = "Manual Control";
            this.rBtnPowerSource0.UseVisualStyleBackColor = true;
            this.rBtnPowerSource0.CheckedChanged += new System.EventHandler(this.rbtnInterface_changed);
            //
            // rBtnPowerSource2
            //
            this.rBtnPowerSource2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnPowerSource2.AutoSize = true;
            this.rBtnPowerSource2.Location = new System.Drawing.Point(0, 78);
            this.rBtnPowerSource2.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnPowerSource2.Name = "rBtnPowerSource2";
            this.rBtnPowerSource2.Padding = new System.Windows.Forms.Padding(9);
            this.rBtnPowerSource2.Size = new System.Drawing.Size(197, 39);
            this.rBtnPowerSource2.TabIndex = 2;
            this.rBtnPowerSource2.Text = "Ci / Teseq ( Fw < 3.1 )";
            this.rBtnPowerSource2.UseVisualStyleBackColor = true;
            this.rBtnPowerSource2.CheckedChanged += new System.EventHandler(this.rbtnInterface_changed);
            //
            // rBtnPowerSource1
            //
            this.rBtnPowerSource1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnPowerSource1.AutoSize = true;
            this.rBtnPowerSource1.Location = new System.Drawing.Point(0, 39);
            this.rBtnPowerSource1.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnPowerSource1.Name = "rBtnPowerSource1";
            this.rBtnPowerSource1.Padding = new System.Windows.Forms.Padding(9);
            this.rBtnPowerSource1.Size = new System.Drawing.Size(197, 39);
            this.rBtnPowerSource1.TabIndex = 1;
            this.rBtnPowerSource1.Text = "Pacific Power Source";
            this.rBtnPowerSource1.UseVisualStyleBackColor = true;
            this.rBtnPowerSource1.CheckedChanged += new System.EventHandler(this.rbtnInterface_changed);
            this.rBtnPowerSource1.Click += new System.EventHandler(this.rBtnPowerSource1_Click);
            //
            // rBtnPowerSource3
            //
            this.rBtnPowerSource3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnPowerSource3.AutoSize = true;
            this.rBtnPowerSource3.Location = new System.Drawing.Point(0, 117);
            this.rBtnPowerSource3.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnPowerSource3.Name = "rBtnPowerSource3";
            this.rBtnPowerSource3.Padding = new System.Windows.Forms.Padding(9);
            this.rBtnPowerSource3.Size = new System.Drawing.Size(197, 39);
            this.rBtnPowerSource3.TabIndex = 3;
            this.rBtnPowerSource3.Text = "Ci / Teseq ( Fw > 4.0 )";
            this.rBtnPowerSource3.UseVisualStyleBackColor = true;
            this.rBtnPowerSource3.CheckedChanged += new System.EventHandler(this.rbtnInterface_changed);
            //
            // statusStripInf
            //
            this.statusStripInf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelInfConn.SetColumnSpan(this.statusStripInf, 2);
            this.statusStripInf.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStripInf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripStatusInf,
                        this.toolStripStatusLabelConn});
            this.statusStripInf.Location = new System.Drawing.Point(0, 195);
            this.statusStripInf.Name = "statusStripInf";
            this.statusStripInf.Size = new System.Drawing.Size(373, 31);
            this.statusStripInf.TabIndex = 6;
            this.statusStripInf.Text = "Power Source Connected ...";
            //
            // toolStripStatusInf
            //
            this.toolStripStatusInf.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusInf.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusInf.Name = "toolStripStatusInf";
            this.toolStripStatusInf.Size = new System.Drawing.Size(122, 26);
            this.toolStripStatusInf.Text = "No Source Control ...";
            //
            // toolStripStatusLabelConn
            //
            this.toolStripStatusLabelConn.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelConn.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabelConn.Name = "toolStripStatusLabelConn";
            this.toolStripStatusLabelConn.Size = new System.Drawing.Size(158, 26);
            this.toolStripStatusLabelConn.Text = "Successfully Connected ...";
            //
            // groupBoxPsOnOff
            //
            this.groupBoxPsOnOff.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPsOnOff.Controls.Add(this.tableLayoutPanelPsOnOff);
            this.groupBoxPsOnOff.ForeColor = System.Drawing.Color.White;
            this.groupBoxPsOnOff.Location = new System.Drawing.Point(200, 3);
            this.groupBoxPsOnOff.Name = "groupBoxPsOnOff";
            //
            // Continue in Part 2...
            //
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
        #endregion
    }
}
