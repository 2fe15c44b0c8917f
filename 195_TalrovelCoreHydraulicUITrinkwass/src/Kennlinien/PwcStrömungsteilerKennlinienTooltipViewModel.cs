/*
 * Builds the flow splitter's characteristic-curve result off the calling thread as soon as the
 * view model is constructed, then publishes it through the bindable Result property. The
 * constructor starts a BackgroundWorker whose DoWork creates the result from the two repositories
 * and the analysis result. The completion handler then calls InitUiThreadProperties, assigns
 * Result and disposes the worker; it is raised through the synchronization context captured at
 * RunWorkerAsync. Until then Result is null and IsViewModelAvailable is false, so a bound tooltip
 * can show a placeholder.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Model;
using Talrovel.Material.TechnicalData.Repositories;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien
{
    public class PwcStrömungsteilerKennlinienTooltipViewModel : INotifyPropertyChanged
    {
        private readonly PwcStrömungsteilerAnalyseResult _analyseResult;
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;

        public PwcStrömungsteilerKennlinienTooltipViewModel(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, PwcStrömungsteilerAnalyseResult analyseResult)
        {
            _analyseResult = analyseResult;

            _materialRepository = materialRepository;
            _manufacturerRepository = manufacturerRepository;

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            // Work starts during construction, so every field above must be assigned before this
            // call, and the constructor returns before any result exists.
            _backgroundWorker.RunWorkerAsync();
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so only the result's construction happens here and UI-bound
            // setup is left to the completed handler.
            var result = new PwcStrömungsteilerKennlinienResult(_materialRepository, _manufacturerRepository, _analyseResult, true);
            e.Result = result;
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                DisposeWorker();
                return;
            }

            var result = (PwcStrömungsteilerKennlinienResult)e.Result;

            // Runs before the assignment so that bindings reacting to the Result change already
            // see the UI-thread properties initialised.
            result.InitUiThreadProperties();
            Result = result;

            DisposeWorker();
        }

        private PwcStrömungsteilerKennlinienResult _result;
        private BackgroundWorker _backgroundWorker;

        public PwcStrömungsteilerKennlinienResult Result
        {
            get { return _result; }
            set
            {
                _result = value;
                // There is no equality check, so every assignment raises both notifications:
                // IsViewModelAvailable first, then Result through the caller name.
                OnPropertyChanged("IsViewModelAvailable");
                OnPropertyChanged();
            }
        }

        public bool IsViewModelAvailable
        {
            get { return Result != null; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void DisposeWorker()
        {
            if (_backgroundWorker != null)
            {
                // Clearing the field before cancelling and disposing makes a repeated call do
                // nothing.
                var worker = _backgroundWorker;
                _backgroundWorker = null;
                worker.CancelAsync();
                worker.Dispose();
            }
        }
    }
}
