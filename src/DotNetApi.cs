using System;
using NationalInstruments.Visa;

namespace NiVisa
{
    /// <summary>
    /// The program's instrument wrapper over VISA. One connection is shared by every instance,
    /// since the code makes new instances and writes through them without reopening.
    /// </summary>
    public class DotNetApi
    {
        private static MessageBasedSession session;

        public void OpenConnection(string resource)
        {
            CloseConnection();
            using (ResourceManager visaMan = new ResourceManager())
            {
                session = (MessageBasedSession)visaMan.Open(resource);
            }
            // A serial resource runs at the baud rate chosen for it (globalVar.sBaudRate).
            if (session is SerialSession)
            {
                ((SerialSession)session).BaudRate = Int32.Parse(Hfa.globalVar.sBaudRate);
            }
        }

        public void WriteData(string command)
        {
            session.RawIO.Write(command);
        }

        /// <summary>
        /// Returns the reply to command, or the text "null" when there is none.
        /// </summary>
        public string QueryData(string command)
        {
            try
            {
                session.RawIO.Write(command);
                return session.RawIO.ReadString();
            }
            catch (Exception)
            {
                return "null";
            }
        }

        public void CloseConnection()
        {
            if (session != null)
            {
                session.Dispose();
                session = null;
            }
        }
    }
}
