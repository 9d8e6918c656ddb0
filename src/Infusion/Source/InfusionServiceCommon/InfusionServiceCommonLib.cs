/*
 * Logs service start and stop as information entries through WindowsLogHelper.
 */
using Infusion.CommonUtilities;
using Infusion.CommonUtilities.Helpers;
using System;

namespace InfusionServiceCommon
{
    public class InfusionServiceCommonLib
    {
        public void StartService(string[] args)
        {
            // The arguments become the detail, joined by spaces: args a and b log "Service
            // started", then a newline and "a b".
            WindowsLogHelper.LogEvent(EventLogEntryTypeInfusion.Information, EventCategory.Information, String.Join(" ", args), "Service started");
        }

        public void StopService()
        {
            WindowsLogHelper.LogEvent(EventLogEntryTypeInfusion.Information, EventCategory.Information, String.Empty, "Service stopped");
        }
    }
}
