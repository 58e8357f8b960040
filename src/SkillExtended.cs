/*
 * Skill with added per-user enabled and transfer flags.
 */
namespace Shared
{
    public class SkillExtended : Skill
    {
        public bool Enabled { get; set; }

        public long IdAppUser { get; set; }

        public bool IsTransfer { get; set; }
    }
}
