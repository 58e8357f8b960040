/*
 * Splits an email address given on the command line, looks up a task type by id and builds a leave
 * or work record for it. The record is serialized to JSON, read back and printed with its status.
 * Any exception prints its message and returns exit code 1.
 */
using Shared;

// Usage: dotnet run --project example -- EMAIL TASK_TYPE_ID
try
{
    string email = args[0];
    int id = int.Parse(args[1]);
    Console.WriteLine($"Local part: {EmailParser.GetLocalPart(email)}");
    Console.WriteLine($"Domain: {EmailParser.GetDomainPart(email)}");

    // First throws when no catalogue entry has this id, and the catch then exits with 1.
    TaskType type = Constants.ListOfAllTasks.First(t => t.Id == id);
    bool isLeave = Support.IsLeave(type.Id);
    Console.WriteLine($"Task type {type.Id}: {type}, time-box {type.Duration} s, leave: {isLeave}, Scrum time-boxed: {Support.IsScrumTimeBoxedTask(type)}");

    string json;
    byte status;
    if (isLeave)
    {
        // The leave spans today, from midnight (GetMinDate) to 23:59:59 (GetMaxDate).
        var leave = new Leave { TaskType = (short)type.Id, Name = type.Name, FullName = email, TaskGuid = Guid.NewGuid(),
            Start = Support.GetMinDate(DateTime.Today), Finish = Support.GetMaxDate(DateTime.Today) };
        json = leave.Serialize();
        // Status is read from the deserialized copy, not from the object built above.
        status = json.Deserialize<Leave>().Status;
    }
    else
    {
        var task = new Shared.Task { TaskType = (short)type.Id, FullName = email, TaskGuid = Guid.NewGuid(),
            Start = DateTimeOffset.Now, Duration = type.Duration };
        json = task.Serialize();
        status = json.Deserialize<Shared.Task>().Status;
    }

    Console.WriteLine($"JSON: {json}");
    Console.WriteLine($"Status: {Support.GetStatusName(status)}");
    return 0;
}
catch (Exception e)
{
    Console.WriteLine(e.Message);
    return 1;
}
