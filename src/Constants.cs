/*
 * Holds the numeric codes and task type lists that the rest of the program shares. Task type,
 * environment variable and status codes are compile-time constants. The static constructor fills
 * five task lists from those codes once, before the first use of any static list. ListOfTasks is
 * filled first, and the internal, extended internal and combined lists are built from it, so the
 * order of the blocks in the constructor matters. Below the class sit small data carriers for
 * licensing, authentication, holiday copying and approval requests; they hold values, and only one
 * has a constructor that does anything.
 */
using System.Text.Json.Serialization;

namespace Shared
{
    public class Constants
    {
        public const string APP_NAME = "Agile Worklog";

        public const string COMPANY_NAME = "zalsaVan";

        public const string AGILE_WORKLOG_URL = "https://vendor.example";

        public const string SUPPORT_EMAIL = "support@vendor.example";

        public const int AGILE_WORKLOG_PRODUCT_ID = 1;

        /// <summary>
        /// Regular work tasks, in the order the constructor adds them. The list reference is
        /// readonly, but its contents can still change, and the index arithmetic for the internal
        /// tasks depends on this order.
        /// </summary>
        public static readonly List<TaskType> ListOfTasks = [];

        /// <summary>
        /// Holds the same TaskType objects as three of the ListOfTasks entries, plus a separate
        /// Other entry, so editing a shared object changes it in both lists.
        /// </summary>
        public static readonly List<TaskType> ListOfInternalTasks = [];

        /// <summary>
        /// Starts as a copy of the items in ListOfInternalTasks at construction; later additions to
        /// either list do not reach the other.
        /// </summary>
        public static readonly List<TaskType> ListOfExtendedInternalTasks = [];

        public static readonly List<TaskType> ListOfLeaveTasks = [];

        /// <summary>
        /// Every task type, every leave type and Public Holiday: 17 + 8 + 1 = 26 entries once the
        /// constructor finishes.
        /// </summary>
        public static readonly List<TaskType> ListOfAllTasks = [];

        /// <summary>
        /// Work task ids run from 1 to 16, plus 40; leave ids run from 50 to 58. Leave and Task
        /// keep these ids in a short field.
        /// </summary>
        public const int TASK_TYPE_DAILY_SCRUM = 1;

        public const int TASK_TYPE_SPRINT_PLANNING = 2;

        public const int TASK_TYPE_SPRINT_REVIEW = 3;

        public const int TASK_TYPE_SPRINT_RETROSPECTIVE = 4;

        public const int TASK_TYPE_CODING = 5;

        public const int TASK_TYPE_LEARNING = 6;

        public const int TASK_TYPE_KNOWELDGE_TRANSFER = 7;

        public const int TASK_TYPE_PRODUCT_BACKLOG_REFINEMENT = 8;

        public const int TASK_TYPE_MEETING = 9;

        public const int TASK_TYPE_PLANNING = 10;

        public const int TASK_TYPE_ANALYSIS = 11;

        public const int TASK_TYPE_SOFTWARE_DESIGN = 12;

        public const int TASK_TYPE_UI_UX_DESIGN = 13;

        public const int TASK_TYPE_DOCUMENTATION = 14;

        public const int TASK_TYPE_TESTING = 15;

        public const int TASK_TYPE_DEPLOYMENT = 16;

        /// <summary>
        /// ListOfTasks and ListOfInternalTasks each have an entry with this id under different
        /// names, so the name shown depends on which list is searched.
        /// </summary>
        public const int TASK_TYPE_OTHER = 40;

        public const int TASK_TYPE_SHORT_LEAVE = 50;

        public const int TASK_TYPE_ANNUAL_LEAVE = 51;

        public const int TASK_TYPE_CASUAL_LEAVE = 52;

        public const int TASK_TYPE_SICK_LEAVE = 53;

        public const int TASK_TYPE_MATERNITY_LEAVE = 54;

        public const int TASK_TYPE_PATERNITY_LEAVE = 55;

        public const int TASK_TYPE_BEREAVEMENT_LEAVE = 56;

        public const int TASK_TYPE_OTHER_LEAVE = 57;

        public const int TASK_TYPE_PUBLIC_LEAVE = 58;

        /// <summary>
        /// Runs once, before the first access to a static list. Reading a const does not trigger
        /// it, because consts are compiled into the caller.
        /// </summary>
        static Constants()
        {
            #region tasks

            // Durations are in seconds: 60 * 15 = 900 (15 minutes), 60 * 60 * 8 = 28800 (8 hours),
            // 4 hours = 14400 and 3 hours = 10800. The remaining tasks get -1.
            ListOfTasks.Add(new TaskType(TASK_TYPE_DAILY_SCRUM, "Daily Scrum", 60 * 15));
            ListOfTasks.Add(new TaskType(TASK_TYPE_SPRINT_PLANNING, "Sprint Planning", 60 * 60 * 8));
            ListOfTasks.Add(new TaskType(TASK_TYPE_SPRINT_REVIEW, "Sprint Review", 60 * 60 * 4));
            ListOfTasks.Add(new TaskType(TASK_TYPE_SPRINT_RETROSPECTIVE, "Sprint Retrospective", 60 * 60 * 3));
            ListOfTasks.Add(new TaskType(TASK_TYPE_PRODUCT_BACKLOG_REFINEMENT, "Product Backlog Refinement", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_ANALYSIS, "Analysis", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_PLANNING, "Planning", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_SOFTWARE_DESIGN, "Software Design", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_UI_UX_DESIGN, "UI/UX Design", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_CODING, "Coding", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_TESTING, "Testing", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_DEPLOYMENT, "Deployment", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_DOCUMENTATION, "Documentation", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_LEARNING, "Skill Development", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_KNOWELDGE_TRANSFER, "Skill Transfer", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_MEETING, "Meeting", -1));
            ListOfTasks.Add(new TaskType(TASK_TYPE_OTHER, "Other (Approval is required)", -1));

            #endregion

            #region tasks generated internally

            // Count - 4, - 3 and - 2 pick the three entries just before "Other" (Skill Development,
            // Skill Transfer, Meeting); adding or reordering tasks above shifts which
            // ones are taken.
            ListOfInternalTasks.Add(ListOfTasks[ListOfTasks.Count - 4]);
            ListOfInternalTasks.Add(ListOfTasks[ListOfTasks.Count - 3]);
            ListOfInternalTasks.Add(ListOfTasks[ListOfTasks.Count - 2]);
            ListOfInternalTasks.Add(new TaskType(TASK_TYPE_OTHER, "Other", -1));

            // Copies the four references present at this point, so it must run after the adds
            // above or the extended list starts empty.
            ListOfExtendedInternalTasks.AddRange(ListOfInternalTasks);

            #endregion

            #region leaves

            // Leave entries have no fixed duration. Short Leave is added last despite its lower
            // id, so list order differs from id order.
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_ANNUAL_LEAVE, "Annual Leave", -1));
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_CASUAL_LEAVE, "Casual Leave", -1));
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_SICK_LEAVE, "Sick Leave", -1));
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_MATERNITY_LEAVE, "Maternity Leave", -1));
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_PATERNITY_LEAVE, "Paternity Leave", -1));
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_BEREAVEMENT_LEAVE, "Bereavement Leave", -1));
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_SHORT_LEAVE, "Short Leave", -1));
            ListOfLeaveTasks.Add(new TaskType(TASK_TYPE_OTHER_LEAVE, "Other Leave", -1));

            #endregion

            // ListOfTasks and ListOfLeaveTasks must already be filled here. The Public Holiday
            // entry exists only in this combined list.
            ListOfAllTasks.AddRange(ListOfTasks);
            ListOfAllTasks.AddRange(ListOfLeaveTasks);
            ListOfAllTasks.Add(new TaskType(TASK_TYPE_PUBLIC_LEAVE, "Public Holiday", -1));
        }

        public static int CODING { get; set; }

        #region Environment Variables

        /// <summary>
        /// Byte codes for kinds of environment setting, numbered 1 to 5.
        /// </summary>
        public const byte ENV_VARIABLE_TYPE_WEEK_END = 1;

        public const byte ENV_VARIABLE_TYPE_WORKING_SECONDS_PER_DAY = 2;

        public const byte ENV_VARIABLE_TYPE_CHECK_IN_TIME_IN_MINUTES = 3;

        public const byte ENV_VARIABLE_TYPE_MAX_SHORT_LEAVE_IN_SECONDS = 4;

        public const byte ENV_VARIABLE_TYPE_IS_TIMEBOXING_ENABLED = 5;

        #endregion

        #region Status

        /// <summary>
        /// Approval states kept in the Status byte of Leave and Task. Support.GetStatusName turns
        /// them into text and reports 0, and any byte not listed here, as Pending.
        /// </summary>
        public const byte STATUS_PENDING = 0;

        public const byte STATUS_AUTO_REJECTED = 1;

        public const byte STATUS_REJECTED = 2;

        public const byte STATUS_WITHDRAWN = 3;

        public const byte STATUS_APPROVED = 4;

        public const byte STATUS_AUTO_APPROVED = 5;

        public const byte STATUS_REVOKED = 6;

        #endregion
    }

    #region License

    public class LicenseRequest
    {
        public string Key { get; set; }

        public string HardwareId { get; set; }
    }

    public class GetLicenseResult
    {
        public string Key { get; set; }

        public int NumberOfUsers { get; set; }
    }

    public class ActivateResult
    {
        public int NumberOfUsers { get; set; }
    }

    #endregion

    #region Base Models

    /// <summary>
    /// Has no members, so it serializes to an empty JSON object.
    /// </summary>
    public class NoData { }

    public class IntId { public int Id { get; set; } }

    public class LongId { public long Id { get; set; } }

    public class StringData { public string Value { get; set; } = string.Empty; }

    /// <summary>
    /// ProjectId, DepartmentId and IdAppUser are nullable, so a row can lack any of them while
    /// still carrying year, month and hour totals.
    /// </summary>
    public class StatResult
    {
        public long? ProjectId { get; set; }

        public string ProjectName { get; set; }

        public long? DepartmentId { get; set; }

        public string DepartmentName { get; set; }

        public long? IdAppUser { get; set; }

        public string FullName { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public long ApprovedWorkHours { get; set; }

        public long ApprovedLeaveHours { get; set; }

        public long PublicLeaveHours { get; set; }
    }

    #endregion

    #region Authentication and Token Models

    public class AuthorizationToken
    {
        public string UserId { get; set; }

        public string Password { get; set; }
    }

    public class ChangePasswordToken
    {
        public string OldPassword { get; set; }

        public string NewPassword { get; set; }
    }

    public class AuthenticationPacket
    {
        public string AccessToken { get; set; }

        public long Id { get; set; }

        public bool IsAdmin { get; set; }
    }

    public class AuthenticationToken
    {
        /// <summary>
        /// This parameterless constructor is marked for System.Text.Json, so deserialization fills
        /// the properties through their setters rather than through the five-argument constructor.
        /// </summary>
        [JsonConstructor]
        public AuthenticationToken() { }

        /// <summary>
        /// The isAdmin argument is stored in IsSysAdmin.
        /// </summary>
        public AuthenticationToken(long id, string userId, bool isAdmin, DateTimeOffset expiryDate, string refreshToken)
        {
            Id = id;
            UserId = userId;
            IsSysAdmin = isAdmin;
            ExpiryDate = expiryDate;
            RefreshToken = refreshToken;
        }

        public long Id { get; set; }

        public string UserId { get; set; }

        public bool IsSysAdmin { get; set; }

        public DateTimeOffset ExpiryDate { get; set; }

        public string RefreshToken { get; set; }
    }

    #endregion

    #region Holiday Models

    public class CopyHolidaysData
    {
        public int SourceYear { get; set; }

        public int TargetYear { get; set; }
    }

    public class CopySelectedHolidaysData
    {
        public int TargetYear { get; set; }

        public List<PublicHoliday> SelectedHolidays { get; set; }
    }

    #endregion

    #region Withdraw and Revoke Models

    /// <summary>
    /// Ids defaults to an empty array, so a payload that omits ids leaves an empty array rather
    /// than null. Duration is optional.
    /// </summary>
    public class ApproveRejectTaskData
    {
        public long[] Ids { get; set; } = [];

        public long? Duration { get; set; }
    }

    public class WithdrawTaskData
    {
        public Guid TaskGuid { get; set; }

        public DateTimeOffset Start { get; set; }
    }

    public class WithdrawLeaveData
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// Both carry only the single Id inherited from WithdrawLeaveData.
    /// </summary>
    public class RevokeTaskData : WithdrawLeaveData { }

    public class RevokeLeaveData : WithdrawLeaveData { }

    #endregion
}
