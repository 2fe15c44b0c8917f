/*
 * The heat-load trade of a drawing in the older trade model (written from its callers: the heat-load commands,
 * entities, editors, quick fixes and the DHCI providers of 271, 102's tool view and roof command, 225's 3D viewer).
 * The heat-load program (W32_hhdd.exe, an outside program) runs for the project's heat-load document (168); the
 * drawing is handed to it through the program's heat-load module (IDenHH): its plan takes the drawn building, and
 * the drawing's DHCI provider (HeizlastProvider) works on that plan.
 */
using System;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Interface;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.GewerkModel;
using Talrovel.Studio.Heizlast.ViewModels.GebäudeTree;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    public class HeizlastGewerkViewModelAlt : GewerkViewModelAlt
    {
        private bool _isHeizflaechenAuslegungRefreshed;

        public HeizlastGewerkViewModelAlt(HaustechnikToolbarViewModel haustechnikToolbarViewModel)
            : base(haustechnikToolbarViewModel, GewerkId.HH, "Heizlast", 0)
        {
        }

        /// <summary>The heat-load module the drawing is handed to; null while no heat-load program runs for it.</summary>
        public IDenHH HH { get; private set; }

        /// <summary>The Talrovel base of the heat-load document whose program runs for the drawing.</summary>
        public TalrovelBase TalrovelBase { get; private set; }

        /// <summary>The drawing's DHCI provider on the heat-load module's plan; null while no heat-load program runs for it.</summary>
        public HeizlastProvider HeizlastProvider { get; private set; }

        public HeizflaechenProvider HeizflaechenProvider => HeizflaechenProvider.GetInstance();

        public GebaeudeTreeViewModel GebaeudeTreeViewModel { get; } = new GebaeudeTreeViewModel();

        public CadDocument CadDocument => HaustechnikToolbarViewModel.CadDocument;

        public BuildingData BuildingData => HeizlastProvider?.BuildingData;

        public Viewer3dViewModel Viewer3dViewModel => UnityContainer.Resolve<Viewer3dViewModel>();

        public bool IsHHRunning => HH?.ActiveHHInstance != null;

        /// <summary>The drawing is a floor plan: the building is drawn in it with the heat-load symbols.</summary>
        public bool IsDrawingTypeGrundriss => CadDocument.DrawingInfo.DrawingType == DrawingType.plan;

        public bool IsHHRunningAsDrawingTypeGrundriss => IsHHRunning && IsDrawingTypeGrundriss;

        public bool IsHeizflaechenAuslegungRefreshed
        {
            get => _isHeizflaechenAuslegungRefreshed;
            internal set
            {
                _isHeizflaechenAuslegungRefreshed = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts the heat-load program for the drawing: it runs for the project's heat-load document, which
        /// starts it when it is opened; the drawing is then handed to the document's heat-load module.
        /// </summary>
        public void StartDhci(Project project)
        {
            var heizlastDocument = project.GetAllDocumentsWhere(document => document is IHeizlastDocument).FirstOrDefault();
            if (heizlastDocument == null)
            {
                throw new InvalidUserOperationException("Das Projekt enthält kein Heizlastdokument. Bitte fügen Sie dem Projekt ein Heizlastdokument hinzu.", false);
            }

            if (!heizlastDocument.IsOpen)
            {
                heizlastDocument.Edit();
            }

            TalrovelBase = ((IHeizlastDocument)heizlastDocument).TalrovelBase;
            var hh = ((IHeizlastDocument)heizlastDocument).HH;
            if (hh?.ActiveHHInstance != null)
            {
                Connect(hh);
            }
        }

        /// <summary>
        /// Hands the drawing to a running heat-load module: the drawing's DHCI provider works on its plan until the
        /// program is closed.
        /// </summary>
        public void Connect(IDenHH hh)
        {
            HH = hh;
            HeizlastProvider = new HeizlastProvider(CadDocument, hh.DHCIPlan, this);
            if (hh.ActiveHHInstance != null)
            {
                hh.ActiveHHInstance.DHCI_HCClosed += OnHCClosed;
            }

            OnPropertyChanged(nameof(IsHHRunning));
        }

        public override void ResetGewerk()
        {
            HeizlastProvider?.Stop();
            HeizlastProvider = null;
            HH = null;
            TalrovelBase = null;
            OnPropertyChanged(nameof(IsHHRunning));
        }

        private void OnHCClosed(HHInstance sender)
        {
            sender.DHCI_HCClosed -= OnHCClosed;
            ResetGewerk();
        }
    }
}
