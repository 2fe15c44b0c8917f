// Stand-in for PowerShell's System.Management.Automation: the progress record a cmdlet reports while
// it works. The engine hands it to the host's progress display; here the host is the console, so
// the activity and its status go to the error stream, apart from the pipeline output.
namespace System.Management.Automation
{
    public class ProgressRecord
    {
        public ProgressRecord(int activityId, string activity, string statusDescription)
        {
            ActivityId = activityId;
            Activity = activity;
            StatusDescription = statusDescription;
        }

        public int ActivityId { get; }

        public string Activity { get; }

        public string StatusDescription { get; }
    }

    public abstract partial class Cmdlet
    {
        public void WriteProgress(ProgressRecord progressRecord)
        {
            Console.Error.WriteLine($"{progressRecord.Activity}: {progressRecord.StatusDescription}");
        }
    }
}
