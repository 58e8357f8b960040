/*
 * Leave record holding its time span, owner, memo, approver and approval status, as values only.
 */
namespace Shared
{
    public class Leave
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public long? IdAppUser { get; set; }

        public string FullName { get; set; }

        public DateTimeOffset Start { get; set; }

        public DateTimeOffset Finish { get; set; }

        public short TaskType { get; set; } // like [TASK_TYPE_ANNUAL_LEAVE]

        public string Memo { get; set; }

        public Guid TaskGuid { get; set; }

        public string ApprovedBy { get; set; }

        /// <summary>
        /// One of the Constants STATUS_* bytes, where 0 means pending.
        /// </summary>
        public byte Status { get; set; }
    }
}
