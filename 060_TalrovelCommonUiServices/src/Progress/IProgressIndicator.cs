namespace Talrovel.Common.UiServices.Progress
{
  /// <summary>
  /// Shows the progress of a long job: a description and a value that runs up to a maximum, step by step;
  /// IsCanceled tells that the user cancelled.
  /// </summary>
  public interface IProgressIndicator
  {
    string Description { get; set; }

    int ProgressValue { get; set; }

    int ProgressMaximum { get; set; }

    bool IsCanceled { get; }

    void StartWork(string description = "In Arbeit...", int progressMaximum = 0);

    void StepNext(string description = null);
  }
}
