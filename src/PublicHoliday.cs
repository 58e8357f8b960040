/*
 * Holiday time span with a memo; ToString returns the memo, which is null when unset.
 */
namespace Shared
{
    public class PublicHoliday
    {
        public long Id { get; set; }

        public DateTimeOffset Start { get; set; }

        public DateTimeOffset Finish { get; set; }

        public string Memo{ get; set; }

        public override string ToString() => Memo;
    }
}
