/*
 * Event categories; WindowsLogHelper casts the value to the entry's category number.
 */
namespace Infusion.CommonUtilities
{
    public enum EventCategory
    {
        Information
    }
}
