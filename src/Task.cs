namespace Shared
{
    /// <summary>
    /// This name clashes with System.Threading.Tasks.Task, so code using both needs a qualified
    /// name.
    /// </summary>
    public class Task
    {
        public long SessionId { get; set; }

        public short TaskType { get; set; } // like [TASK_TYPE_DAILY_SCRUM]

        public string Memo { get; set; }

        public Guid TaskGuid { get; set; }

        public DateTimeOffset Start { get; set; }

        /// <summary>
        /// Recorded length in seconds; ApprovedDuration can differ from it once approved.
        /// </summary>
        public long Duration { get; set; } // Seconds

        public short NumberOfImages { get; set; }

        public long Id_Project { get; set; }

        /// <summary>
        /// Nullable, so a task can exist without a linked user.
        /// </summary>
        public long? Id_AppUser { get; set; }

        public string FullName { get; set; }

        public long ApprovedDuration { get; set; } // Seconds

        public string ApprovedBy { get; set; }

        public long? Id_Skill { get; set; }

        public bool IsManual { get; set; }

        public byte Status { get; set; }

        public string ProjectName { get; set; }
    }

    public class TaskImage
    {
        /// <summary>
        /// Images are linked to their task by TaskGuid and Start, not by a foreign key to the task
        /// id.
        /// </summary>
        public long Serial { get; set; }

        public Guid TaskGuid { get; set; }

        public DateTimeOffset Start { get; set; }
    }

    /// <summary>
    /// Adds admin and enabled state to a project.
    /// </summary>
    public class ProjectExtended : Project
    {
        public long? IdAdmin { get; set; }

        public string AdminName { get; set; }

        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// Pairs raw data with the error that stopped it being processed.
    /// </summary>
    public class UnprocessableObject
    {
        public UnprocessableObject() { }

        public string Data { get; set; }

        public string Error { get; set; }
    }

    /// <summary>
    /// Represents the setup data required for configuring the application, encapsulating essential settings such as the license key, 
    /// database connection details, file paths for logs and images, and update management directories.
    /// </summary>
    public class SetupData
    {
        public string LicenseKey { get; set; }

        public string DbServerName { get; set; }

        public string DbName { get; set; }

        public string DbUserName { get; set; }

        public string DbPassword { get; set; }

        public string LogPath { get; set; }

        public string ImagePath { get; set; }

        public string ClientUpdatesDirectory { get; set; }

        public string ServerUpdatesDirectory { get; set; }
    }
}
