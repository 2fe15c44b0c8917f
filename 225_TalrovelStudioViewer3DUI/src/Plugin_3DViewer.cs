/*
 * Registers one shared 3D viewer and its view model with the Unity container, and drives a viewer
 * form that runs on its own STA thread with its own message loop. Show stores the title, entities
 * and bounds. On the first call it starts that thread and waits for the window handle; later calls
 * send setup or redraw work to the form through Invoke, and Hide is marshalled the same way.
 * Refresh requests from the view model or the form re-run the 3D model command against the
 * heating-load provider's CAD document, but only while the form is visible.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.ViewModels;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Viewer3D.UI;
using Talrovel.Common.Commands;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Viewer3D.Model;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Teigha.Geometry;
using Teigha.Runtime;
using Talrovel.Studio.Viewer3D.UI.Commands;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Viewer3D.UI
{
    public class Plugin : TalrovelPlugin
    {
        /// <summary>
        /// Kept from construction so the registrations can be made once every plugin has loaded.
        /// </summary>
        private readonly IUnityContainer _UnityContainer;

        public Plugin(IUnityContainer unityContainer)
            : base("Viewer3d", "3D Viewer für Talrovel STUDIO")
        {
            _UnityContainer = unityContainer;
        }

        public override void OnPluginsLoaded()
        {
            base.OnPluginsLoaded();

            // One Viewer per container, so repeated resolves reuse the same form and thread.
            _UnityContainer.RegisterType<Viewer, Viewer>(new ContainerControlledLifetimeManager());
            // Its view model is the one the heat-load trade hands out (and refreshes after a capture), and the 3D command's.
            _UnityContainer.RegisterType<Viewer3dViewModel>(new ContainerControlledLifetimeManager());
            // Interface requests are mapped onto the concrete view model type registered above.
            _UnityContainer.RegisterType<IViewer3dViewModel, Viewer3dViewModel>();
        }
    }

    public class Viewer
    {
        /// <summary>
        /// Eye height passed to the form as its default Z whenever Show receives bounds.
        /// </summary>
        private const float View3DDefaultEyeZPosition = 1.7f;
        /// <summary>
        /// Volatile because the form thread assigns it while the calling thread polls it in Show's
        /// wait loop.
        /// </summary>
        private volatile ViewForm _viewForm;
        private IEnumerable<Entity3DBase> _entity3DCollection;
        private double _defaultEyeZPosition;
        private Thread _viewFormThread;
        private BoundBlock3d _bounds;

        public IHaustechnikContext HaustechnikContext { get; set; }

        /// <summary>
        /// Null unless the Haustechnik toolbar view model exists, is active and holds a
        /// HeizlastGewerkViewModelAlt, whose provider is then returned.
        /// </summary>
        private HeizlastProvider HeizlastProvider
        {
            get
            {
                HeizlastProvider prov = null;

                if (HaustechnikContext.HaustechnikToolbarViewModel != null &&
                    HaustechnikContext.HaustechnikToolbarViewModel.IsActive)
                {
                    var gewerk = HaustechnikContext.HaustechnikToolbarViewModel.GetGewerk<HeizlastGewerkViewModelAlt>();

                    if (gewerk != null)
                    {
                        prov = gewerk.HeizlastProvider;
                    }
                }
                
                return prov;

            }
        }

        public bool IsVisible
        {
            // False before the first Show and while the form is hidden.
            get { return _viewForm != null && _viewForm.Visible; }
        }

        public IViewer3dViewModel Viewer3DViewModel { get; set; }

        public void Hide()
        {
            if (_viewForm != null)
            {
                // The form belongs to its own thread, so hiding runs there through Invoke, which
                // blocks until it is done.
                _viewForm.Invoke(new Action(HideViewer));
            }
        }

        private string _titel = string.Empty;

        public Viewer(IHaustechnikContext haustechnikContext, IViewer3dViewModel viewer3DViewModel, IGlobalEventAggregator globalEventAggregator)
        {
            HaustechnikContext = haustechnikContext;
            Viewer3DViewModel = viewer3DViewModel;
            Viewer3DViewModel.Hiding += Viewer3dViewModel_Hiding;
            Viewer3DViewModel.Refreshing += Viewer3dViewModel_Refreshing;
        }

        private void HideViewer()
        {
            _viewForm.Hide();
        }

        private void Init3DView(string titel, BoundBlock3d boundBlock, float defaultZ)
        {
            _viewForm.Text = titel;

            // A null block leaves the form's current bounds in place.
            if (boundBlock != null)
            {
                _viewForm.BoundBlock = boundBlock;
            }

            _viewForm.DefaultZ = defaultZ;
            // The form's own refresh requests take the same path as the view model's; this is
            // attached once, since Init3DView is only invoked on the first Show.
            _viewForm.Refreshing += Viewer3dViewModel_Refreshing;
        }

        private void InvalidateViewer()
        {
            _viewForm.Text = _titel;
            _viewForm.Invalidate(true);
        }

        private void InvokeInit3DView()
        {
            // Runs Init3DView on the form's thread with the stored title and bounds, and the eye
            // height narrowed to float.
            _viewForm.Invoke(new Action<string, BoundBlock3d, float>(Init3DView), _titel, _bounds, (float)_defaultEyeZPosition);
        }

        private void SetViewPort(BoundBlock3d bounds, double defaultEyeZPosition)
        {
            _bounds = bounds;
            _defaultEyeZPosition = defaultEyeZPosition;
        }

        internal void Show(string titel, IEnumerable<Entity3D> entities3D, BoundBlock3d bounds)
        {
            // Null bounds keep the viewport from an earlier call.
            if (bounds != null)
            {
                SetViewPort(bounds, View3DDefaultEyeZPosition);
            }

            _titel = titel;
            _entity3DCollection = entities3D;

            if (_viewForm == null)
            {
                // These rendering defaults are set before the form is created, which happens only
                // on the first Show.
                SolidKit.Forms.Control3D.DefaultSettings.AntialiasingQuality = SolidKit.Forms.Control3D.Antialiasing.Extreme;
                SolidKit.Forms.Control3D.DefaultSettings.DisplayOptions |= SolidKit.Forms.Control3D.RenderEndDisplayOptions.SackTransp;
                _viewFormThread = new Thread(() =>
                                               {
                                                   // The form is created on the new thread, so its
                                                   // handle and message loop belong to that thread.
                                                   _viewForm = new ViewForm { Entities = _entity3DCollection };
                                                   _viewForm.Show();
                                                   Application.Run(_viewForm);
                                               });

                // WinForms needs an STA thread; as a background thread it does not keep the
                // process alive.
                _viewFormThread.SetApartmentState(ApartmentState.STA);
                _viewFormThread.IsBackground = true;
                _viewFormThread.Start();

                // Invoke needs a created handle, so the caller polls every 20 ms until the form
                // thread has one.
                while (_viewForm == null || !_viewForm.IsHandleCreated)
                {
                    Thread.Sleep(20);
                }

                InvokeInit3DView();
            }
            else
            {
                _viewForm.Entities = _entity3DCollection;
                // A visible form is retitled and redrawn in place; a hidden one is retitled and
                // shown again.
                _viewForm.Invoke(_viewForm.Visible ? new Action(InvalidateViewer) : new Action(ShowViewer));
            }
        }

        private void ShowViewer()
        {
            _viewForm.Text = _titel;
            _viewForm.Show();
        }

        private void Viewer3dViewModel_Hiding(object sender, EventArgs e)
        {
            Hide();
        }

        private void Viewer3dViewModel_Refreshing(object sender, EventArgs e)
        {
            if (_viewForm == null || !IsVisible)
            {
                return;
            }

            var heizlastProvider = HeizlastProvider;
            // Skips the refresh while the heating-load workspace is not active, since the
            // provider is null then.
            if (heizlastProvider == null)
            {
                return;
            }

            // The command is resolved on each refresh and pointed at the provider's CAD document,
            // with IsRefreshing set before it runs.
            var show3dModelCommand = ServiceLocator.Resolve<Show3dModelCommand>();
            show3dModelCommand.CadDocument = heizlastProvider.CadDocument;
            show3dModelCommand.IsRefreshing = true;
            show3dModelCommand.Execute(null);
        }
    }
}
