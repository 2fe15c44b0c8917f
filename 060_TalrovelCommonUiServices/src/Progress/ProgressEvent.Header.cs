namespace Talrovel.Common.UiServices.Progress
{
  public partial class ProgressEvent
  {
    /// <summary>
    /// Heading of the work step shown above the description (set by the drinking-water design, 079).
    /// </summary>
    public string Header { get; set; }
  }
}
