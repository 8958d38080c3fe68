// Stand-in for the VISA .NET libraries (namespaces Ivi.Visa and NationalInstruments.Visa): only the
// members the program and its own NiVisa.DotNetApi wrapper use. There is no real instrument I/O.
// Behind every resource sits a plain stand-in instrument: it answers the identity query (*IDN?),
// remembers the value each command set and answers that command's query from it, and appends every
// command it receives to a log file.
// Environment variables (read at each use):
//   HFA_VISA_LOG        path of the command log (default visa-commands.log in the current directory);
//                       one line per command written: resource name, a tab, then the command
//   HFA_VISA_RESOURCES  extra resource names that ResourceManager.Find lists (comma-separated)
//   HFA_VISA_SILENT     resource names whose instrument never answers, so every read after a query
//                       throws Ivi.Visa.IOTimeoutException (comma-separated)
//   HFA_VISA_IDN        the identity reply (default "Stand-in,AC Source,0,1.0")
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ivi.Visa
{
    public enum AccessModes
    {
        None = 0
    }

    public class VisaException : Exception
    {
        public VisaException(string message) : base(message)
        {
        }
    }

    // Thrown by a read when the instrument sends no reply within the session's timeout.
    public class IOTimeoutException : VisaException
    {
        public IOTimeoutException(string message) : base(message)
        {
        }
    }
}

namespace NationalInstruments.Visa
{
    public sealed class ResourceManager : IDisposable
    {
        // Resource names that are always present.
        private static readonly string[] DefaultResources = { "GPIB0::1::INSTR", "ASRL1::INSTR" };

        // Lists the resources whose names match a VISA search pattern such as "?*" or "ASRL?*INSTR"
        // ('?' is any one character, '*' repeats the previous item, case is ignored).
        public IEnumerable<string> Find(string pattern)
        {
            var regex = new StringBuilder("^");
            foreach (char c in pattern ?? "?*")
            {
                if (c == '?')
                {
                    regex.Append('.');
                }
                else if ("*+[]^".IndexOf(c) >= 0)
                {
                    regex.Append(c);
                }
                else
                {
                    regex.Append(Regex.Escape(c.ToString()));
                }
            }
            regex.Append('$');
            var match = new Regex(regex.ToString(), RegexOptions.IgnoreCase);
            return DefaultResources.Concat(StandInInstrument.NamesFromEnvironment("HFA_VISA_RESOURCES"))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Where(name => match.IsMatch(name))
                .ToList();
        }

        // Opens a message-based session; serial (ASRL) resources give a SerialSession.
        public MessageBasedSession Open(string resourceName)
        {
            if (resourceName != null && resourceName.Trim().StartsWith("ASRL", StringComparison.OrdinalIgnoreCase))
            {
                return new SerialSession(resourceName, Ivi.Visa.AccessModes.None, 2000);
            }
            return new MessageBasedSession(resourceName, 2000);
        }

        public void Dispose()
        {
        }
    }

    // A session with one resource; text goes to and from its instrument through RawIO.
    public class MessageBasedSession : IDisposable
    {
        internal MessageBasedSession(string resourceName, int timeoutMilliseconds)
        {
            if (string.IsNullOrWhiteSpace(resourceName))
            {
                throw new Ivi.Visa.VisaException("Resource not found: the resource name is empty.");
            }
            ResourceName = resourceName.Trim();
            TimeoutMilliseconds = timeoutMilliseconds;
            RawIO = new MessageBasedRawIO(this);
        }

        public string ResourceName { get; private set; }

        public int TimeoutMilliseconds { get; set; }

        public MessageBasedRawIO RawIO { get; private set; }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }

    public class MessageBasedRawIO
    {
        private readonly MessageBasedSession session;

        // The reply to the last query written and not yet read, or null.
        private string pendingReply;

        internal MessageBasedRawIO(MessageBasedSession session)
        {
            this.session = session;
        }

        // Sends one command line (or several joined by ';') to the instrument.
        public void Write(string command)
        {
            CheckOpen();
            pendingReply = StandInInstrument.Receive(session.ResourceName, command ?? "");
        }

        // Reads the reply to the last query, without a line terminator.
        public string ReadString()
        {
            CheckOpen();
            string reply = pendingReply;
            pendingReply = null;
            if (reply == null)
            {
                throw new Ivi.Visa.IOTimeoutException("Timeout expired before the read on " + session.ResourceName + " completed.");
            }
            return reply;
        }

        private void CheckOpen()
        {
            if (session.IsDisposed)
            {
                throw new ObjectDisposedException(session.ResourceName);
            }
        }
    }

    // A serial (ASRL) session. The baud rate is kept per resource, so a later session on the
    // same resource (for example the one DotNetApi opens) has the rate set earlier.
    public class SerialSession : MessageBasedSession
    {
        public SerialSession(string resourceName, Ivi.Visa.AccessModes accessModes, int timeoutMilliseconds)
            : base(resourceName, timeoutMilliseconds)
        {
        }

        public int BaudRate
        {
            get { return StandInInstrument.GetBaudRate(ResourceName); }
            set { StandInInstrument.SetBaudRate(ResourceName, value); }
        }
    }

    // The stand-in instruments, one per resource name (case ignored).
    internal static class StandInInstrument
    {
        private static readonly object Gate = new object();
        private static readonly Dictionary<string, Dictionary<string, string>> Settings =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, int> BaudRates =
            new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        // Logs the command text and acts on it; returns the reply if it held a query, else null.
        public static string Receive(string resource, string text)
        {
            lock (Gate)
            {
                string line = text.TrimEnd('\r', '\n');
                string logPath = Environment.GetEnvironmentVariable("HFA_VISA_LOG");
                if (string.IsNullOrEmpty(logPath))
                {
                    logPath = "visa-commands.log";
                }
                File.AppendAllText(logPath, resource + "\t" + line + Environment.NewLine);

                if (NamesFromEnvironment("HFA_VISA_SILENT").Contains(resource, StringComparer.OrdinalIgnoreCase))
                {
                    return null;
                }

                Dictionary<string, string> settings;
                if (!Settings.TryGetValue(resource, out settings))
                {
                    settings = new Dictionary<string, string>();
                    Settings[resource] = settings;
                }

                // Replies to several queries in one line are joined by ';', as SCPI does.
                var replies = new List<string>();
                foreach (string part in line.Split(';'))
                {
                    string reply = Handle(settings, part.Trim());
                    if (reply != null)
                    {
                        replies.Add(reply);
                    }
                }
                return replies.Count > 0 ? string.Join(";", replies) : null;
            }
        }

        // "HEADER value" stores value under HEADER; "HEADER?" answers the stored value ("0" if none).
        private static string Handle(Dictionary<string, string> settings, string command)
        {
            if (command.Length == 0)
            {
                return null;
            }

            int mark = command.IndexOf('?');
            if (mark >= 0)
            {
                string header = Header(command.Substring(0, mark));
                if (header == "*IDN")
                {
                    string identity = Environment.GetEnvironmentVariable("HFA_VISA_IDN");
                    return string.IsNullOrEmpty(identity) ? "Stand-in,AC Source,0,1.0" : identity;
                }
                if (header == "*OPC")
                {
                    return "1";
                }
                if (header.StartsWith("SYST") && header.Contains(":ERR"))
                {
                    return "0,\"No error\"";
                }
                string value;
                return settings.TryGetValue(header, out value) ? value : "0";
            }

            int space = command.IndexOfAny(new[] { ' ', '\t' });
            string name = Header(space < 0 ? command : command.Substring(0, space));
            if (name == "*RST")
            {
                settings.Clear();
            }
            else
            {
                settings[name] = space < 0 ? "" : command.Substring(space + 1).Trim();
            }
            return null;
        }

        // Headers compare without case and without a leading colon (":OUTP:STAT" is "OUTP:STAT").
        private static string Header(string text)
        {
            return text.Trim().TrimStart(':').ToUpperInvariant();
        }

        public static int GetBaudRate(string resource)
        {
            lock (Gate)
            {
                int rate;
                return BaudRates.TryGetValue(resource, out rate) ? rate : 9600;
            }
        }

        public static void SetBaudRate(string resource, int rate)
        {
            lock (Gate)
            {
                BaudRates[resource] = rate;
            }
        }

        // Splits a comma-separated environment variable into trimmed, non-empty names.
        public static IEnumerable<string> NamesFromEnvironment(string variable)
        {
            return (Environment.GetEnvironmentVariable(variable) ?? "").Split(',').Select(name => name.Trim()).Where(name => name.Length > 0).ToList();
        }
    }
}
