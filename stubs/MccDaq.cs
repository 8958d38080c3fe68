// Stand-in for the MccDaq namespace of the DAQ maker's driver library (the HFA module is a
// USB-1608FS-Plus board). It is a plain device stand-in with plain values and no canned results.
//
// By default no module is attached: the inventory is empty and every board has an empty name.
// Setting the environment variable HFA_SIMULATED_MODULE to a serial number text (for example
// HFA_SIMULATED_MODULE=01ABC234) attaches one simulated USB-1608FS-Plus with that serial. The
// variable is read each time the inventory is taken.
//
// The simulated module has one 8-bit digital port (AuxPort) held in memory: each bit reads back
// what was last written to it, and a bit never written reads Low. The program reads bit 4 (Low
// means a single-phase module) and bit 0 (Low means the PAC channel map) at start-up, so the
// simulated module is a single-phase PAC module unless something writes those bits High.
//
// The module has no analog input: AInScan returns an error and starts nothing, so GetStatus
// always reports an idle scan with no data.

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MccDaq
{
    public enum DaqDeviceInterface
    {
        Any = 0
    }

    // AuxPort must stay below FirstPortA, because the program compares port types with '>'.
    public enum DigitalPortType
    {
        AuxPort = 1,
        FirstPortA = 10
    }

    public enum DigitalPortDirection
    {
        DigitalIn = 0,
        DigitalOut = 1
    }

    // The program turns these into the text "0" and "1".
    public enum DigitalLogicState
    {
        Low = 0,
        High = 1
    }

    public enum ErrorReporting
    {
        PrintAll = 0
    }

    public enum ErrorHandling
    {
        StopAll = 0
    }

    // The program assigns the literal 0 to mean Bip5Volts.
    public enum Range
    {
        Bip5Volts = 0
    }

    public enum FunctionType
    {
        AiFunction = 0
    }

    [Flags]
    public enum ScanOptions
    {
        Background = 1,
        BlockIo = 2,
        Continuous = 4,
        ExtClock = 8,
        ExtTrigger = 16
    }

    // The result of a driver call.
    public class ErrorInfo
    {
        public enum ErrorCode
        {
            NoErrors = 0,
            BadBoard,
            BadPortNum,
            BadBitNumber,
            BadArgument,
            BadRange,
            BadMemHandle,
            NotSupported
        }

        public ErrorInfo()
        {
            Value = ErrorCode.NoErrors;
        }

        internal ErrorInfo(ErrorCode code)
        {
            Value = code;
        }

        public ErrorCode Value { get; private set; }
    }

    public class ULException : Exception
    {
        internal ULException(string message) : base(message)
        {
        }
    }

    // Describes one device found by DaqDeviceManager.
    public class DaqDeviceDescriptor
    {
        internal DaqDeviceDescriptor(string uniqueId)
        {
            UniqueID = uniqueId;
        }

        // The device's serial number.
        public string UniqueID { get; private set; }
    }

    // The state of the one simulated module, shared by every MccBoard object.
    internal static class SimulatedModule
    {
        internal const string EnvironmentVariable = "HFA_SIMULATED_MODULE";
        internal const string Name = "USB-1608FS-Plus";
        internal const DigitalPortType Port = DigitalPortType.AuxPort;
        internal const int PortBits = 8;

        // Null when no module is attached.
        internal static DaqDeviceDescriptor Descriptor;
        // The board number CreateDaqDevice gave the module, or -1 when it has none.
        internal static int BoardNum = -1;
        // The digital port's bits, bit n of the value being line n.
        internal static int PortValue;

        // Attaches, keeps or drops the module according to the environment variable.
        internal static void Refresh()
        {
            string serial = (Environment.GetEnvironmentVariable(EnvironmentVariable) ?? "").Trim();
            if (serial == "")
            {
                Descriptor = null;
                BoardNum = -1;
                PortValue = 0;
            }
            else if (Descriptor == null || Descriptor.UniqueID != serial)
            {
                Descriptor = new DaqDeviceDescriptor(serial);
                BoardNum = -1;
                PortValue = 0;
            }
        }

        internal static bool IsAt(int boardNum)
        {
            return Descriptor != null && boardNum == BoardNum;
        }
    }

    public static class DaqDeviceManager
    {
        // The stand-in never reads an InstaCal configuration, so there is nothing to ignore.
        public static void IgnoreInstaCal()
        {
        }

        // Lists the simulated module if one is attached, otherwise returns an empty list.
        public static DaqDeviceDescriptor[] GetDaqDeviceInventory(DaqDeviceInterface interfaceType)
        {
            SimulatedModule.Refresh();
            if (SimulatedModule.Descriptor == null)
            {
                return new DaqDeviceDescriptor[0];
            }
            return new DaqDeviceDescriptor[] { SimulatedModule.Descriptor };
        }

        // Gives the attached module the board number. Creating it again moves it to the new number.
        public static MccBoard CreateDaqDevice(int boardNum, DaqDeviceDescriptor descriptor)
        {
            if (boardNum < 0)
            {
                throw new ULException("Invalid board number " + boardNum + ".");
            }
            if (descriptor == null || SimulatedModule.Descriptor == null
                || descriptor.UniqueID != SimulatedModule.Descriptor.UniqueID)
            {
                throw new ULException("The device is not attached.");
            }
            SimulatedModule.BoardNum = boardNum;
            return new MccBoard(boardNum);
        }

        // Frees the board number held by the module.
        public static void ReleaseDaqDevice(MccBoard board)
        {
            if (board != null && SimulatedModule.IsAt(board.BoardNum))
            {
                SimulatedModule.BoardNum = -1;
            }
        }
    }

    // One board number. It acts on the simulated module when the module holds that number,
    // otherwise every call returns BadBoard.
    public class MccBoard
    {
        static readonly DaqDeviceDescriptor noDescriptor = new DaqDeviceDescriptor("");

        public MccBoard(int boardNum)
        {
            BoardNum = boardNum;
        }

        internal int BoardNum { get; private set; }

        internal bool IsAttached
        {
            get { return SimulatedModule.IsAt(BoardNum); }
        }

        // Empty, never null, when no module holds this board number.
        public string BoardName
        {
            get { return IsAttached ? SimulatedModule.Name : ""; }
        }

        public DaqDeviceDescriptor Descriptor
        {
            get { return IsAttached ? SimulatedModule.Descriptor : noDescriptor; }
        }

        public ErrorInfo FlashLED()
        {
            return Result(IsAttached ? ErrorInfo.ErrorCode.NoErrors : ErrorInfo.ErrorCode.BadBoard);
        }

        // Converts a 16-bit raw reading to volts: the range's span split into 65536 steps.
        public ErrorInfo ToEngUnits(Range range, ushort dataVal, out float engUnits)
        {
            if (range != Range.Bip5Volts)
            {
                engUnits = 0f;
                return Result(ErrorInfo.ErrorCode.BadRange);
            }
            engUnits = -5f + 10f * dataVal / 65536f;
            return Result(ErrorInfo.ErrorCode.NoErrors);
        }

        // No scan ever runs, so the status is idle with no samples and no last index.
        public ErrorInfo GetStatus(out short status, out int curCount, out int curIndex, FunctionType functionType)
        {
            status = 0;
            curCount = 0;
            curIndex = -1;
            return Result(IsAttached ? ErrorInfo.ErrorCode.NoErrors : ErrorInfo.ErrorCode.BadBoard);
        }

        public ErrorInfo StopBackground(FunctionType functionType)
        {
            return Result(IsAttached ? ErrorInfo.ErrorCode.NoErrors : ErrorInfo.ErrorCode.BadBoard);
        }

        // Checks the channel queue: up to 8 entries, channels 0 to 7.
        public ErrorInfo ALoadQueue(short[] chanArray, Range[] gainArray, int count)
        {
            if (!IsAttached)
            {
                return Result(ErrorInfo.ErrorCode.BadBoard);
            }
            if (chanArray == null || gainArray == null || count < 1 || count > 8
                || count > chanArray.Length || count > gainArray.Length)
            {
                return Result(ErrorInfo.ErrorCode.BadArgument);
            }
            for (int i = 0; i < count; i++)
            {
                if (chanArray[i] < 0 || chanArray[i] > 7)
                {
                    return Result(ErrorInfo.ErrorCode.BadArgument);
                }
            }
            return Result(ErrorInfo.ErrorCode.NoErrors);
        }

        // The simulated module has no analog input, so no scan starts and the buffer is untouched.
        public ErrorInfo AInScan(int lowChan, int highChan, int numPoints, ref int rate, Range range,
            IntPtr memHandle, ScanOptions options)
        {
            return Result(IsAttached ? ErrorInfo.ErrorCode.NotSupported : ErrorInfo.ErrorCode.BadBoard);
        }

        // The port's lines are latches, so the direction is accepted and changes nothing.
        public ErrorInfo DConfigPort(DigitalPortType portType, DigitalPortDirection direction)
        {
            return Result(CheckPort(portType));
        }

        public ErrorInfo DConfigBit(DigitalPortType portType, int bitNum, DigitalPortDirection direction)
        {
            return Result(CheckBit(portType, bitNum));
        }

        // Reads back the last value written to the bit; Low if it was never written.
        public ErrorInfo DBitIn(DigitalPortType portType, int bitNum, out DigitalLogicState bitValue)
        {
            ErrorInfo.ErrorCode code = CheckBit(portType, bitNum);
            bitValue = DigitalLogicState.Low;
            if (code == ErrorInfo.ErrorCode.NoErrors && (SimulatedModule.PortValue & (1 << bitNum)) != 0)
            {
                bitValue = DigitalLogicState.High;
            }
            return Result(code);
        }

        public ErrorInfo DBitOut(DigitalPortType portType, int bitNum, DigitalLogicState bitValue)
        {
            ErrorInfo.ErrorCode code = CheckBit(portType, bitNum);
            if (code == ErrorInfo.ErrorCode.NoErrors)
            {
                if (bitValue == DigitalLogicState.High)
                {
                    SimulatedModule.PortValue |= 1 << bitNum;
                }
                else
                {
                    SimulatedModule.PortValue &= ~(1 << bitNum);
                }
            }
            return Result(code);
        }

        // Writes all 8 lines at once; values above 255 do not fit the port.
        public ErrorInfo DOut(DigitalPortType portType, ushort dataValue)
        {
            ErrorInfo.ErrorCode code = CheckPort(portType);
            if (code == ErrorInfo.ErrorCode.NoErrors && dataValue >= (1 << SimulatedModule.PortBits))
            {
                code = ErrorInfo.ErrorCode.BadArgument;
            }
            if (code == ErrorInfo.ErrorCode.NoErrors)
            {
                SimulatedModule.PortValue = dataValue;
            }
            return Result(code);
        }

        ErrorInfo.ErrorCode CheckPort(DigitalPortType portType)
        {
            if (!IsAttached)
            {
                return ErrorInfo.ErrorCode.BadBoard;
            }
            return portType == SimulatedModule.Port ? ErrorInfo.ErrorCode.NoErrors : ErrorInfo.ErrorCode.BadPortNum;
        }

        ErrorInfo.ErrorCode CheckBit(DigitalPortType portType, int bitNum)
        {
            ErrorInfo.ErrorCode code = CheckPort(portType);
            if (code == ErrorInfo.ErrorCode.NoErrors && (bitNum < 0 || bitNum >= SimulatedModule.PortBits))
            {
                code = ErrorInfo.ErrorCode.BadBitNumber;
            }
            return code;
        }

        static ErrorInfo Result(ErrorInfo.ErrorCode code)
        {
            return new ErrorInfo(code);
        }
    }

    // Driver-wide services: error settings and the unmanaged sample buffers scans write into.
    public static class MccService
    {
        // The live buffers and their sizes in samples.
        static readonly Dictionary<IntPtr, int> buffers = new Dictionary<IntPtr, int>();

        // The stand-in never shows dialogs or stops, so the settings change nothing.
        public static ErrorInfo ErrHandling(ErrorReporting reporting, ErrorHandling handling)
        {
            return new ErrorInfo();
        }

        // Allocates a zeroed buffer of count 16-bit samples; IntPtr.Zero if count is not positive.
        public static IntPtr WinBufAllocEx(int count)
        {
            if (count <= 0)
            {
                return IntPtr.Zero;
            }
            IntPtr handle = Marshal.AllocHGlobal(count * 2);
            Marshal.Copy(new byte[count * 2], 0, handle, count * 2);
            lock (buffers)
            {
                buffers[handle] = count;
            }
            return handle;
        }

        // Frees a buffer from WinBufAllocEx. Freeing it a second time only returns an error.
        public static ErrorInfo WinBufFreeEx(IntPtr memHandle)
        {
            lock (buffers)
            {
                if (!buffers.Remove(memHandle))
                {
                    return new ErrorInfo(ErrorInfo.ErrorCode.BadMemHandle);
                }
            }
            Marshal.FreeHGlobal(memHandle);
            return new ErrorInfo();
        }

        // Copies count samples, starting at sample firstPoint of the buffer, to the start of dataArray.
        public static ErrorInfo WinBufToArray(IntPtr memHandle, ushort[] dataArray, int firstPoint, int count)
        {
            lock (buffers)
            {
                int size;
                if (!buffers.TryGetValue(memHandle, out size))
                {
                    return new ErrorInfo(ErrorInfo.ErrorCode.BadMemHandle);
                }
                if (dataArray == null || firstPoint < 0 || count < 0 || count > dataArray.Length
                    || firstPoint + count > size)
                {
                    return new ErrorInfo(ErrorInfo.ErrorCode.BadArgument);
                }
                short[] samples = new short[count];
                Marshal.Copy(memHandle + firstPoint * 2, samples, 0, count);
                Buffer.BlockCopy(samples, 0, dataArray, 0, count * 2);
            }
            return new ErrorInfo();
        }
    }
}
