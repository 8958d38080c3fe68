using DigitalIO;
using ErrorDefs;
using MccDaq;
using System;
using System.Windows.Forms;

namespace Hfa
{
    //Class for handling the configuration and management of an MCC DaqBoard device (instacal)
    //IMPORTANT - Exit this Project before running Instacal, otherwise it wont work
    class MccDaqTasks
    {
        #region Variable

        /// <summary>
        /// Digital methods act on DaqBoard, which GetBoardInfo replaces with the matched device.
        /// Analog methods act on daq, built from globalVar.iBoardNum.
        /// </summary>
        MccBoard DaqBoard = new MccBoard(0);
        DigitalIO.clsDigitalIO DioProps = new DigitalIO.clsDigitalIO();
        MccBoard daq = new MccBoard(globalVar.iBoardNum);
        ErrorInfo mdei = new ErrorInfo();

        public DaqDeviceDescriptor[] inventory;
        //Defines the port number
        MccDaq.DigitalPortType PortNum;
        //Defines the port signal direction
        MccDaq.DigitalPortDirection Direction;

        #endregion

        public string GetBoardID()
        {
            bool bdFound = false;
            string bdID = "";

            // Any failure during discovery returns an empty ID instead of throwing, and leaves
            // globalVar.sModuleSn unchanged.
            try
            {
                GetBoardInfo(out bdID, out bdFound);

                // This is also written when no board matches, so the stored serial becomes empty.
                globalVar.sModuleSn = bdID; 
            }
            catch
            {
                //There is an issue in need to install Instacal
                bdID = "";
            }
            return bdID;
        }

        public void GetBoardInfo(out string bdID, out bool bdFound)
        {
            // Information for the creation of the new config file is acquired, for present Daq board
            bdID = "";
            bdFound = false;

            // Devices come from runtime discovery, not from the InstaCal configuration.
            MccDaq.DaqDeviceManager.IgnoreInstaCal();

            // Find a list of all Daq Devices on any interface.
            inventory = MccDaq.DaqDeviceManager.GetDaqDeviceInventory(MccDaq.DaqDeviceInterface.Any);
            // With an empty inventory the loop is skipped, so bdID stays empty and bdFound stays
            // false.
            int numDaqDevices = inventory.Length;

            // Check whether any device have been found
            if (numDaqDevices > 0)
            {
                // Create a device object and assign it a device from the inventory
                for (short i = 0; i < numDaqDevices; i++)
                {
                    try
                    {
                        // The board number given to each device is its index in the inventory.
                        DaqBoard = MccDaq.DaqDeviceManager.CreateDaqDevice(i, inventory[i]);

                        // This is a substring match, and only the first matching device is kept.
                        if (DaqBoard.BoardName.Contains("1608FS-Plus"))
                        {
                            //Get the board ID
                            bdID = DaqBoard.Descriptor.UniqueID;
                            bdFound = true;
                            // Blink the LED
                            DaqBoard.FlashLED();
                            // The matching device stays created in DaqBoard, and later inventory
                            // entries are never created.
                            break;
                        }
                        else
                        {
                            // A device that does not match is released, so its board number is not
                            // held.
                            MccDaq.DaqDeviceManager.ReleaseDaqDevice(DaqBoard);
                        }
                    }
                    catch (ULException ULe)
                    {
                        // A device that throws shows a message, and the search goes on with the
                        // next one.
                        MessageBox.Show(ULe.Message, "No HFA detected");
                    }
                }
            }
        }

        /// <summary>
        /// This runs at the start of each digital port setup, so later UL calls use these error
        /// settings.
        /// </summary>
        private void InitUL()
        {
            //Report errors to handle all error returns
            clsErrorDefs.ReportError = MccDaq.ErrorReporting.PrintAll;
            clsErrorDefs.HandleError = MccDaq.ErrorHandling.StopAll;
            //Initialize the UL.  Required for CB.DLLs
            MccDaq.MccService.ErrHandling(clsErrorDefs.ReportError, clsErrorDefs.HandleError);
        }

        //Finds the number of the first board whose name contains the given text
        public int GetBoardNum(string dev)
        {
            // Board numbers 0 to 98 are checked. The first name containing dev wins, and -1 means
            // none matched.
            int maxBoards = 99;

            for(int i = 0; i < maxBoards; i++)
            {
                MccDaq.MccBoard board = new MccBoard(i);
                if(board.BoardName.Contains(dev))
                {
                    board.FlashLED();
                    return i;
                }
            }
            return -1;
        }
     
        //Converts the given 16-bit raw reading to engineering units (volts)
        //In our case the raw unsigned binary value of the data returned from the A/D conversion
        public void ConvertToEngUnits(Range range, ushort dataVal, out float dataOut)
        {
            // The volts depend on the span of range, so the same raw value converts differently
            // for each range.
            daq.ToEngUnits(range, dataVal, out dataOut);
        }

        //Gets status of background operation
        public ErrorInfo GetStatus(out short status, out int count, out int index, MccDaq.FunctionType fType)
        {
            mdei = daq.GetStatus(out status, out count, out index, fType);

            return mdei;
        }

        //Stop all operations being performed in the background by the UL.
        public ErrorInfo StopBackGroundTasks(MccDaq.FunctionType fType)
        {
            mdei = daq.StopBackground(fType);

            return mdei;
        }

        //Loads the output queue for paced analog operations
        public ErrorInfo LoadQueue(short[] array, Range[] rarray, int count)
        {
            mdei = daq.ALoadQueue(array, rarray, count);

            return mdei;
        }

        //Acquires a A/D dataset
        public ErrorInfo ScanAnalogInputs(int lowchannel, int highchannel, int numofpoints, ref int rate,
            Range range, IntPtr mhandle, ScanOptions options)
        {
            // rate is passed by ref so the library can return the rate it actually used. mhandle
            // must hold numofpoints samples.
            mdei = daq.AInScan(lowchannel, highchannel, numofpoints, ref rate, range, mhandle, options);

            return mdei;

        }

        //Checks error info
        public int IsError(ErrorInfo e)
        {
            // Any code other than NoErrors counts as an error, including warnings.
            if (e.Value != MccDaq.ErrorInfo.ErrorCode.NoErrors)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        //Reads the bits of the digital port
        public string ReadDioPort(out int NumPorts, out string PortName)
        {
            string sStatus="", sStatusAll="";
            int value, ports,  portlowbit,  portnumbits;
            DigitalLogicState bitValue;
            DigitalPortType   DesiredPortType = MccDaq.DigitalPortType.AuxPort;

            InitUL();
            // Get the necessary information about the device.
            int portSize = 2 ;
            // This sets the PortNum field, which WriteDioBit, ReadDioBit and hsbSetDOutVal_Change
            // also use.
            NumPorts = DioProps.FindPortsOfType(DaqBoard, portSize,
                                              out ports, out PortNum,
                                              out portnumbits, out portlowbit);
            //Read at most 8 bits
            if (portnumbits > 8)
                portnumbits = 8;

            // If the port is configurable, set it to input.
            if (NumPorts != 0  && ports == 1)
            {
                Direction = MccDaq.DigitalPortDirection.DigitalIn;
                DaqBoard.DConfigPort(PortNum, Direction);
            }
            // Cycle through the bits, reading them.
            value = portlowbit;
            // Ports numbered above AuxPort are read through FirstPortA instead of PortNum.
            if (PortNum > DesiredPortType)
                DesiredPortType = MccDaq.DigitalPortType.FirstPortA;

            // Bits are read from portlowbit upward and joined with commas, for example
            // "0,1,0,0,0,0,0,1". If no bits are found, the result is empty.
            for (int j = 0; j < portnumbits; j++)
            {
                value = portlowbit + j;
                DaqBoard.DBitIn(DesiredPortType, value, out bitValue);
                sStatus = Convert.ToInt32(bitValue).ToString("0");
                if (j == (portnumbits - 1))
                    sStatusAll += sStatus;
                else sStatusAll += sStatus + ",";
            }
            // This reports the port that was read, which can differ from PortNum.
            PortName = DesiredPortType.ToString();

            return sStatusAll;

        }

        //Configures a single bit of the digital port as input or output
        public void ConfigureDioBitPort(int bitNum, int inputOutput)
        {
            InitUL();
            int portSize = 1;
            int ports, portlowbit,  portnumbits;
            // Nothing is configured when no port is found. An inputOutput of 1 means input, and
            // any other value means output.
            if (DioProps.FindPortsOfType(DaqBoard, portSize,
                out ports, out PortNum,  out portnumbits, out portlowbit) != 0)
            {
                if (inputOutput == 1) //input
                {
                    Direction = MccDaq.DigitalPortDirection.DigitalIn;
                    DaqBoard.DConfigBit(PortNum, bitNum, Direction);
                }
                else //Output
                {
                    Direction = MccDaq.DigitalPortDirection.DigitalOut;
                    DaqBoard.DConfigBit(PortNum, bitNum, Direction);
                }
                
            }

        }

        public void WriteDioBit(int bitNum, MccDaq.DigitalLogicState bitVal)
        {
            // This uses PortNum from the last port lookup, so a lookup must run first.
            DaqBoard.DBitOut(PortNum, bitNum, bitVal);
        }

        public string ReadDioBit(int bitNum)
        {
            MccDaq.DigitalPortType desiredPortType = MccDaq.DigitalPortType.AuxPort;
            // This uses the same port mapping as ReadDioPort, so single-bit reads match the port
            // read.
            if (PortNum > desiredPortType)
                desiredPortType = MccDaq.DigitalPortType.FirstPortA;

            MccDaq.DigitalLogicState bitValue;
            DaqBoard.DBitIn(desiredPortType, bitNum, out bitValue);
            return Convert.ToInt32(bitValue).ToString("0");
        }

        //Writes the given value to the digital port
        public void hsbSetDOutVal_Change(int newScrollValue)
        {
            // The cast keeps the low 16 bits: 70000 becomes 4464, and -1 becomes 65535.
            ushort outputval = (ushort)(newScrollValue);
            DaqBoard.DOut(PortNum, outputval);
        }





    }
}
