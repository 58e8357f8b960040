/*
 * Working-time settings: weekend days, daily working seconds, check-in time, short leave limit,
 * timeboxing flag and a refresh timestamp.
 */
namespace Shared
{
    public class WorkEnvironment
    {
        /// <summary>
        /// Starts as an empty list, so no day counts as a weekend until it is filled.
        /// </summary>
        public IList<DayOfWeek> WeekEndDays { get; set; } = new List<DayOfWeek>();

        public int WorkingSecondsPerDay { get; set; }

        public TimeOnly CheckInTime { get; set; }

        public DateTimeOffset LastRefresh { get; set; }

        public int MaxShortLeaveSeconds { get; set; }

        public bool IsTimeBoxingEnabled { get; set; }
    }
}
