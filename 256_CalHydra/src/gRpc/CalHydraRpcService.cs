/*
 * Serves the gRPC automation interface by forwarding remote calls to the WPF main window and its
 * view model. Initialize must finish before the interface is usable. It fetches the main window,
 * waits until the window reports it has started, starts the two notification servers and the
 * message forwarder, then subscribes to view-model events. Most handlers reach the window or view
 * model through Invoke or InvokeAsync, which refuse work before initialization and run the
 * delegate on the application dispatcher. View-model events flow outward through the notification
 * servers and the forwarder queue.
 */
using CalHydra.Extensions;
using CalHydra.Services;
using CalHydraProtoBuf;
using Talrovel.Api.CalHydra;
using Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged;
using Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.ComponentParameter.Persistence;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace CalHydra.gRpc
{
    public class CalHydraRpcService : CalHydraProtoBufService.CalHydraProtoBufServiceBase
    {
        /// <summary>
        /// Set only at the end of Initialize. It guards Invoke, InvokeAsync and both import calls,
        /// and GetCalHydraRunning reports it.
        /// </summary>
        private bool _isInitialized;
        private MainViewModel _mainViewModel;
        private MainWindow _mainWindow;
        private MessageForwarderWorker _messageForwarderWorker;

        private CalHydraApp App => (CalHydraApp)Application.Current;

        /// <summary>
        /// Serialization runs on the gRPC thread. Only the trade switch with reading the result of
        /// the requested trade, and reading OuterXml, are marshalled to the UI dispatcher.
        /// </summary>
        public override Task<StringMessage> ExportCalculationResult(TradeMessage request, ServerCallContext context)
        {
            // The trade switch and GetResult run in one dispatcher call, so the result read
            // belongs to the trade just selected.
            var calculationResult = Invoke(() =>
            {
                SetCalHydraTrade(request.Trade);
                return _mainViewModel.GetResult();
            });
            // When there is no result, the reply is an empty message rather than an error.
            if (calculationResult == null)
            {
                return Task.FromResult(new StringMessage());
            }

            var serializer = new CalculationResultSerializer();
            var doc = serializer.Serialize(calculationResult);
            var calculationResultXml = Invoke(() => doc.OuterXml);
            return Task.FromResult(new StringMessage{Value = calculationResultXml});
        }

        public override Task<State> ExportCalculationResultToFile(ImExportMessage request, ServerCallContext context)
        {
            return InvokeAsync(() =>
            {
                SetCalHydraTrade(request.Trade);
                _mainViewModel.ExportResult(request.Filename);
            });
        }

        public override Task<BooleanMessage> GetCalHydraRunning(Empty request, ServerCallContext context)
        {
            // Answers without the dispatcher or the initialization guard, so callers can poll it
            // while Initialize is still waiting.
            return Task.FromResult(new BooleanMessage { Value = _isInitialized });
        }

        public override Task<StringMessage> TryGetStartupErrorMessage(Empty request, ServerCallContext context)
        {
            // An empty string means no startup exception was recorded; only the exception's
            // Message is sent.
            var startupErrorMessage = string.Empty;

            if (App.StartupException != null)
                startupErrorMessage = App.StartupException.Message;

            return Task.FromResult(new StringMessage{Value = startupErrorMessage});
        }

        public override Task<BooleanMessage> GetProjectModified(Empty request, ServerCallContext context)
        {
            // The null-conditional reads let these getters answer before Initialize assigns the
            // view model, returning false or an empty name.
            var result = _mainViewModel?.IsDocumentModified ?? false;
            return Task.FromResult(new BooleanMessage {Value = result});
        }

        public override Task<StringMessage> GetProjectName(Empty request, ServerCallContext context)
        {
            var name = _mainViewModel?.Filename ?? string.Empty;
            return Task.FromResult(new StringMessage {Value = name});
        }

        public override Task<StringMessage> GetVersion(Empty request, ServerCallContext context)
        {
            var version = typeof(MainWindow).Assembly.GetName().Version.ToString();
            return Task.FromResult(new StringMessage {Value = version});
        }

        public override Task<BooleanMessage> GetVisible(Empty request, ServerCallContext context)
        {
            var visible = _mainWindow?.Visibility == Visibility.Visible;
            return Task.FromResult(new BooleanMessage {Value = visible});
        }
        public override Task<State> Hide(Empty request, ServerCallContext context)
        {
            return InvokeAsync(() => _mainWindow.Visibility = Visibility.Collapsed);
        }

        public override Task<State> ImportNetwork(ImportMessage request, ServerCallContext context)
        {
            // Both parses run on the gRPC thread before the initialization check. A failure in the
            // network XML propagates out of the handler, while a failure in the parameter XML is
            // only written to the console and leaves parameter null.
            UpwDocument upw = UpwXmlSerializer.LoadUpwFromXml(request.Upw);

            ParameterList parameter = null;
            try
            {
                var serializer = new ComponentParameterSerializer();
                parameter = serializer.LoadFromXml(request.Paramater);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            if (_isInitialized)
            {
                return InvokeAsync(() =>
                {
                    SetCalHydraTrade(request.Trade);
                    _mainViewModel.ImportNetwork(upw, parameter);
                });
            }

            return Task.FromResult(new State
            {
                Error = true,
                Message = Properties.Resources.CalHydraRpcService_CALHYDRA_not_started
            });
        }

        public override Task<State> ImportNetworkFromFile(ImExportMessage request, ServerCallContext context)
        {
            if (_isInitialized)
            {
                return InvokeAsync(() =>
                {
                    SetCalHydraTrade(request.Trade);
                    _mainViewModel.ImportNetwork(request.Filename);
                });
            }

            return Task.FromResult(new State
            {
                Error = true,
                Message = Properties.Resources.CalHydraRpcService_CALHYDRA_not_started
            });
        }

        public override Task<State> ImportPlanes(PlanesMessage request, ServerCallContext context)
        {
            // The localized all-planes entry with a null height comes first, followed by one
            // PlaneInfo per requested plane in request order; for example, two requested planes
            // give three entries.
            var availablePlaneInfos = new List<Talrovel.Core.CadCtrl.PlaneInfo>
            {
                new(Properties.Resources.CalHydra_DefaultPlaneInfo_All,null),
            };
            availablePlaneInfos.AddRange(request.Planes.Select(p => new Talrovel.Core.CadCtrl.PlaneInfo(p.Name, p.Height)));

            _mainViewModel.AvailablePlaneInfos = availablePlaneInfos.ToArray();
            return Task.FromResult(new State
            {
                Error = false
            });
        }
        /// <summary>
        /// Blocks the calling thread until startup completes or fails. If
        /// WaitForApplicationIsStarted rethrows a startup exception, nothing is started and
        /// _isInitialized stays false.
        /// </summary>
        public void Initialize(MainWindow mainWindow)
        {
            App.Dispatcher.Invoke(() =>
             {
                 // App.MainWindow is read on the dispatcher; a missing window throws there, and
                 // Dispatcher.Invoke rethrows that exception to the caller.
                 _mainWindow = (MainWindow)App.MainWindow;

                 if (_mainWindow == null)
                {
                    throw new Exception(Properties.Resources.CalHydraRpcService_Cannot_determine_main_window);
                }

                 _mainWindow.HideMenuItemsInAutomationMode();
             });

            WaitForApplicationIsStarted();

            // The servers and the forwarder start before the view-model events are subscribed, so
            // the first event finds them running.
            CalculationStateChangedServer.Instance.StartServerTask();
            MessageCollectionChangedServer.Instance.StartServerTask();

            _messageForwarderWorker = new MessageForwarderWorker();
            _messageForwarderWorker.Start();

            App.Dispatcher.Invoke(() =>
            {
                _mainViewModel = (_mainWindow).ViewModel;
                _mainViewModel.CalculationStateChanged += MainViewModel_CalculationStateChanged;
                _mainViewModel.MessageCollectionChanged += MainViewModel_MessageCollectionChanged;
            });
            // Set last, so Invoke and InvokeAsync accept work only once the view model and its
            // subscriptions are in place.
            _isInitialized = true;
        }

        public override Task<State> NewProject(Empty request, ServerCallContext context)
        {
            return InvokeAsync(() =>
            {
                _mainViewModel.ActivateNewProject();
            });
        }
        public override Task<State> OpenProject(StringMessage request, ServerCallContext context)
        {
            return InvokeAsync(() =>
            {
                _mainViewModel.OpenProject(request.Value);
            });
        }

        public override Task<State> SaveProject(Empty request, ServerCallContext context)
        {
            return InvokeAsync(() => _mainViewModel.SaveProject());
        }

        public override Task<State> SaveProjectAs(StringMessage request, ServerCallContext context)
        {
            return InvokeAsync(() => _mainViewModel.SaveProject(request.Value));
        }

        public override Task<State> SetMenuVisible(MenuItemMessage request, ServerCallContext context)
        {
            var item = request.Menuitem;
            return InvokeAsync(() => _mainWindow.SetMenuVisible((Talrovel.Api.CalHydra.CalHydraMenuItem)item, request.Visible));
        }

        public override Task<State> Show(Empty request, ServerCallContext context)
        {
            return InvokeAsync(() =>
            {
                _mainWindow.Visibility = Visibility.Visible;
            });
        }

        public override Task<State> Shutdown(Empty request, ServerCallContext context)
        {
            _mainWindow.ShuttingDownAutomationMode = true;

            // Through InvokeAsync, the success reply is returned once the steps are queued, before
            // the forwarder, the servers and the application are shut down.
            return InvokeAsync(() =>
            {
                _messageForwarderWorker.Stop();
                _messageForwarderWorker.Dispose();

                CalculationStateChangedServer.Instance.Dispose();
                MessageCollectionChangedServer.Instance.Dispose();
                App.Shutdown();
            });
        }
        /// <summary>
        /// Blocks the gRPC thread until the dispatcher has run func, then returns its value;
        /// exceptions from func reach the caller.
        /// </summary>
        private TResult Invoke<TResult>(Func<TResult> func)
        {
            if (!_isInitialized)
                throw new Exception(Properties.Resources.CalHydraRpcService_no_running_instance_available);

            return App.Dispatcher.Invoke(func);
        }

        /// <summary>
        /// The action is queued without being awaited, so the returned State only tells whether
        /// queuing succeeded; errors thrown later by the action do not appear in it. Before
        /// initialization, the guard's exception is caught and returned as an error State carrying
        /// its message.
        /// </summary>
        private Task<State> InvokeAsync(Action action)
        {
            try
            {
                if (!_isInitialized)
                    throw new Exception(Properties.Resources.CalHydraRpcService_no_running_instance_available);

                App.Dispatcher.InvokeAsync(action);
            }
            catch (Exception ex)
            {
                return Task.FromResult(new State
                {
                    Error = true,
                    Message = ex.Message
                });
            }

            return Task.FromResult(new State
            {
                Error = false
            });
        }
        private void MainViewModel_CalculationStateChanged(CalculationStateChangedEventArgs args)
        {
            CalculationStateChangedServer.Instance.RaiseCalculationStateChangedAsync(args);
        }

        private void MainViewModel_MessageCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A null XML becomes an empty string, and messages are queued only when the view model
            // reports a trade.
            var messages = _mainViewModel.TryGetMessagesAsXml(out var calHydraTrade) ?? string.Empty;
            if (calHydraTrade.HasValue)
            {
                _messageForwarderWorker.Enqueue(calHydraTrade.Value, messages);
            }
        }

        /// <summary>
        /// Values other than the three handled ones fall through the switch and leave the current
        /// trade selected.
        /// </summary>
        private void SetCalHydraTrade(CalHydraProtoBuf.CalHydraTrade trade)
        {
            switch (trade)
            {
                case CalHydraProtoBuf.CalHydraTrade.Potablewater:
                    _mainWindow.SelectPotableWaterTrade();
                    break;

                case CalHydraProtoBuf.CalHydraTrade.Wastewater:
                    _mainWindow.SelectWasteWaterTrade();
                    break;

                case CalHydraProtoBuf.CalHydraTrade.Heating:
                    _mainWindow.SelectHeatingTrade();
                    break;
            }
        }

        /// <summary>
        /// Polls every 500 ms. Each round first rethrows any recorded startup exception, then reads
        /// IsStarted on the dispatcher. For example, a window that starts after 1.2 s is seen in
        /// the third round, at 1.5 s. There is no timeout.
        /// </summary>
        private void WaitForApplicationIsStarted()
        {
            var isStarted = false;
            while (!isStarted)
            {
                Thread.Sleep(500);
                if (App.StartupException != null)
                {
                    throw App.StartupException;
                }

                App.Dispatcher.Invoke(() => { isStarted = _mainWindow.IsStarted; });
            }
        }
    }
}
