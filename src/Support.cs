/*
 * Static helpers used across the program: JSON round trips with camelCase names, unmanaged string
 * marshalling, URL and task-code checks, day bounds, SHA-256 hex hashing, deleting files by
 * pattern and naming statuses. FastClone chains Serialize and Deserialize, so it copies only what
 * those JSON settings carry.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Shared
{
    public static class Support
    {
        public static T Deserialize<T>(this string text)
        {
            var options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
            };

            // A fresh options object is made on every call.
            return JsonSerializer.Deserialize<T>(text, options);
        }

        public static string Serialize(this object obj)
        {
            var options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                ReferenceHandler = ReferenceHandler.IgnoreCycles
            };

            return JsonSerializer.Serialize(obj, options);
        }

        /// <summary>
        /// Deep copy through JSON: only public properties survive, and a reference that would close
        /// a cycle comes back null because of IgnoreCycles.
        /// </summary>
        public static T FastClone<T>(this object obj) => obj.Serialize().Deserialize<T>();

        /// <summary>
        /// Allocates unmanaged memory that the caller must release with Marshal.FreeHGlobal;
        /// GetString reads such a pointer back.
        /// </summary>
        public static nint GetPointer(this string data) => Marshal.StringToHGlobalAuto(data);

        public static string GetString(this nint data) => Marshal.PtrToStringAuto(data);

        public static bool IsValidUrl(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri uriResult))
            {
                return uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps;
            }

            return false;
        }

        /// <summary>
        /// Any code of 51 or above counts: 58 (public holiday) is leave, while 16 (deployment) is
        /// not.
        /// </summary>
        public static bool IsLeave(int code) => code >= Constants.TASK_TYPE_ANNUAL_LEAVE;

        public static bool IsScrumTimeBoxedTask(TaskType taskType) => new int[] {
            Constants.TASK_TYPE_DAILY_SCRUM, Constants.TASK_TYPE_SPRINT_PLANNING,
            Constants.TASK_TYPE_SPRINT_REVIEW, Constants.TASK_TYPE_SPRINT_RETROSPECTIVE
        }.Contains(taskType.Id);

        public static DateTime GetMinDate(DateTime date) => new(date.Year, date.Month, date.Day, 0, 0, 0);

        /// <summary>
        /// Returns 23:59:59 of the given day; both day bounds come back with
        /// DateTimeKind.Unspecified.
        /// </summary>
        public static DateTime GetMaxDate(DateTime date) => new DateTime(date.Year, date.Month, date.Day, 0, 0, 0).AddDays(1).AddSeconds(-1);

        public static string GetHash(string rawData)
        {
            using SHA256 sha256Hash = SHA256.Create();
            byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                // The 32 hash bytes become 64 lowercase hex characters.
                builder.Append(bytes[i].ToString("x2")); // Convert byte to hexadecimal string
            }

            return builder.ToString();
        }

        public static void DeleteFiles(string path, string name)
        {
            var directory = new DirectoryInfo(path);

            // name is a search pattern such as "*.log", and only the top directory is searched.
            foreach (var file in directory.EnumerateFiles(name))
            {
                file.Delete();
            }
        }

        /// <summary>
        /// Unknown bytes fall through to Pending, as does STATUS_PENDING itself.
        /// </summary>
        public static string GetStatusName(byte status) => status switch {
            Constants.STATUS_APPROVED => "Approved",
            Constants.STATUS_REJECTED => "Rejected",
            Constants.STATUS_WITHDRAWN => "Withdrawn",
            Constants.STATUS_AUTO_REJECTED => "Auto Rejected",
            Constants.STATUS_AUTO_APPROVED => "Auto Approved",
            Constants.STATUS_REVOKED => "Revoked",
            _ => "Pending",
        };
    }
}
