/*
 * Plain model pairing a project's numeric id with its name.
 */
namespace Shared
{
    public class Project
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
