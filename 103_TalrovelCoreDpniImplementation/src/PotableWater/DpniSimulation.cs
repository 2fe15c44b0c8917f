/*
 * Adapts a SimulationCore to ISimulation for potable-water documents. The constructor builds the
 * core from product, material and manufacturer data, subscribes to its progress, start, stop and
 * state events, and attaches a message controller. Load and Save move the model to and from files,
 * and LoadParameter and SaveParameter do the same for changed parameters. During a run, the start
 * event opens a progress dialog, progress events pass the dialog's cancel request back to the
 * core, and the stop event disposes the dialog.
 */
using System;
using System.ComponentModel;
using System.IO;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.Shared.Persistence;
using Talrovel.Core.Products;
using Talrovel.Core.Simulation;
using Talrovel.Core.Simulation.Contracts.Events;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Parameter;

namespace Talrovel.Core.Dpni.Implementation.PotableWater
{
    public class DpniSimulation : ISimulation
    {
        /// <summary>
        /// A factory rather than a stored instance, called again in every start and progress
        /// handler.
        /// </summary>
        private readonly Func<IDpniProgressIndicator> _dpniProgressIndicator;
        /// <summary>
        /// Assigned when a run starts and disposed when it stops; it stays null until the first
        /// start event.
        /// </summary>
        private IDisposable _progressDialog;


        public DpniSimulation(DpniPotableWater dpniPotableWater, IUnfilteredProductData productData, IMessageCollection messageCollection, Func<IDpniProgressIndicator> dpniProgressIndicator)
        {
            _dpniProgressIndicator = dpniProgressIndicator;

            SimulationCore = new SimulationCore(productData, dpniPotableWater.DpniProductData.MaterialRepository, dpniPotableWater.DpniProductData.ManufacturerRepository);
            // These subscriptions come before any model is set, so every later core event is
            // routed through this wrapper.
            SimulationCore.Progress += SimulationCore_Progress;
            SimulationCore.SimulationStarted += SimulationCore_SimulationStarted;
            SimulationCore.SimulationStoped += SimulationCore_SimulationStoped;
            SimulationCore.SimulatedStateChanged += SimulationCore_SimulatedStateChanged;

            SimulationMessageController = new SimulationMessageController(dpniPotableWater, SimulationCore, messageCollection);
        }

        public event EventHandler AfterSettingModel;
        public event EventHandler SimulatedStateChanged;
        public event EventHandler BeforeSettingModel;

        public bool IsSimulated => SimulationCore.IsSimulated;

        public SimulationCore SimulationCore { get; }
        public SimulationMessageController SimulationMessageController { get; }

        public void Load(string filename)
        {
            // A missing file leaves the current model untouched, while a file that fails to load
            // replaces the model with an empty one.
            if (File.Exists(filename))
            {
                dcs model;
                try
                {
                    model = SimulationModelPersistor.Load(filename);
                }
                catch
                {
                    model = dcs.Empty;
                }

                SimulationCore.SetModel(model);
            }
        }

        public void LoadParameter(string filename)
        {
            SimulationCore.ParameterManager.LoadChangedParameters(filename);
        }

        public void Save(string filename)
        {
            SimulationModelPersistor.Save(SimulationCore.GetModel(), filename);
        }

        public void SaveParameter(string filename)
        {
            SimulationCore.ParameterManager.SaveChangedParameters(filename);
        }

        /// <summary>
        /// BeforeSettingModel fires first, and AfterSettingModel fires from the finally block even
        /// if setting the model throws. When withoutRefreshMessage is true, message refresh stays
        /// off for the whole replacement.
        /// </summary>
        public void SetModel(dcs model, bool withoutRefreshMessage = false)
        {
            try
            {
                BeforeSettingModel?.Invoke(this, EventArgs.Empty);

                if (withoutRefreshMessage)
                {
                    SimulationMessageController.DisableMessageRefresh();
                }

                // Parameter diffs are read before and reapplied after SetModel, so user-changed
                // parameters survive a model replacement.
                var parameterDiffs = SimulationCore.ParameterManager.GetParameterDiffs();
                SimulationCore.SetModel(model);
                SimulationCore.ParameterManager.SetParameterDiffs(parameterDiffs);
            }
            finally
            {
                // The same flag re-enables refresh here, so a failed SetModel cannot leave refresh
                // disabled.
                if (withoutRefreshMessage)
                {
                    SimulationMessageController.EnableMessageRefresh();
                }
                AfterSettingModel?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Simulate()
        {
            // Starts a run only while the core reports no result, so repeated calls do nothing
            // until the simulated state changes.
            if (SimulationCore.IsSimulated == false)
            {
                SimulationCore.Simulation();
            }
        }

        private void SimulationCore_Progress(SimulationProgressEventArgs e)
        {
            var progressEvent = new ProgressEvent { Description = e.Description };
            _dpniProgressIndicator().ProgressEventHandler(this, progressEvent);
            // Copying the indicator's cancel flag back into the core's event args lets the dialog
            // stop the running simulation.
            e.Cancel = progressEvent.IsCanceled;
        }

        private void SimulationCore_SimulatedStateChanged(object sender, EventArgs e)
        {
            // Re-raised with this wrapper as sender, not the core.
            SimulatedStateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SimulationCore_SimulationStarted(object sender, EventArgs e)
        {
            _progressDialog = _dpniProgressIndicator().Show(Properties.Resources.Progress_Titel_Simulation);
        }

        /// <summary>
        /// Closes the dialog that the start handler opened.
        /// </summary>
        private void SimulationCore_SimulationStoped(object sender, EventArgs e)
        {
            _progressDialog.Dispose();
        }
    }
}
