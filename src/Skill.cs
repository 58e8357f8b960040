/*
 * Skill with budget and consumed time counters and a project id; ToString returns the subject.
 */
namespace Shared
{
    public class Skill
    {
        public long Id { get; set; }

        public string Subject { get; set; }

        public long Budget { get; set; } // Second

        public long Consumed { get; set; } // Second

        public DateTimeOffset CreationDate { get; set; }

        public long idProject { get; set; }

        public override string ToString() => Subject;
    }
}
