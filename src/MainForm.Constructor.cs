/*
 * Builds the main window's starting state. After the designer controls exist, the constructor
 * resizes the two harmonic charts and turns on double buffering for the form and, through
 * EnableDoubleBuffers, for many of its panels, tabs and charts. It then allocates the shared
 * arrays in globalVar, most with a first dimension of 3, before anything reads them. Next it sets
 * up the charts, loads the flicker impedance values, copies them into text boxes when the second
 * region is selected, wires the menu and tab handlers and hides the replay bar.
 * GetSettingsFromRegistry is separate: it fills globalVar and the settings controls from stored
 * values when called, and the constructor does not call it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;
using NationalInstruments.Visa;   // To handle Communication with Intruments
namespace Hfa
{
	public partial class MainForm : Form
	{
		bool ReadLower = true;
		/// <summary>
		/// 245760 equals 2560 * 96, the same length as each row of the one-second buffers allocated
		/// in the constructor.
		/// </summary>
		ushort[] ushortArray = new ushort[245760];
		/// <summary>
		/// Same length as ushortArray.
		/// </summary>
		ushort[] acquiredArray = new ushort[245760];
		/// <summary>
		/// Three-element arrays, matching the row count of most per-row arrays in globalVar.
		/// </summary>
		double[] intermDmax = new double[3];
		double[] pkIntermDmax = new double[3];
		double[] intermDc = new double[3];
		double[] pkIntermDc = new double[3];
		double[] intermTmax = new double[3];
		/// <summary>
		/// Created in code rather than by the designer, so its ItemClicked handler and beige
		/// background are set only in the constructor.
		/// </summary>
		ContextMenuStrip contextMenuStripPps = new ContextMenuStrip();
		/// <summary>
		/// Both dialog forms are created by field initialisers, which run before the constructor
		/// body, so they exist before InitializeComponent is called.
		/// </summary>
		frmTestPromptMsg promptMsg = new frmTestPromptMsg();
		frmConvertToZip convertZip = new frmConvertToZip();

		/// <summary>
		/// Constructor
		/// </summary>
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Set after InitializeComponent so these sizes replace whatever the designer assigned.
			HarmCurrChart.Size = new Size(380,224);
			HarmVoltChart.Size = new Size(380,224);

			// These settings make the form paint through an off-screen buffer inside WM_PAINT, but
			// they apply to the form itself, not to its child controls; EnableDoubleBuffers
			// handles those.
			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			// Must come after InitializeComponent, because the controls it passes along are null
			// until the designer code creates them.
			EnableDoubleBuffers();

			// Each of these nine one-second buffers holds 3 rows of 2560 * 96 = 245760 doubles.
			// That is 737280 values, about 5.9 MB apiece and roughly 53 MB for all nine. Any index
			// into the second dimension must stay below 245760.
			globalVar.dFlkIzOneSecDataV = new double[3, 2560 * 96];
			globalVar.dFbcTempOneSecDataV = new double[3, 2560 * 96];
			globalVar.dFbcOneSecDataV = new double[3, 2560 * 96];
			globalVar.dOneSecDataV = new double[3, 2560 * 96];
			globalVar.dOneSecDataI = new double[3, 2560 * 96];
			globalVar.dImgOfOneSecDataI = new double[3, 2560 * 96];
			globalVar.dOneSecDataSimVolt = new double[3, 2560 * 96];
			globalVar.dOneSecDataSimIlow = new double[3, 2560 * 96];
			globalVar.dOneSecDataSimIhigh = new double[3, 2560 * 96];
			// Shorter per-row buffers of 6144 entries each, against 245760 in the one-second
			// buffers.
			globalVar.dImgOfCurrData = new double[3, 6144];
			globalVar.dVoltData = new double[3, 6144];
			globalVar.dCurrData = new double[3, 6144];
			globalVar.dPeakCurr = new double[3];
			globalVar.dPeakCurrIndex = new double[3];
			// Twenty command strings, each null until assigned.
			globalVar.sCustomCommands = new string[20];
			// 7680 entries per row, that is 3 * 2560.
			globalVar.dFlkVoltData = new double[3, 7680];
			globalVar.dFlkCurrData = new double[3, 7680];
			globalVar.dFlkHcVoltData = new double[3, 120];
			globalVar.dFlkHcCurrData = new double[3, 120];
			// Each of the following flicker values, counters and flags has one entry per row,
			// starting at 0.
			globalVar.dFlkSsRmsValue = new double[3];
			globalVar.dFlkSsRmsDisplay = new double[3];
			globalVar.dFlkSsLastRms = new double[3];
			globalVar.iFlkSsCounter = new int[3];
			globalVar.dFlkDcValue = new double[3];
			globalVar.dFlkDcHiValue = new double[3];
			globalVar.dFlkDmaxValue = new double[3];
			globalVar.dFlkDmaxHiValue = new double[3];
			globalVar.iFlkNewSsFound = new int[3];
			globalVar.iFlkUpdateSsDc = new int[3];
			globalVar.iFlkTmaxCounter = new int[3];
			globalVar.iFlkTmaxPkCounter = new int[3];
			globalVar.iFlkTestResultLatched = new int[3];
			globalVar.iFlkActualTmaxCounter = new int[3];
			// 30 slots per row; the Min, Max, Ave and index arrays that follow keep one value per
			// row for these slots.
			globalVar.dFlk24dmaxArrays = new double[3,30];
			globalVar.dFlk24dmaxMin = new double[3];
			globalVar.dFlk24dmaxMax = new double[3];
			globalVar.dFlk24dmaxAve = new double[3];
			globalVar.iFlk24DmaxMaxIndex = new int[3];
			globalVar.iFlk24DmaxMinIndex = new int[3];
			globalVar.iPstCount = new int[3];	// flicker test counter
			globalVar.dInstPst = new double[3];	// Instantaneous PST
			globalVar.dTenPst = new double[3, 15];	// ten PSTs stored
			globalVar.dInstPlt = new double[3];	// Instantaneous PLT
		
			// 2048 * 15 = 30720 entries per row for the Pst data and the three Out arrays.
			globalVar.pst_data = new double[3, 2048 * 15];
			globalVar.Out1 = new double[3, 2048 * 15];
			globalVar.Out2 = new double[3, 2048 * 15];
			globalVar.Out3 = new double[3, 2048 * 15];
			// These pre arrays hold only 10 entries per row, far fewer than the 30720 of the
			// arrays beside them.
			globalVar.preOut1 = new double[3, 10];
			globalVar.preOut2 = new double[3, 10];
			globalVar.preOut3 = new double[3, 10];
			globalVar.preInput = new double[3, 10];
			globalVar.W1 = new double[3, 2048 * 15];
			globalVar.Y1 = new double[3, 2048 * 15];
			globalVar.preW1 = new double[3, 10];
			globalVar.preY1 = new double[3, 10];
			globalVar.W2 = new double[3, 2048 * 15];
			globalVar.Y2 = new double[3, 2048 * 15];
			globalVar.preW2 = new double[3, 10];
			globalVar.preY2 = new double[3, 10];
			// A single 256-entry array with no per-row dimension.
			globalVar.TFPst = new double[256];
			globalVar.preCalP = new double[3];
			globalVar.pstTTCounter = new double[3];
			// 152 entries per row, the same length as pstPValues, so one index runs over a row of
			// this array and over pstPValues together.
			globalVar.pstPCounter = new double[3, 152];
			// These four have no row dimension: each holds one 30720-entry sequence, so any
			// computation using them works on one row at a time.
			globalVar.yr = new double[2048 * 15];
			globalVar.yi = new double[2048 * 15];
			globalVar.yrIFT = new double[2048 * 15];
			globalVar.yiIFT = new double[2048 * 15];
			// Fifteen three-entry arrays, one value per row for each P name.
			globalVar.P0_1 = new double[3];
			globalVar.P0_7 = new double[3];
			globalVar.P01 = new double[3];
			globalVar.P1_5 = new double[3];
			globalVar.P2_2 = new double[3];
			globalVar.P03 = new double[3];
			globalVar.P04 = new double[3];
			globalVar.P06 = new double[3];
			globalVar.P08 = new double[3];
			globalVar.P10 = new double[3];
			globalVar.P13 = new double[3];
			globalVar.P17 = new double[3];
			globalVar.P30 = new double[3];
			globalVar.P50 = new double[3];
			globalVar.P80 = new double[3];
			globalVar.dSigmaPsti = new double[3];
			globalVar.pstPValues = new double[152];
			globalVar.sqrY2 = new double[2048*15];
			// Harmonic value arrays hold 50 entries per row, while the limit arrays below hold 40,
			// so loops that compare values with limits must stop at index 39 on the limit side.
			globalVar.dVoltHarm = new double[3, 50];
			globalVar.dPeakVoltHarm = new double[3, 50];
			globalVar.dCurrHarm = new double[3, 50];
			globalVar.dFilteredCurrHarm = new double[3, 50];
			globalVar.dPkHoldFilteredCurrHarm = new double[3, 50];
			globalVar.dVoltHarmLimits = new double[40];
			// dCurrHarmLimits has 4 rows, unlike the 3 rows of the value arrays above.
			globalVar.dCurrHarmLimits = new double[4, 40];
			globalVar.dCurrHarmLimitsPeak = new double[3];
			globalVar.dXmlCurrHarmLimits = new double[40];
			globalVar.dXmlCurrHarmJisLimits = new double[40];
			globalVar.d100PctCurrHarmLimits = new double[40];
			globalVar.dXmlVoltHarmLimits = new double[40];
			// Flag arrays sized [3, 40], matching the 40-entry limit arrays rather than the
			// 50-entry value arrays.
			globalVar.iAvePfFlag = new int[3,40];
			globalVar.iMaxPfFlag = new int[3,40];
			globalVar.iVoltHarmPfFlag = new int[3,40];
			globalVar.dSumOfRunningAveHarm = new double[3, 50];
			globalVar.runningAveHarm = new double[3, 50];
			globalVar.dPctOfLimitsAve = new double[3,50];
			globalVar.dPctOfLimitsMax = new double[3,50];
			globalVar.iSumOfRunningAveHarmCount = new int[3,50];
			// Eight strings, null until assigned.
			globalVar.sDIObits = new string[8];
			globalVar.dHarmClassAPohc = new double[3];
			// New bool arrays start as false in every row, so nothing reads as passed or latched
			// until code sets it.
			globalVar.bOverAllCurrHarmPass = new bool[3];
			globalVar.bOverAllVoltHarmPass= new bool[3];
			globalVar.b150pctFailLatched= new bool[3];
			// 50 factors, one per entry of the 50-entry harmonic arrays, while only 10 file names
			// are kept.
			globalVar.dHarmCorrectionFactor=new double[50];
			globalVar.sCorrectionFactorFileName=new string[10];		
			// Four strings per region. The constructor reads indices 0 to 3 of sFlkOtherImp into
			// the single-phase R and L and three-phase R and L text boxes, so these arrays must be
			// allocated before that block runs.
			globalVar.sFlkEuropeanImp= new string[4];
			globalVar.sFlkJapaneseImp= new string[4];
			globalVar.sFlkOtherImp= new string[4];
			
			#region Thermistor Calibration variables
			globalVar.dVoltCoeff= new double[3];
			globalVar.dCurrHCoeff= new double[3];
			globalVar.dCurrLCoeff= new double[3];
			globalVar.dVoltDcOffset= new double[3];
			globalVar.dCurrHDcOffset= new double[3];
			globalVar.dCurrLDcOffset= new double[3];
			#endregion

			#region HFA Power settings and related variables
			globalVar.dPeakIfund= new double[3];
			globalVar.dMinPower= new double[3];
			globalVar.dPeakPower= new double[3];
			globalVar.dPeakPowerFactor= new double[3];
		
			// The Rply arrays mirror the four arrays above entry for entry, three entries each.
			globalVar.dPeakIfundRply = new double[3];
			globalVar.dMinPowerRply = new double[3];
			globalVar.dPeakPowerRply = new double[3];
			globalVar.dPeakPowerFactorRply = new double[3];	
			#endregion

			#region HFA variables for recording 150% and 200% fail data
			// 03-02-2015
			// Added 150% and 200% fail data recording according to IEC 61000-3-2 Ed. 4.0 b:2014
			globalVar.s150pctFailedData= new string[3,256];
			// Up to 256 strings per row in each record array, all null until filled.
			globalVar.s200pctFailedData= new string[3,256];
			#endregion

			// Per-row counters start at 0 and latch flags at false.
			globalVar.iMeasRatedUsed= new int[3];
			globalVar.iClassAPfCounter= new int[3];
			globalVar.iClassCLessThan5wCount= new int[3];
			globalVar.iClassCMoreThan25wCount= new int[3];
			globalVar.bClassCLessThan5wLatched= new bool[3];
			globalVar.bClassCMoreThan25wLatched= new bool[3];
			globalVar.iClassDLessThan75wCount= new int[3];
			globalVar.iClassDMoreThan600wCount= new int[3];
			globalVar.bClassDLessThan75wLatched= new bool[3];
			globalVar.bClassDMoreThan600wLatched= new bool[3];
			// 200 * 8 = 1600.
			globalVar.iDATANUMOFBLKS = 200 * 8;
			globalVar.iDATAFREQ = 10 * 2560;				// 25600
			globalVar.iThmsDataPoints = 2560 * 2;			// 5120
			// 2560 / 10 is integer division that divides exactly, giving 256.
			globalVar.iHalfCycleSize = 2560 / 10;
		
			// Per-row measurement results, three entries each, zero until computed.
			globalVar.dVoltRms= new double[3];
			globalVar.dCurrRms= new double[3];
			globalVar.dSsCurrRms= new double[3];
			globalVar.dPeakCurrRms= new double[3];
			globalVar.dCurrPeak= new double[3];
			globalVar.dCurrPeakHold= new double[3];
			globalVar.dCurrFund= new double[3];
			globalVar.dVaPower= new double[3];
			globalVar.dRealPower= new double[3];
			globalVar.dPowerFactor= new double[3];
			globalVar.dVoltThd= new double[3];
			globalVar.dCurrThd= new double[3];
			globalVar.dCurrThc= new double[3];
		
			// 4080 entries, with no row dimension.
			globalVar.dReplayWindowIndex= new double[4080];
		
			globalVar.dH5InstPhase= new double[3,50];		// Instantaneous 5th harmonic phase- double-array
			globalVar.dH5PhaseMin= new double[3,50];		// Min
			globalVar.dH5PhaseMax= new double[3,50];		// Max
			globalVar.dH5PhaseAve= new double[3,50];		// Average
			globalVar.dH5PhaseMag= new double[3,50];		// Magnitude
		
			globalVar.dRealNumber= new double[3,50];		// Real number
			globalVar.dImagNumber= new double[3,50];		// Imaginary number
			globalVar.dRealNumSum= new double[3,50];		// Real number sum
			globalVar.dImagNumSum= new double[3,50];		// Imaginary number sum
			globalVar.dRealNumAve= new double[3,50];		// Real number average
			globalVar.dImagNumAve= new double[3,50];		// Imaginary number average
		
			// Shares the [3, 50] shape of the sum arrays above, one counter for each of their
			// entries.
			globalVar.iCmplxNumCount= new int[3,50];

			globalVar.sTrPathTopImg= new string[3];		// Top image display name
			globalVar.sTrPathBottomImg= new string[3]; 	// Bottom image display name
			globalVar.sTrPathPstImg= new string[3];		// Pst plots image display
			globalVar.sTrPathPltImg= new string[3];		// Plt plots image display

			// Runs only after all globalVar arrays are allocated. The flicker impedance values
			// must be loaded before the block below copies them into the text boxes.
			InitializeHarmChart();
			InitializeFlkChart();
			LoadFlkImpValues();
			// The four text boxes are overwritten only when the second region button is checked at
			// this point; otherwise they keep the values already in them.
			if (rBtnFlkImpRegion2.Checked == true)
			{
				txtSinglePhsR.Text = globalVar.sFlkOtherImp[0];
				txtSinglePhsL.Text = globalVar.sFlkOtherImp[1];
				txtThreePhsR.Text = globalVar.sFlkOtherImp[2];
				txtThreePhsL.Text = globalVar.sFlkOtherImp[3];
			}
			// attach event handler for program tab index change
			TabProgram.TabIndexChanged += new System.EventHandler(TabProgram_SelectedIndexChanged);
			
			// The handler is attached once here; attaching it again elsewhere would make each
			// click run it twice.
			contextMenuStripPps.ItemClicked += new ToolStripItemClickedEventHandler (contextMenuStripPps_ItemClicked);
			contextMenuStripPps.BackColor = Color.Beige;
			
            // Resets the plot counter. It then sets the wye/delta value to 0 and checks the wye
            // button, so the shared value and the radio button start in the same state.
            globalVar.iReadyToPlotCounts = 0;
            globalVar.iPhaseWyeDelta = 0;
            rbtnWye.Checked = true;
            // Passing false starts the form with the replay buttons bar hidden.
            ShowReplayBtnsBar(false);
		}
		
		/// <summary>
		/// Passes each listed panel, group box, tab and chart to EnableDoubleBuff, because the
		/// form-level double buffering does not extend to child controls. A control left off this
		/// list does not get this call.
		/// </summary>
		private void EnableDoubleBuffers()
		{
			EnableDoubleBuff(tableLayoutPanelFlickDmax);
			EnableDoubleBuff(tableLayoutPanelFlicker);
			EnableDoubleBuff(tableLayoutPanelFlickIec);
			EnableDoubleBuff(tableLayoutPanelFlkCharts);
			EnableDoubleBuff(tableLayoutPanelFlkImp);
			EnableDoubleBuff(tableLayoutPanelFlkImpRegion);
			EnableDoubleBuff(tableLayoutPanelFlkLogo);
			EnableDoubleBuff(tableLayoutPanelFlkMeas1);
			EnableDoubleBuff(tableLayoutPanelFlkMeas2);
			EnableDoubleBuff(tableLayoutPanelFlkPhase);
			EnableDoubleBuff(tableLayoutPanelFlkTestNumber);
			EnableDoubleBuff(tableLayoutPanelHarm);
			EnableDoubleBuff(tableLayoutPanelHarmIec);
			EnableDoubleBuff(tableLayoutPanelHarmJis);
			EnableDoubleBuff(tableLayoutPanelHarmLimitEval);
			EnableDoubleBuff(tableLayoutPanelHarmLogo);
			EnableDoubleBuff(tableLayoutPanelHarmPhase);
			EnableDoubleBuff(tableLayoutPanelIecClassC);
			EnableDoubleBuff(tableLayoutPanelIecClassD);
			EnableDoubleBuff(tableLayoutPanelImpSelect);
			EnableDoubleBuff(tableLayoutPanelInfConn);
			EnableDoubleBuff(tableLayoutPanelJisClassC);
			EnableDoubleBuff(tableLayoutPanelJisClassD);
			EnableDoubleBuff(tableLayoutPanellTestReport);
			EnableDoubleBuff(tableLayoutPanelMeas);
			EnableDoubleBuff(tableLayoutPanelMisc);
			EnableDoubleBuff(tableLayoutPanelPhsSelect);
			EnableDoubleBuff(tableLayoutPanelProgram);
			EnableDoubleBuff(tableLayoutPanelPsOnOff);
			EnableDoubleBuff(tableLayoutPanelPstPltChart);
			EnableDoubleBuff(tableLayoutPanelSamplClk);
			EnableDoubleBuff(tableLayoutPanelSS);
			EnableDoubleBuff(tableLayoutPanelStatus);
			EnableDoubleBuff(tableLayoutPanelSystConfig);
			EnableDoubleBuff(tableLayoutPanelSystemInfo);
			EnableDoubleBuff(tableLayoutPanelSystInfo);
			EnableDoubleBuff(tableLayoutPanelTC);
			EnableDoubleBuff(tableLayoutPanelTestSettings);
			EnableDoubleBuff(tableLayoutPanelTn);
			EnableDoubleBuff(tableLayoutPanelDetailWindow);
			EnableDoubleBuff(tableLayoutPanelWyeDelta);
			EnableDoubleBuff(groupBoxFlkTestNumber);
			EnableDoubleBuff(groupBoxHarmSettings);
			EnableDoubleBuff(groupBoxHarmTestNumber);
			EnableDoubleBuff(groupBoxIecClassC);
			EnableDoubleBuff(groupBoxIecClassD);
			EnableDoubleBuff(groupBoxImpRegion);
			EnableDoubleBuff(groupBoxImpSelections);
			EnableDoubleBuff(groupBoxImpSettings);
			EnableDoubleBuff(groupBoxIntfConn);
			EnableDoubleBuff(groupBoxJisClassC);
			EnableDoubleBuff(groupBoxJisClassD);
			EnableDoubleBuff(groupBoxPhsSelection);
			EnableDoubleBuff(groupBoxPsOnOff);
			EnableDoubleBuff(groupBoxSampClock);
			EnableDoubleBuff(groupBoxSystemConfig);
			EnableDoubleBuff(groupBoxSystemInfo);
			EnableDoubleBuff(grpBoxDmaxLimits);
			EnableDoubleBuff(grpBoxFlickIec);
			EnableDoubleBuff(grpBoxHarmIec);
			EnableDoubleBuff(grpBoxHarmJis);
			EnableDoubleBuff(grpBoxTestSettings);
			EnableDoubleBuff(groupBoxPhaseConfig);
			EnableDoubleBuff(TabCurrVoltChart);
			EnableDoubleBuff(TabChartCurr);
			EnableDoubleBuff(TabChartVolt);
			EnableDoubleBuff(tabControlFlk3CycPstPlt);
			EnableDoubleBuff(TabHarmonic);
			EnableDoubleBuff(TabFlicker);
			EnableDoubleBuff(HarmCurrChart);
			EnableDoubleBuff(HarmVoltChart);
            EnableDoubleBuff(groupBoxSaveFileFormat);
			EnableDoubleBuff(tableLayoutPanelSaveFileFormat);
		}

		/// <summary>
		/// Function that gets the values from the registry
		/// </summary>
		
		private void GetSettingsFromRegistry()
		{
			// Each setting is read as a string through GetSetting(section, key, default) and then
			// converted. int.Parse throws a FormatException if the stored text is not an integer,
			// which stops the rest of the method.
			globalVar.iHfaTestSelected = int.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sHfaTestSettings","0"));
			
			globalVar.iSamplingClock = int.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sHfaSamplingClock","0"));
			globalVar.iSourceControlFlag =int.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sHfaSourceControl","0"));
			globalVar.iPpsSourceSelectFlag =int.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sPpsSourceSelect","0"));
			
			globalVar.iFlkImpRegion = int.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sHfaImpRegion","0"));
			// Impedance type and test phase fall back to "1", unlike the neighbouring settings,
			// which fall back to "0".
			globalVar.iFlkImpType = int.Parse (RegClass.registryCall.GetSetting ("HFASETTINGS","sHfaImpType","1"));			
			globalVar.iTestPhase = int.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sHfaTestPhase","1"));
			
			txtTestVolt.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sSetVolt", "230")).ToString("0.0");
			txtTestFreq.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sSetFreq", "50")).ToString("0.00");
			txtTestTime.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sSetTime", "2")).ToString("0.0");
			globalVar.iTestClassLimitsSelected = int.Parse (RegClass.registryCall.GetSetting("HARMONICTEST", "sHarmTestClass", "0"));
			// Free-text fields are copied without parsing.
			txtEquipment.Text = RegClass.registryCall.GetSetting("HARMONICTEST", "sTextEquipment", "");
			txtTcComments.Text = RegClass.registryCall.GetSetting("HARMONICTEST", "sTextComments", "");
			txtCustomer.Text = RegClass.registryCall.GetSetting("HARMONICTEST", "sTextCustomer", "");
			txtTestOperator.Text = RegClass.registryCall.GetSetting("HARMONICTEST", "sTextOperator", "");
			txtTemperature.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sTextTemperature", "25")).ToString("0.0");
			txtHumidity.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sTextHumidity", "42")).ToString("0.0");
			// Both labels show the number of the last live test, which Start saves under
			// sHFaTestNumber, so the harmonic and flicker test numbers always start out equal.
			lblHarmTestNumber.Text = RegClass.registryCall.GetSetting("HFASETTINGS", "sHFaTestNumber", "001");
			lblFlkTestNumber.Text = RegClass.registryCall.GetSetting("HFASETTINGS", "sHFaTestNumber", "001");

			// Rated and dimmer values are shown with three decimals, so a default of "1" appears
			// as "1.000".
			txtRatedIfund.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sRatedIfund", "1")).ToString("0.000");
			txtRatedPf.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sRatedPf", "1")).ToString("0.000");
			txtDimmerCurr.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sDimCurr", "1")).ToString("0.000");
			txtRatedVSD.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sRatedVsd", "123")).ToString("0.0");

			// This set is stored under separate keys from the set above, so the two groups of text
			// boxes keep independent values.
			txtJisRatedIfund.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sJisRatedIfund", "1")).ToString("0.000");
			txtJisRatedPf.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sJisRatedPf", "1")).ToString("0.000");
			txtJisDimmerCurr.Text = Convert.ToDouble(RegClass.registryCall.GetSetting("HARMONICTEST", "sJisDimCurr", "1")).ToString("0.000");

			globalVar.iFlkTestParams = int.Parse (RegClass.registryCall.GetSetting("FLICKERTEST","sFlkTestParam","0"));
			globalVar.iFlk24dmaxLimits = int.Parse (RegClass.registryCall.GetSetting("FLICKERTEST","sFlk24dmaxLimits","0"));

			// bool.Parse accepts "true" or "false" in any letter case and throws otherwise.
			globalVar.bWinVsTime = bool.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sTestProgress","true"));
			
			// The two menu items get opposite states, so exactly one of them is checked.
			inWindowsToolStripMenuItem.Checked  = globalVar.bWinVsTime;
			inTimeDomainToolStripMenuItem.Checked = !globalVar.bWinVsTime;
			
			globalVar.bDefaultSoundWave = bool.Parse (RegClass.registryCall.GetSetting("HFASETTINGS","sSoundWave","true"));
			// Same pairing as above: one item takes the stored flag and the other its negation.
			defaultSoundWaveToolStripMenuItem.Checked = globalVar.bDefaultSoundWave;
			browseSoundWaveToolStripMenuItem.Checked = ! globalVar.bDefaultSoundWave;
			
			// The default wave names are bare file names with no directory.
			globalVar.sTestPassWave = RegClass.registryCall.GetSetting("HFASETTINGS","sTestPassWave","pass.wav");
			globalVar.sTestFailWave = RegClass.registryCall.GetSetting("HFASETTINGS","sTestFailWave","fail.wav");
			// The default replay folder is ZippedData under the application's base directory and
			// ends in a backslash.
			globalVar.sReplayFilePath = RegClass.registryCall.GetSetting("HFASETTINGS","sReplayFilePath",AppDomain.CurrentDomain.BaseDirectory + "ZippedData\\");
			// Convert.ToBoolean on a string behaves like bool.Parse for "true" and "false" and
			// throws a FormatException for other text.
			globalVar.bAutoConnect = Convert.ToBoolean(RegClass.registryCall.GetSetting("INTERFACE","sAutoConnect","false"));
            // Read last, so a parse failure in any earlier setting leaves this value unread.
            globalVar.iSavedFileFormat = int.Parse(RegClass.registryCall.GetSetting("HFASETTINGS", "sSavedFileFormat", "0"));
		}
	}
}
