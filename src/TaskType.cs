/*
 * Named task kind with a numeric id and a duration limit in seconds; the constructor sets all
 * three properties, and ToString returns the name.
 */
namespace Shared
{
    public class TaskType
    {
        public TaskType(int id, string name, long duration)
        {
            Id = id;
            Name = name;
            Duration = duration;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public long Duration { get; set; } // Seconds | -1 indicates unlimited

        public override string ToString() => Name;
    }
}
