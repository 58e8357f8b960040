/*
 * Basic user identity, plus an extended form that adds manager, department, admin flag, enabled
 * flag, password and account dates. UserExtended forwards its UserId to the base property, so both
 * views share one stored value.
 */
namespace Shared
{
    public class User
    {
        public long Id { get; set; }

        public string UserId { get; set; }

        public string Name { get; set; }

        public override string ToString() => Name;
    }

    public class UserExtended : User
    {
        /// <summary>
        /// This stands for User.UserId, so both types read and write the same UserId value.
        /// </summary>
        public new string UserId { get => base.UserId; set => base.UserId = value; }

        public long? IdManager { get; set; }

        public string ManagerName { get; set; }

        public int IdDepartment { get; set; }

        public bool IsSysAdmin { get; set; }

        public bool IsEnabled { get; set; }

        public string Password { get; set; }

        public DateTimeOffset StartDate { get; set; }

        /// <summary>
        /// Null while the account has no termination date.
        /// </summary>
        public DateTimeOffset? TerminationDate { get; set; }
    }
}
