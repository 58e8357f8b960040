/*
 * xUnit tests fix the order and contents of the task catalogues, the leave, time-box and status
 * rules, JSON round trips and FastClone copies. They also cover the date, hash, URL, file and
 * pointer helpers and the email splitter. The file and pointer tests create their own temporary
 * directory or unmanaged buffer and release it in finally.
 */
using System.Runtime.InteropServices;

namespace Shared.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void ListOfTasksHoldsTheWorkTypesInOrderWithScrumTimeBoxes()
        {
            // Ids are not in numeric order, so this fails if any entry moves within the catalogue.
            Assert.Equal([1, 2, 3, 4, 8, 11, 10, 12, 13, 5, 15, 16, 14, 6, 7, 9, 40], Constants.ListOfTasks.Select(t => t.Id));
            // Only the first four entries have a time-box in seconds, for example 900 s is 15
            // minutes and 28800 s is 8 hours.
            Assert.Equal([900L, 28800, 14400, 10800], Constants.ListOfTasks.Take(4).Select(t => t.Duration));
            Assert.All(Constants.ListOfTasks.Skip(4), t => Assert.Equal(-1, t.Duration));
            // ^1 indexes the last element; its ToString must carry the approval note.
            Assert.Equal("Other (Approval is required)", Constants.ListOfTasks[^1].ToString());
        }

        [Fact]
        public void InternalListsTakeTheThreeEntriesBeforeOtherAndTheirOwnOther()
        {
            Assert.Equal(["Skill Development", "Skill Transfer", "Meeting", "Other"], Constants.ListOfInternalTasks.Select(t => t.Name));
            Assert.Equal(Constants.TASK_TYPE_OTHER, Constants.ListOfInternalTasks[^1].Id);
            // The internal Other has the TASK_TYPE_OTHER id but must be a separate object from the
            // last work-type entry.
            Assert.NotSame(Constants.ListOfTasks[^1], Constants.ListOfInternalTasks[^1]);
            // The two internal lists are distinct list objects whose elements compare equal.
            Assert.NotSame(Constants.ListOfInternalTasks, Constants.ListOfExtendedInternalTasks);
            Assert.Equal(Constants.ListOfInternalTasks, Constants.ListOfExtendedInternalTasks);
        }

        [Fact]
        public void ListOfAllTasksIsWorkThenLeaveThenPublicHoliday()
        {
            Assert.Equal([51, 52, 53, 54, 55, 56, 50, 57], Constants.ListOfLeaveTasks.Select(t => t.Id));
            // The first 25 entries are the 17 work types followed by the 8 leave types, so the
            // 26th and last is the public holiday.
            Assert.Equal(Constants.ListOfTasks.Concat(Constants.ListOfLeaveTasks), Constants.ListOfAllTasks.Take(25));
            Assert.Equal(26, Constants.ListOfAllTasks.Count);
            Assert.Equal((58, "Public Holiday"), (Constants.ListOfAllTasks[^1].Id, Constants.ListOfAllTasks[^1].Name));
        }
    }

    public class ClassificationTests
    {
        /// <summary>
        /// Boundary case: 50 appears in the leave list yet is not counted as leave, while 51 is.
        /// </summary>
        [Theory]
        [InlineData(51, true)]
        [InlineData(50, false)]
        public void IsLeaveCountsFrom51(int code, bool expected) => Assert.Equal(expected, Support.IsLeave(code));

        [Fact]
        public void OnlyTheFourScrumEventsAreTimeBoxed()
        {
            // The predicate runs over all 26 entries, so every leave and holiday type must also
            // return false.
            var boxed = Constants.ListOfAllTasks.Where(Support.IsScrumTimeBoxedTask).Select(t => t.Id);
            Assert.Equal([1, 2, 3, 4], boxed);
        }

        [Fact]
        public void StatusNamesCoverEachConstantAndDefaultToPending()
        {
            // Codes 0 to 6 each have their own name, and 7 falls back to Pending, the same as 0.
            string[] names = ["Pending", "Auto Rejected", "Rejected", "Withdrawn", "Approved", "Auto Approved", "Revoked", "Pending"];
            Assert.Equal(names, Enumerable.Range(0, 8).Select(s => Support.GetStatusName((byte)s)));
        }
    }

    public class JsonTests
    {
        [Fact]
        public void TaskRoundTripsWithCamelCaseNames()
        {
            var task = new Task { TaskType = 5, Memo = "fix", TaskGuid = Guid.NewGuid(), Id_AppUser = 7, Status = Constants.STATUS_APPROVED };
            string json = task.Serialize();
            // Names are written in camelCase, and id_AppUser shows that only the first letter is
            // lowered while the underscore stays.
            Assert.Contains("\"taskType\":5", json);
            Assert.Contains("\"id_AppUser\":7", json);
            var back = json.Deserialize<Task>();
            Assert.Equal((task.TaskGuid, task.Memo, task.Id_AppUser, task.Status), (back.TaskGuid, back.Memo, back.Id_AppUser, back.Status));
        }

        [Fact]
        public void ModelsKeepTheirValuesThroughJson()
        {
            // Start must keep its +2 h offset through the copy, not just the same instant.
            var leave = new Leave { TaskType = 53, IdAppUser = 3, Start = new DateTimeOffset(2024, 3, 5, 0, 0, 0, TimeSpan.FromHours(2)) }.FastClone<Leave>();
            Assert.Equal((53, 3L, TimeSpan.FromHours(2)), (leave.TaskType, leave.IdAppUser.Value, leave.Start.Offset));

            var expiry = new DateTimeOffset(2030, 1, 2, 3, 4, 5, TimeSpan.Zero);
            // Constructor arguments must come back in the matching properties after
            // deserialization.
            var token = new AuthenticationToken(9, "ann", true, expiry, "r1").Serialize().Deserialize<AuthenticationToken>();
            Assert.Equal((9L, "ann", true, expiry, "r1"), (token.Id, token.UserId, token.IsSysAdmin, token.ExpiryDate, token.RefreshToken));

            // The day-of-week array and the TimeOnly check-in time must both survive the copy as
            // equal values.
            var env = new WorkEnvironment { WeekEndDays = [DayOfWeek.Saturday, DayOfWeek.Sunday], CheckInTime = new TimeOnly(8, 30) }.FastClone<WorkEnvironment>();
            Assert.Equal([DayOfWeek.Saturday, DayOfWeek.Sunday], env.WeekEndDays);
            Assert.Equal(new TimeOnly(8, 30), env.CheckInTime);

            Assert.Equal("ann", new UserExtended { UserId = "ann", IdManager = 2 }.FastClone<UserExtended>().UserId);

            var project = new ProjectExtended { Id = 4, Name = "P", IdAdmin = 1, AdminName = "Bo", IsEnabled = true }.FastClone<ProjectExtended>();
            Assert.Equal((4L, "P", 1L, "Bo", true), (project.Id, project.Name, project.IdAdmin.Value, project.AdminName, project.IsEnabled));

            // A default instance must copy to an empty Ids collection, not null.
            Assert.Empty(new ApproveRejectTaskData().FastClone<ApproveRejectTaskData>().Ids);

            var holidays = new CopySelectedHolidaysData { TargetYear = 2025, SelectedHolidays = [new PublicHoliday { Id = 1, Memo = "New Year" }] }.FastClone<CopySelectedHolidaysData>();
            Assert.Equal((2025, "New Year"), (holidays.TargetYear, holidays.SelectedHolidays.Single().Memo));
        }

        [Fact]
        public void FastCloneFillsAnotherTypeByMatchingNames()
        {
            // The target type differs from the source, so only the properties both types share
            // (Id, UserId and Name) are checked.
            User user = new UserExtended { Id = 6, UserId = "ann", Name = "Ann", IsSysAdmin = true }.FastClone<User>();
            Assert.Equal((6L, "ann", "Ann"), (user.Id, user.UserId, user.Name));
        }
    }

    public class HelperTests
    {
        [Fact]
        public void DayBoundsAreMidnightAndTheLastSecond()
        {
            var date = new DateTime(2024, 2, 29, 10, 15, 30);
            Assert.Equal(new DateTime(2024, 2, 29), Support.GetMinDate(date));
            // The upper bound is whole seconds, 23:59:59, and a leap day is used as the date.
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), Support.GetMaxDate(date));
        }

        /// <summary>
        /// The expected value is fixed lowercase hex, so any change in encoding or letter case
        /// breaks the test.
        /// </summary>
        [Fact]
        public void HashIsLowercaseHexSha256OfUtf8() =>
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Support.GetHash("abc"));

        /// <summary>
        /// Other schemes, relative paths and the empty string must all be rejected.
        /// </summary>
        [Theory]
        [InlineData("http://corp.example/a", true)]
        [InlineData("https://corp.example", true)]
        [InlineData("ftp://corp.example", false)]
        [InlineData("/relative/path", false)]
        [InlineData("", false)]
        public void OnlyAbsoluteHttpAndHttpsUrlsAreValid(string url, bool expected) => Assert.Equal(expected, Support.IsValidUrl(url));

        [Fact]
        public void DeleteFilesRemovesOnlyMatchingFiles()
        {
            // The test gets its own temporary directory, and finally deletes it recursively even
            // when an assertion fails.
            var dir = Directory.CreateTempSubdirectory();
            try
            {
                foreach (var name in new[] { "a.log", "b.log", "keep.txt" })
                    File.WriteAllText(Path.Combine(dir.FullName, name), name);
                // The *.log pattern must remove a.log and b.log and leave keep.txt.
                Support.DeleteFiles(dir.FullName, "*.log");
                Assert.Equal(["keep.txt"], dir.GetFiles().Select(f => f.Name));
            }
            finally
            {
                dir.Delete(true);
            }
        }

        [Fact]
        public void PointerGivesTheTextBackIncludingNonAscii()
        {
            // GetPointer returns unmanaged memory, which finally frees with FreeHGlobal. The
            // umlaut, ß and CJK characters check that text outside ASCII survives the round trip.
            nint pointer = "Grüße, 日本".GetPointer();
            try
            {
                Assert.Equal("Grüße, 日本", pointer.GetString());
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        [Fact]
        public void ModelsShowTheirNameInLists()
        {
            // Each model's ToString returns its display field: Name, Subject or Memo.
            Assert.Equal("Ann", new User { Name = "Ann" }.ToString());
            Assert.Equal("C#", new Skill { Subject = "C#" }.ToString());
            Assert.Equal("New Year", new PublicHoliday { Memo = "New Year" }.ToString());
        }
    }

    public class EmailParserTests
    {
        [Fact]
        public void SplitsAnAddressAtTheFirstAt()
        {
            // A single @ separates the local part from the domain.
            Assert.Equal("ann", EmailParser.GetLocalPart("ann@corp.example"));
            Assert.Equal("corp.example", EmailParser.GetDomainPart("ann@corp.example"));
        }

        [Fact]
        public void BlankAddressThrowsArgumentException()
        {
            // Whitespace-only input counts as blank and throws ArgumentException rather than
            // FormatException.
            Assert.Throws<ArgumentException>(() => EmailParser.GetLocalPart("  "));
            Assert.Throws<ArgumentException>(() => EmailParser.GetDomainPart("  "));
        }

        [Fact]
        public void MisplacedAtThrowsFormatException()
        {
            // A missing @, or an empty side before or after it, throws FormatException from both
            // methods.
            Assert.Throws<FormatException>(() => EmailParser.GetLocalPart("corp.example"));
            Assert.Throws<FormatException>(() => EmailParser.GetDomainPart("corp.example"));
            Assert.Throws<FormatException>(() => EmailParser.GetLocalPart("@corp.example"));
            Assert.Throws<FormatException>(() => EmailParser.GetDomainPart("ann@"));
        }
    }
}
