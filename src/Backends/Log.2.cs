/*
 * Writes messages to the Windows Application event log under a fixed source, and keeps a
 * process-wide, public in-memory list of UserEvent records. setupLogger must run before
 * createLogEntry, because it sets the source name used for writing and registers that source if it
 * is missing. The user list grows until clearUserLog is called.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace CyteVik.Backends
{
    internal static class Log
    {
        // Helper class for writing to event log
        private static string source;
        private static string log;
        public static readonly List<UserEvent> userLog = new List<UserEvent>();

        public static void setupLogger()
        {
            source = "JALNETEC Informant Server";
            log = "Application";

            // Creating an event source normally needs administrative rights.
            if (!EventLog.SourceExists(source))
                EventLog.CreateEventSource(source, log);
        }

        public static void createUserLogEntry(UserEvent uEvent)
        {
            userLog.Add(uEvent);
        }

        public static void createLogEntry(EventLogEntryType severity, string eventLogMessage)
        {
            EventLog.WriteEntry(source, eventLogMessage + System.Environment.NewLine + System.Environment.NewLine + "No details available", severity);
        }

        public static void createLogEntry(EventLogEntryType severity, string eventLogMessage, List<object> details)
        {
            // After a blank line and the heading, each detail goes on its own line in its ToString
            // form, for example the logo path and then the exception message.
            string finalMessage = eventLogMessage + System.Environment.NewLine + System.Environment.NewLine + "Additional Details: ";

            foreach (object o in details)
                finalMessage += System.Environment.NewLine + o.ToString();

            EventLog.WriteEntry(source, finalMessage, severity);
        }

        public static void clearUserLog()
        {
            userLog.Clear();
        }
    }
}
