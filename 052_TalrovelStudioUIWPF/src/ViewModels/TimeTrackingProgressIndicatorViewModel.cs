/*
 * Logs how long each progress description stays on screen, as semicolon-separated rows in a CSV
 * file. Showing the progress window opens the file on the first, outermost call, and each later
 * Description change closes the previous task's row with its duration and starts timing the new
 * one. Hide counts down the nested shows and, at zero, writes the pending row plus a total-time
 * row and closes the file. The file name comes from a disposable block that sets it on creation
 * and restores the default on disposal, so the block must wrap the first show to take effect.
 */
using System;
using System.IO;
using System.Text;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress.Implementation;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
   /// <summary>
   /// Ausführliche Zeitenmessung für einzelne Tasks.
   /// Die Messungen werden in das Verzeichnis aus der Umgebungsvariable "StudioLogFileDir"
   /// oder andernfalls in den System Temp Pfad geschrieben.
   /// Um Laufzeiten für einzelne Operationen zu messen, setzt man in der Implementierung:
   /// 
   /// using (this.CreateBlockToControlTimeTrackOutput("LogFileName")) { ... }
   /// </summary>
   public class TimeTrackingProgressIndicatorViewModel : ProgressIndicatorViewModel, ITimeTrackingController
   {
      private const string DefaultLogFileName = "TimeTracking";
      private string LogFileName { get; set; } = DefaultLogFileName;

      #region Members
      /// <summary>
      /// Open only between the outermost show and the matching final Hide; every writing method
      /// returns early while it is null.
      /// </summary>
      private StreamWriter _streamWriter;
      private DateTime? _startOfLastTask;
      private DateTime? _startOfTimeTracking;
      private string _lastTask;
      private int _laufendeNummer;
      /// <summary>
      /// Depth of CreateAndShowProgressWindow calls not yet matched by Hide.
      /// </summary>
      private int _nestedCreateCounter;

      
      #endregion

      #region constructor
      internal TimeTrackingProgressIndicatorViewModel(Func<IProgressIndicatorWindow> progressIndicatorWindowFactory) : base(progressIndicatorWindowFactory)
      {}
      #endregion

      #region Overrides

      protected override void OnDescriptionChanged()
      {
         WriteLastTaskAndStartNewTask(Description);
      }

      protected override void CreateAndShowProgressWindow()
      {
         _nestedCreateCounter++;

         base.CreateAndShowProgressWindow();

         // Nested shows reuse the open file, so a LogFileName set after this point has no effect
         // until the file is closed.
         if (_streamWriter != null) return;

         var folderName = Environment.GetEnvironmentVariable("StudioLogFileDir");
         if (string.IsNullOrEmpty(folderName))
         {
            folderName = Path.GetTempPath();
         }
         string outLogFile = Path.Combine(folderName, LogFileName) + ".csv";
         // Overwrites any earlier file of the same name; AutoFlush puts each row on disk at once.
         _streamWriter = new StreamWriter(outLogFile, false, Encoding.UTF8) { AutoFlush = true };

         WriteHeader();
         _startOfTimeTracking = DateTime.Now;

         WriteLastTaskAndStartNewTask("Start des Time-Trackings");
      }

      protected override void Hide()
      {
         // The counter belongs to this instance. The file is closed only when it
         // falls to zero.
         _nestedCreateCounter--;

         if (_nestedCreateCounter <= 0)
         {
            StopTimeTracking();
            _streamWriter?.Close();
            _streamWriter = null;
            _nestedCreateCounter = 0;
         }

         base.Hide();
      }
      #endregion

      #region Implementation
      /// <summary>
      /// A task's row is written only when the next task starts: a task started at 10:00:00 and
      /// replaced at 10:00:02.5 yields a row with duration 2.50.
      /// </summary>
      private void WriteLastTaskAndStartNewTask(string newTask)
      {
         if (_streamWriter == null) return;
         var startOfNewTask = DateTime.Now;

         if (_startOfLastTask.HasValue)
         {
            TimeSpan? timeSpan = startOfNewTask - _startOfLastTask;
            WriteLine(_lastTask, (DateTime)_startOfLastTask, timeSpan.Value);
         }

         _startOfLastTask = startOfNewTask;
         _lastTask = newTask;
      }


      private void StopTimeTracking()
      {
         if (_streamWriter == null) return;

         // Passing null writes the pending task's row; the null task it starts is cleared below
         // and never written.
         WriteLastTaskAndStartNewTask(null);

         var startOfNewTask = DateTime.Now;
         var task = $"Beenden des Time-Trackings. Gesamtzeit: {(DateTime.Now - _startOfTimeTracking.Value).TotalSeconds:f1} s";
         WriteLine(task, startOfNewTask);

         _startOfLastTask = null;
         _lastTask = null;
         _laufendeNummer = 0;
      }


      private void WriteHeader()
      {
         _streamWriter.WriteLine("LfdNr; Zeitpunkt; Dauer; Task");
      }

      private void WriteLine(string taskName, DateTime startTime, TimeSpan? timeSpan = null)
      {
         if (_streamWriter == null) return;
         _laufendeNummer++;
         // Rows without a time span, such as the closing total-time row, get an empty duration
         // field.
         string duration = timeSpan != null ? $"{timeSpan.Value.TotalSeconds:F2}" : string.Empty;
         string line = $"{_laufendeNummer}; {startTime:T}; {duration}; '{taskName}'";
         _streamWriter.WriteLine(line);
      }

      #endregion

      #region Implementation of ITimeTrackingController

      /// <summary>
      /// Erstellt ein IDisposable für einen using-Block, um einzelne Methodenblöcke auszuwerten
      /// </summary>
      /// <param name="logFileName">Name der Logdatei, mit der die Laufzeiten im Logverzeichnis gespeichert werden.</param>
      public IDisposable CreateBlockToControlTimeTrackOutput(string logFileName)
      {
         return new TimeTrackLogFileBlock(this, logFileName);
      }

      internal class TimeTrackLogFileBlock : IDisposable
      {
         private readonly TimeTrackingProgressIndicatorViewModel _timeTrackingProgressIndicatorViewModel;
         public TimeTrackLogFileBlock(TimeTrackingProgressIndicatorViewModel timeTrackingProgressIndicatorViewModel, string logFileName)
         {
            _timeTrackingProgressIndicatorViewModel = timeTrackingProgressIndicatorViewModel;
            _timeTrackingProgressIndicatorViewModel.LogFileName = logFileName;
         }

         public void Dispose()
         {
            // Resets to the default rather than to the name in effect before the block, so an
            // inner block's disposal also clears an outer block's name.
            _timeTrackingProgressIndicatorViewModel.LogFileName = DefaultLogFileName;
         }
      }

      #endregion
   }
}
