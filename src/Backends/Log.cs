using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Linq;
using System.Windows.Forms;

namespace CyteVik.Backends {
    /// <summary>
    /// Holds the server's event-log source and an in-memory list of user events. setupLogger must
    /// run before either createLogEntry overload, since source is only assigned there.
    /// </summary>
    static class Log {

        //A list of user-generated events.
        public static readonly List<UserEvent> userLog = new List<UserEvent>();

        //The event source name used when creating log entries.
        private static string source;

        //The name of the event log that the source writes to.
        private static string log;

        //Registers the application's event source so the server's entries can be told apart from
        //those of other apps in the "Application" log.
        public static void setupLogger() {

            //Initialize the source and log names the logger uses to create logs.
            source = "JALNETEC Informant Server";
            log = "Application";

            //Register the event source in the "Application" log if it doesn't exist yet.
            if (!EventLog.SourceExists(source)) {
                // Creating a source needs rights to write the event log registration, so this call
                // can fail where SourceExists already reports false for an unprivileged account.
                EventLog.CreateEventSource(source, log);
            }
        }
        /// Adds an instance of the UserEvent class to the static userLog list. This method formalizes
        /// the process for adding a userlog to the static datastructure.
        /// <param name="uEvent">UserEvent instance which is being added to the list of UserEvents.</param>
        public static void createUserLogEntry(UserEvent uEvent) {
            userLog.Add(uEvent);
        }

        /// This method writes a server-side log, given a Event Type and a description.
        /// <param name="severity">The event type to be recorded in the Event Log.</param>
        /// <param name="eventLogMessage">The message to be associated and logged with the given event type.</param>
        public static void createLogEntry(EventLogEntryType severity, string eventLogMessage) {

            //We display the default message in the event that no further details are available.
            EventLog.WriteEntry(source, eventLogMessage + Environment.NewLine + Environment.NewLine + "No details available", severity);
        }

        /// This method writes a server-side log, given a Event Type and a description.
        /// <param name="severity">The event type to be recorded in the Event Log.</param>
        /// <param name="eventLogMessage">The message to be associated and logged with the given event type.</param>
        /// <param name="details">Additional details appended to the message, one per line.</param>
        public static void createLogEntry(EventLogEntryType severity, string eventLogMessage, List<object> details) {

            
            // Entry layout is the message, a blank line, the heading, then one detail per line.
            // For example, "Logo not found" with one detail "C:\x.png" gives three text lines plus
            // the blank one.
            string detailsToLog = eventLogMessage + Environment.NewLine + Environment.NewLine + "Additional Details: ";

            // details must not be null, and no item in it may be null, because each one is passed
            // to ToString.
            foreach(object o in details) {
                detailsToLog += Environment.NewLine + o.ToString();
            }

            //Then, when we write an entry for the Application Event Log, we include the details parameter as well.
            EventLog.WriteEntry(source, detailsToLog, severity);

        }

        /// When the user log reaches a certain limit, we need to clear the static list.
        public static void clearUserLog() {
            userLog.Clear();
        }

    }

}
