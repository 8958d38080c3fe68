/*
 * Part of the main Windows Forms window for a measurement program. It declares constants
 * describing an acquisition device with 8 channels numbered 0 to 7, and fields for scan buffer
 * state, resource and culture lookup, and every control, timer and chart the form holds. The
 * static EnableDoubleBuff helper turns on double buffering for any control through reflection. All
 * instance fields start at their defaults (null, zero or IntPtr.Zero) until they are assigned.
 * Only sReplayFilePath is static, so it is shared by every MainForm instance.
 */
using System;
using System.Windows.Forms;

namespace Hfa
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Control.DoubleBuffered is protected, so the method cannot set it directly on another
		/// control. It looks the property up on the Control type with Instance and NonPublic
		/// binding flags, then sets it to true on cont, so later repaints draw to an off-screen
		/// buffer first. Because the property is looked up on Control rather than on cont's own
		/// type, this works for any subclass. cont must not be null, because reflection throws
		/// TargetException when it sets an instance property with a null target.
		/// </summary>
		public static void EnableDoubleBuff(Control cont)
		{
			// GetProperty searches Control itself, where DoubleBuffered is declared, so the lookup
			// does not depend on the runtime type of cont. The final null argument means the
			// property takes no index.
			typeof (Control).GetProperty("DoubleBuffered",
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.SetValue(cont, true, null);
		}

		#region Constants

		/// <summary>
		/// The two coefficients sum to exactly 1.0 (0.875173 + 0.124827 = 1.000000), so a weighted
		/// combination using them keeps the scale of its inputs.
		/// </summary>
		public const double Apha = 0.875173;
		public const double Beta = 0.124827;

		/// <summary>
		/// Device name string used to identify the acquisition hardware.
		/// </summary>
		public const string DEVICE = "USB-1608FS";
		/// <summary>
		/// CHANCOUNT must equal LASTCHANNEL - FIRSTCHANNEL + 1, here 7 - 0 + 1 = 8. If the channel
		/// range changes, update all three constants together.
		/// </summary>
		public const int CHANCOUNT = 8;
		public const int FIRSTCHANNEL = 0;
		public const int LASTCHANNEL = 7;
		/// <summary>
		/// Packet size constant. Buffer sizes derived from it should stay whole multiples of it.
		/// </summary>
		public const int PACKETSIZE = 32;

		/// <summary>
		/// This field is static, so a path stored here persists across form instances. It is null
		/// until something assigns it, so readers must check for null before using it.
		/// </summary>
		public static string sReplayFilePath;

		#endregion

		// -------------------------------------
		// declare var
		// -------------------------------------
		short Status;
		/// <summary>
		/// Unmanaged pointer for sample data. It is IntPtr.Zero until allocated, so code must not
		/// read through it before allocation.
		/// </summary>
		IntPtr buffer;
		/// <summary>
		/// Buffer size and half-buffer size. Both are 0 until assigned, so any division or loop
		/// bound that uses them before setup gets zero.
		/// </summary>
		int BUFFERSIZE;
		int HALFBUFFSIZE;
		/// <summary>
		/// Count and Index default to 0 and hold scan progress between calls.
		/// </summary>
		int Count;
		int Index;
		// mark board's error
		short daqStatus;
		// local params
		System.Resources.ResourceManager rssDefine;
		/// <summary>
		/// Culture and resource manager used together to look up localized text. lastResourceString
		/// holds the most recent lookup result.
		/// </summary>
		System.Globalization.CultureInfo cultureSet;
		string lastResourceString;

		/// <summary>
		/// Designer container for non-visual components such as the timers declared below.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button btnStartProgram;
		private Button btnStopProgram;
		/// <summary>
		/// These are System.Windows.Forms timers. Their Tick events run on the UI thread, so
		/// handlers can update controls without Invoke. A long-running handler delays painting and
		/// other ticks.
		/// </summary>
		private Timer tmrAInScan;
		private Timer timerPlot;
		/// <summary>
		/// Charts come from the ChartFX WinForms library. Chart updates run on the UI thread like
		/// any other control change.
		/// </summary>
		private ChartFX.WinForms.Chart ViChart;
		private TabPage TabFlicker;
		private TabPage TabHarmonic;
		/// <summary>
		/// The top-level tab control holds the flicker, harmonic, setup, test-condition and report
		/// tab pages declared around it.
		/// </summary>
		private TabControl TabProgram;
		private TableLayoutPanel tableLayoutPanelProgram;
		private TabPage TabSystemSetup;
		private TabPage TabTestCon;
		private MenuStrip menuStripHfa;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem optionsToolStripMenuItem;
		private TabControl TabCurrVoltChart;
		private TabPage TabChartCurr;
		private ChartFX.WinForms.Chart HarmCurrChart;
		private TabPage TabChartVolt;
		private ChartFX.WinForms.Chart HarmVoltChart;
		private TableLayoutPanel tableLayoutPanelHarm;
		private TableLayoutPanel tableLayoutPanelMeas;
		/// <summary>
		/// Each label is paired with a read-only-style text box that displays one measured quantity
		/// in the harmonic measurement panel.
		/// </summary>
		private Label lblMeasVoltRms;
		private TextBox txtMeasVoltRms;
		private Label lblMeasCurrRms;
		private TextBox txtMeasCurrRms;
		private TextBox txtMeasCurrFund;
		private TextBox txtMeasCurrPeak;
		private TextBox txtMeasPowerVA;
		private TextBox txtMeasPowerW;
		private TextBox txtMeasPowerFactor;
		private Label lblMeasCurrFund;
		private Label lblMeasCurrPeak;
		private Label lblMeasPowerVA;
		private Label lblMeasPowerW;
		private Label lblMeasPowerFactor;
		private TableLayoutPanel tableLayoutPanelMisc;
		private TabPage TabReport;
		private StatusStrip statusStripHF;
		private ToolStripStatusLabel toolStripStatusLabelHF;
		private TableLayoutPanel tableLayoutPanelTC;
		private Label lblTestCondition;
		private Label lblEquipment;
		private Label lblCustomer;
		private Label lblTestVolt;
		private TextBox txtTestVolt;
		private Label lblTestFreq;
		private TextBox txtTestFreq;
		private Label lblTestTime;
		private TextBox txtTestTime;
		private TextBox txtEquipment;
		private Label lblTcComments;
		private TextBox txtTcComments;
		private TextBox txtCustomer;
		private Label lblHumidity;
		private Label lblTemperature;
		private TextBox txtTemperature;
		private TextBox txtHumidity;
		private GroupBox grpBoxHarmIec;
		private GroupBox grpBoxHarmJis;
		private GroupBox grpBoxFlickIec;
		private TableLayoutPanel tableLayoutPanelHarmIec;
		/// <summary>
		/// Radio buttons are mutually exclusive only among siblings in the same parent container.
		/// Each group box or table panel here therefore forms its own independent choice, and
		/// moving a button to another parent changes which group it belongs to.
		/// </summary>
		private RadioButton rbtnClassC;
		private RadioButton rbtnClassB;
		private RadioButton rbtnClassA;
		private RadioButton rbtnClassD;
		private GroupBox grpBoxTestSettings;
		private TableLayoutPanel tableLayoutPanelTestSettings;
		private RadioButton rbtnFlickIec;
		private RadioButton rbtnHarmJis;
		private RadioButton rbtnHarmIec;
		private GroupBox groupBoxIecClassC;
		private GroupBox groupBoxIecClassD;
		private TableLayoutPanel tableLayoutPanelIecClassC;
		private RadioButton rbtnSubClassCRated;
		private RadioButton rbtnSubClassCMeasured;
		/// <summary>
		/// Free-text entry boxes for rated values. TextBox.Text is always a string, so numeric use
		/// needs parsing, which fails on empty or malformed input.
		/// </summary>
		private TextBox txtRatedIfund;
		private TextBox txtRatedPf;
		private TextBox txtDimmerCurr;
		private RadioButton rbtnSubClassCDimmer;
		private TableLayoutPanel tableLayoutPanelIecClassD;
		private TextBox txtRatedVSD;
		private RadioButton rbtnSubClassDMeasured;
		private RadioButton rbtnSubClassDVSD;
		private TextBox txtRatedPower;
		private Label lblRatedPowerUnit;
		private Label lblVsdUnit;
		private Label lblRatedIfundUnit;
		private Label lblDimmerUnit;
		private TableLayoutPanel tableLayoutPanelFlickIec;
		private RadioButton rBtnFlkAllParams;
		private RadioButton rBtnFlkPstDcDmaxTmax;
		private RadioButton rBtnFlkDcDmax;
		private RadioButton rBtnFlkInrush;
		private GroupBox grpBoxDmaxLimits;
		private TableLayoutPanel tableLayoutPanelFlickDmax;
		private RadioButton rBtnFlkDmax6pct;
		private RadioButton rBtnFlkDmax7pct;
		private RadioButton rBtnFlkDmax4pct;
		private TableLayoutPanel tableLayoutPanelHarmJis;
		private RadioButton rBtnClassATable1A;
		private RadioButton rBtnClassATable1;
		private RadioButton rBtnClassBJis;
		private RadioButton rBtnClassCJis;
		private RadioButton rBtnClassDJis;
		private GroupBox groupBoxJisClassC;
		private TableLayoutPanel tableLayoutPanelJisClassC;
		private RadioButton rBtnSubClassCJisMeasured;
		private RadioButton rBtnSubClassCJisRated;
		private TextBox txtJisRatedIfund;
		private Label lblJisRatedIfundUnit;
		private TextBox txtJisRatedPf;
		private RadioButton rBtnSubClassCJisDimmer;
		private TextBox txtJisDimmerCurr;
		private Label lblJisDimmerUnit;
		private TableLayoutPanel tableLayoutPanelJisClassD;
		private TextBox txtJisRatedPower;
		private Label lblJisRatedPowerUnit;
		private TableLayoutPanel tableLayoutPanelSS;
		private GroupBox groupBoxIntfConn;
		private GroupBox groupBoxSystemConfig;
		private GroupBox groupBoxSystemInfo;
		private TableLayoutPanel tableLayoutPanelInfConn;
		/// <summary>
		/// Five power-source choices numbered 0 to 4, one per radio button in the interface
		/// connection group.
		/// </summary>
		private RadioButton rBtnPowerSource0;
		private RadioButton rBtnPowerSource2;
		private RadioButton rBtnPowerSource1;
		private RadioButton rBtnPowerSource3;
		private RadioButton rBtnPowerSource4;
		private TableLayoutPanel tableLayoutPanelSystInfo;
		private Label lblAdSn;
		private Label lblAdCalDate;
		private TableLayoutPanel tableLayoutPanelSystConfig;
		private GroupBox groupBoxImpSettings;
		private ToolStripStatusLabel toolStripStatusLabelTestClass;
		private Label lblDateTimeNow;
		private Label lblBoardSn;
		private Label lblMeasVthd;
		private TextBox txtMeasVthd;
		private Label lblMeasIthd;
		private TextBox txtMeasIthd;
		private ToolStripStatusLabel toolStripStatusLabelTesting;
		private RadioButton rbtnSubClassCLess25W;
		private RadioButton rbtnSubClassDRated;
		private RadioButton rBtnSubClassDJisMeasured;
		private RadioButton rBtnSubClassDJisRated;
		private RadioButton rBtnSubClassCJisLess35W;
		private Label lblPacConfig;
		private Label lblDioStatus;
		private RadioButton rbtnSclockInt;
		private RadioButton rbtnSclockExt;
		private GroupBox groupBoxSampClock;
		/// <summary>
		/// A second status strip, separate from statusStripHF, so information text can be shown
		/// independently of test status.
		/// </summary>
		private StatusStrip statusStripInf;
		private ToolStripStatusLabel toolStripStatusInf;
		private Button btnConfigurePs;
		private TableLayoutPanel tableLayoutPanelFlicker;
		/// <summary>
		/// Grid for flicker harmonic values. Its columns are FlkHarmNo and FlkPctOfVfund, declared
		/// near the end of the field list.
		/// </summary>
		private DataGridView dataGridViewFlicker;
		private ChartFX.WinForms.Chart FlkViCharts;
		private ChartFX.WinForms.Chart FlkVoltCurrChart;
		private TableLayoutPanel tableLayoutPanelFlkMeas1;
		private TableLayoutPanel tableLayoutPanelFlkMeas2;
		private TextBox txtFlkMeasVoltRms;
		private TextBox txtFlkMeasCurrRms;
		private TextBox txtFlkMeasPowerW;
		private TextBox txtFlkMeasVthd;
		private Label lblFlkMeasVoltRms;
		private Label lblFlkMeasCurrRms;
		private Label lblFlkMeasPowerW;
		private Label lblFlkMeasVthd;
		private TextBox txtFlkMeasInstPst;
		private Label lblFlkMeasInstPst;
		private TextBox txtFlkMeasDmax;
		private TextBox txtFlkMeasDc;
		private TextBox txtFlkMeasHiDmax;
		private TextBox txtFlkMeasHiDc;
		private TextBox txtFlkMeasTmaxs;
		private TextBox txtFlkMeasTmPst;
		private TextBox txtFlkMeasPlt;
		private Label lblFlkMeasDmax;
		private Label lblFlkMeasDc;
		private Label lblFlkMeasHiDmax;
		private Label lblFlkMeasHiDc;
		private Label lblFlkMeasTmaxs;
		private Label lblFlkMeasPstNum;
		private Label lblFlkMeasPlt;
		private TableLayoutPanel tableLayoutPanelFlkCharts;
		private Label lblHcRmsValue;
		private TableLayoutPanel tableLayoutPanelFlkImp;
		private GroupBox groupBoxImpRegion;
		private TableLayoutPanel tableLayoutPanelFlkImpRegion;
		private RadioButton rBtnFlkImpRegion0;
		private RadioButton rBtnFlkImpRegion1;
		private RadioButton rBtnFlkImpRegion2;
		private Label lblImpSinglePhase;
		private Label lblImpR;
		private Label lblImpThreePhase;
		private Label lblImpL;
		private TextBox txtSinglePhsR;
		private TextBox txtThreePhsR;
		private TextBox txtSinglePhsL;
		private TextBox txtThreePhsL;
		private Label lblSteadyStateVoltage;
		private TextBox txtSteadyStateVoltage;
		/// <summary>
		/// This timer is separate from the scan and plot timers, so audio cues tick on their own
		/// interval.
		/// </summary>
		private Timer tmrAudio;
		private TableLayoutPanel tableLayoutPanellTestReport;
		private RichTextBox richTextBoxTestReport;
		private ToolStripMenuItem languageToolStripMenuItem;
		private ToolStripMenuItem englishToolStripMenuItem;
		private ToolStripMenuItem chineseToolStripMenuItem;
		/// <summary>
		/// Unlike the other controls, this grid is public, so code outside MainForm can read or
		/// change it directly.
		/// </summary>
		public DataGridView dataGridViewHarm;
		private Label lblHTestNumber;
		private Label lblHarmTestNumber;
		private GroupBox groupBoxHarmTestNumber;
		private TableLayoutPanel tableLayoutPanelTn;
		private Label lblFlkTestResult;
		private TextBox txtFlkTestResult;
		private GroupBox groupBoxFlkTestNumber;
		private TableLayoutPanel tableLayoutPanelFlkTestNumber;
		private Label lblFTestNumber;
		private Label lblFlkTestNumber;
		private Label lblTcOptionalFileName;
		private TextBox txtTcOptFileName;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem replayTestToolStripMenuItem;
		private TableLayoutPanel tableLayoutPanelHarmLogo;
		/// <summary>
		/// ErrorProvider shows an icon next to a control while SetError has been given non-empty
		/// text for that control. Setting empty text clears the icon.
		/// </summary>
		private ErrorProvider errorProvider1;
		private Label lblFlkSimulationMode;
		private TableLayoutPanel tableLayoutPanelFlkLogo;
		private GroupBox groupBoxImpSelections;
		private TableLayoutPanel tableLayoutPanelImpSelect;
		private RadioButton rBtnProgImp;
		private RadioButton rBtnRefImp;
		private TableLayoutPanel tableLayoutPanelSamplClk;
		private GroupBox groupBoxHarmSettings;
		private TableLayoutPanel tableLayoutPanelHarmLimitEval;
		private CheckBox checkBoxInterHarms;
		private Label lblInterHarms;
		private TableLayoutPanel tableLayoutPanelSystemInfo;
		private ToolStripStatusLabel toolStripStatusLabelConn;
		private CheckBox ckbJisImp;
		private RadioButton rBtnFlk24Dmax;
		private GroupBox groupBoxPhsSelection;
		private TableLayoutPanel tableLayoutPanelPhsSelect;
		private RadioButton rBtnSinglePhase;
		private RadioButton rBtnThreePhase;
		private TableLayoutPanel tableLayoutPanelStatus;
		private ToolStrip toolStripProgressBar;
		/// <summary>
		/// ToolStripProgressBar.Value must stay between Minimum and Maximum. Out-of-range
		/// assignments throw ArgumentOutOfRangeException, so progress values should be clamped.
		/// </summary>
		private ToolStripProgressBar toolStripProgressBarTest;
		private GroupBox groupBoxPsOnOff;
		private TableLayoutPanel tableLayoutPanelPsOnOff;
		private Button btnPwrSrcOn;
		private Button btnPwrSrcOff;
		private Label lblMeasIthc;
		private TextBox txtMeasIthc;
		private GroupBox groupBoxJisClassD;
		private Label lblFlkMeasCurrPeak;
		private TextBox txtFlkMeasCurrPeak;
		private ToolStripMenuItem soundWaveToolStripMenuItem;
		private ToolStripMenuItem defaultSoundWaveToolStripMenuItem;
		private ToolStripMenuItem browseSoundWaveToolStripMenuItem;
		private ToolStripMenuItem passWaveToolStripMenuItem;
		private ToolStripMenuItem failWaveToolStripMenuItem;
		private ToolStripMenuItem testProgressToolStripMenuItem;
		private ToolStripMenuItem inWindowsToolStripMenuItem;
		private ToolStripMenuItem inTimeDomainToolStripMenuItem;
		private ToolStripMenuItem remoteInterfaceToolStripMenuItem;
		private ToolStripMenuItem autoConnectToolStripMenuItem;
		private TableLayoutPanel tableLayoutPanelFlkPhase;
		private ComboBox comboBoxFlkPhase;
		private TableLayoutPanel tableLayoutPanelHarmChart;
		private ComboBox comboBoxHarmPhase;
		private Label lblFlkPhase;
		private TableLayoutPanel tableLayoutPanelHarmPhase;
		private Label lblHarmPhase;
		/// <summary>
		/// Timer used to blink setup indicators. Each tick toggles state on the UI thread.
		/// </summary>
		private Timer tmrBlinkSetup;
		/// <summary>
		/// A nested tab control that switches the flicker view between the three-cycle chart page
		/// and the Pst/Plt chart page.
		/// </summary>
		private TabControl tabControlFlk3CycPstPlt;
		private TabPage tabPage3Cycles;
		private TabPage tabPagePstPlt;
		private TableLayoutPanel tableLayoutPanelPstPltChart;
		private ChartFX.WinForms.Chart FlkPltCharts;
		private ChartFX.WinForms.Chart FlkPstCharts;
		private TextBox txtH5Phase;
		private Label lblH5Phase;
		private RadioButton rBtnVirtualImp;
		private Label lblTestOperator;
		private TextBox txtTestOperator;
		private Label lblHarmSimulationMode;
		private TableLayoutPanel tableLayoutPanelDetailWindow;
		/// <summary>
		/// Navigation buttons that step backward or forward by one or by ten through detail
		/// windows.
		/// </summary>
		private Button btnBackWardByTen;
		private Button btnBackWardByOne;
		private Button btnForWardByOne;
		private Button btnForWardByTen;
		/// <summary>
		/// Columns of the harmonic results grid, covering the harmonic number, average, limit,
		/// percentage and maximum values.
		/// </summary>
		private DataGridViewTextBoxColumn HarmNo;
		private DataGridViewTextBoxColumn HarmAve;
		private DataGridViewTextBoxColumn HarmLimit;
		private DataGridViewTextBoxColumn PctOfLimits;
		private DataGridViewTextBoxColumn ResultsAve;
		private DataGridViewTextBoxColumn ResultsMax;
		private DataGridViewTextBoxColumn HarmWinValue;
		private DataGridViewTextBoxColumn HarmMaxLimit;
		private DataGridViewTextBoxColumn PctOfMax;
		/// <summary>
		/// Timer tied to zip-file work. Like the other WinForms timers, its Tick handler blocks the
		/// UI while it runs.
		/// </summary>
		private Timer tmrZipFile;
		private DataGridViewTextBoxColumn FlkHarmNo;
		private DataGridViewTextBoxColumn FlkPctOfVfund;
		private ToolStripMenuItem testStandardToolStripMenuItem;
		/// <summary>
		/// Menu items for choosing the test standard. If they are meant to act as a single choice,
		/// the click handlers must uncheck the siblings themselves.
		/// </summary>
		private ToolStripMenuItem iEC6100032Ed50ToolStripMenuItem;
		private ToolStripMenuItem iEC6100032Ed32ToolStripMenuItem;
		private ToolStripMenuItem iEC6100033Ed31ToolStripMenuItem;
		private ToolStripMenuItem iEC6100033Ed12ToolStripMenuItem;
		private GroupBox groupBoxPhaseConfig;
		private TableLayoutPanel tableLayoutPanelWyeDelta;
		private RadioButton rbtnWye;
		private RadioButton rbtnDelta;
		private TextBox txtMeasPohc;
		private Label lblMeasPohc;
		private GroupBox groupBoxSaveFileFormat;
		private TableLayoutPanel tableLayoutPanelSaveFileFormat;
		/// <summary>
		/// Two radio buttons in one panel that choose between raw and zipped save formats, so
		/// exactly one can be checked at a time.
		/// </summary>
		private RadioButton rbtnRawFile;
		private RadioButton rbtnZippedFile;
		/// <summary>
		/// The source voltage and frequency entries are strings like every TextBox value and must
		/// be parsed before numeric use.
		/// </summary>
		private TextBox txtSrcVolt;
		private TextBox txtSrcFreq;
		private Label lblSrcVolt;
		private Label lblSrcFreq;
		private Label lblFlkMeasInRushPeak;
		/// <summary>
		/// Text box for the flicker inrush peak value, paired with the label declared just above
		/// it.
		/// </summary>
		private TextBox txtFlkMeasInRushPeak;
	}
}
