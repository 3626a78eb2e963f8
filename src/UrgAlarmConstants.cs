/*
 * Holds one internal constant, UrgAlarmSysMaximum, fixed at 8.
 */
namespace ZENTANIX
{
    internal sealed class UrgAlarmConstants
    {
        internal const int UrgAlarmSysMaximum = 8;
    }
}
