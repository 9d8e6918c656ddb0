/*
 * Writes one Windows event log entry under the "Infusion Service" source.
 */
using System;
using System.Diagnostics;

namespace Infusion.CommonUtilities.Helpers
{
    public static class WindowsLogHelper
    {
        public static void LogEvent(EventLogEntryTypeInfusion entryType, EventCategory category, string detail, string message)
        {
            // A null or empty detail leaves the message unchanged; otherwise the detail follows on
            // its own line.
            if (!String.IsNullOrEmpty(detail))
            {
                message += Environment.NewLine + detail;
            }
            EventLog.WriteEntry("Infusion Service", message, (EventLogEntryType)entryType, 0, (short)category);
        }
    }
}
