/*
 * Measures process memory growth across 1000 repeated queries for all CadLine objects in the
 * drawing. The command runs asynchronously with a progress indicator. Memory is read after a
 * forced garbage collection before and after the loop, and the difference is reported in KB and
 * per queried object. The report appears even if the loop throws, because it is shown in the
 * finally block.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("LeakTest", Hidden = true)]
    class LeakTestCommand : CadEntityCommand
    {
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// Private memory size in bytes, taken after the initial garbage collection.
        /// </summary>
        private long _belegterSpeicherVorher;

        public LeakTestCommand(
            IMessageBox messageBox)
        {
            _messageBox = messageBox;
            // Set in the constructor so the command model runs it in the background with a
            // progress display.
            IsExecutedAsync = true;
            ShowProgressIndicator = true;            
        }

        public override void ExecuteNonInteractive()
        {
            // Starting at 1 keeps the per-object division in the report from dividing by zero in a
            // drawing with no lines. With 50 lines, the total becomes 1 + 1000 × 50 = 50001, shown
            // as 50.001 K.
            long totalCadObjects = 1;
            ProgressIndicator.StartWork("Leaktest...", 1000);
          
            // Collecting and waiting for finalizers before both readings removes garbage that is
            // still pending, so the difference mainly reflects memory that stays reachable.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            _belegterSpeicherVorher = Process.GetCurrentProcess().PrivateMemorySize64;
            try
            {
                for (long progressValue = 0;
                    progressValue < ProgressIndicator.ProgressMaximum;
                    progressValue++)
                {
                    ProgressIndicator.ProgressValue++;
                    var cadFilter = CadDocument.Drawing.CreateFilter();
                    cadFilter.AddObjectTypeFilter<CadLine>();
                    // A new filter and a fully materialized list are created on every pass, so
                    // each iteration repeats the whole query.
                    totalCadObjects += CadDocument.Drawing.CadObjects.GetCadObjects(cadFilter).ToList().Count;                   
                    // Clearing the reference lets the filter be collected before the final
                    // reading.
                    cadFilter = null;
                }
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                var speicherAktuell = Process.GetCurrentProcess().PrivateMemorySize64;
                // The value can be negative if the process released memory during the test.
                long speicherDifferenz = speicherAktuell - _belegterSpeicherVorher;

                // The byte-per-object figure uses integer division, so fractions are cut off.
                // ProgressValue gives the number of iterations actually completed, even after an
                // exception.
                _messageBox.Show($"Speicherverlust in " +
                                   $"{ProgressIndicator.ProgressValue} Iterationen " +
                                   $"({totalCadObjects / 1000.0} K CadObjects): " +
                                   $"{speicherDifferenz / 1024.0} KB = " +
                                   $"{speicherDifferenz / totalCadObjects} Bytes pro CadObject ?");                             
            }
        }
    }
}
