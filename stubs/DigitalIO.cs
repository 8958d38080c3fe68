// Stand-in for the DAQ maker's example helper DigitalIO.clsDigitalIO, which finds a board's
// digital ports. It asks the MccDaq stand-in's board, whose only port is the simulated
// USB-1608FS-Plus module's 8-bit AuxPort.

using MccDaq;

namespace DigitalIO
{
    public class clsDigitalIO
    {
        // The kinds of port a caller can ask for: 1 a port that can output, 2 one that can input.
        const int PortOut = 1;
        const int PortIn = 2;

        // Returns how many ports of the board can do what portType asks (0 when none), and
        // describes the first one: progAbility is 1 when the program can set its direction,
        // port is its type, numBits its width and firstBit its lowest bit number.
        public int FindPortsOfType(MccBoard board, int portType, out int progAbility,
            out DigitalPortType port, out int numBits, out int firstBit)
        {
            port = DigitalPortType.AuxPort;
            progAbility = 0;
            numBits = 0;
            firstBit = 0;

            bool wanted = (portType & (PortOut | PortIn)) != 0;
            if (board == null || !board.IsAttached || !wanted)
            {
                return 0;
            }

            // The module's port can be set to input or output, as a whole or bit by bit.
            port = SimulatedModule.Port;
            progAbility = 1;
            numBits = SimulatedModule.PortBits;
            return 1;
        }
    }
}
