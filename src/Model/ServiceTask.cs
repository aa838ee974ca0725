/*
 * Tracks a background service job's progress as CurrentTasks out of TotalTasks, with error
 * details.
 */
using System;

namespace Model
{
    [Serializable]
    public class ServiceTask
    {
        public String Info { get; set; }
        public int TotalTasks { get; set; }
        public int CurrentTasks { get; set; }

        /// <summary>
        /// Status is a bare integer with no values defined here.
        /// </summary>
        public int Status { get; set; }

        public Guid id { get; set; }
        public String ServiceName { get; set; }
        /// <summary>
        /// Start and end times stay null until assigned.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }

        public bool IsError { set; get; }
        public String ErrorInfo { get; set; }
    }
}
