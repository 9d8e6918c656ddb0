/*
 * Entry types whose values match EventLogEntryType, so a direct cast works.
 */
namespace Infusion.CommonUtilities
{
    public enum EventLogEntryTypeInfusion
    {
        Information = 4
    }
}
