namespace Hfa
{
    /// <summary>
    /// IEC harmonic limit codes (globalVar.iTestClassLimitsSelected) that the code names.
    /// </summary>
    public enum ClassType
    {
        ClsA = 0,
        ClsD = 3,
        ClsC = 6
    }

    /// <summary>
    /// Limit codes for which the status bar tells whether the measured or the rated value feeds
    /// the limits: 4 Class C rated, 5 Class C dimmer, 7 Class D rated. The X14110 pair is no
    /// limit code of this program.
    /// </summary>
    public enum testStandard
    {
        Iec61000GtStd = 4,
        Iec555BlankingStd = 5,
        Iec555Blanking2MinStd = 7,
        X14110L = -1,
        X14110x2 = -2
    }

    public class initDevice
    {
        /// <summary>
        /// Indexes into globalVar.sCustomCommands, in the order of globalVar.CustomCmds.
        /// </summary>
        public enum Commands
        {
            ID = 0,
            OutputPhase = 1,
            OutputRange = 2,
            OutputVoltage = 3,
            CurrentLimitSetting = 4,
            CurrentLimitValue = 5,
            OutputFrequency = 6,
            ImpedanceState = 7,
            ImpedanceValueR = 8,
            ImpedanceValueL = 9,
            ACSourceOutputState = 10,
            TriggerCommand = 11,
            ERR = 12
        }
    }

    public class CfBuildingBlocks
    {
        public class outputPortMode
        {
            /// <summary>
            /// Port direction code for the DIO port; any value other than 1 configures output.
            /// </summary>
            public const int FIRSTPORTA = 10;
        }
    }
}
