/*
 * Heat-load trade view model that reacts to becoming active or inactive, connects to the hydraulic
 * calculation of the document's project, and keeps a heating-surface provider and a heat-load
 * provider in step with it. Activation sends the trade-switch messages and builds the building
 * structure once while the menu is not ready. It then rebuilds the heating-surface provider and
 * optionally starts the calculation; deactivation stops that provider. StartDhci attaches the
 * calculation base asynchronously and raises the state properties when done, and the close
 * handlers restart it when surface elements have lost their physical data. The heat-load provider
 * is built only after the heating-surface provider reports initialized surfaces.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows;
using Talrovel.Interface;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.Global;
using Talrovel.Interface.Global.Parameters;
using Talrovel.Interface.ProjectServices;
using Talrovel.Studio.Engine.Globals;
using Talrovel.Studio.Engine.Managers;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Heizlast.ViewModels.GebäudeTree;
using Talrovel.Studio.Heizlast.Ansicht3d;
using Talrovel.Studio.Heizlast.Data.Projekt;
using Talrovel.Studio.Heizlast.Logic;
using Talrovel.Studio.Heizlast.Logic.Gebäude;
using Talrovel.Studio.Haustechnik.Services;
using Talrovel.Studio.Haustechnik.GewerkModel;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Abgehängte_Decken;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Abgehängte_Decken.Bauteillogik;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Abgehängte_Decken.Konstruktionsschichten;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Fundamente;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Innenwaende;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Vertikal.Bauteilblöcke;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Vertikal.Katastrophenfenster;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Haustechnik.LayerModel;
using Talrovel.Studio.Engine.Settings.Projekt;
using Talrovel.Studio.Settings.Provider;
using Talrovel.Studio.Symbole;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel.CadEntityState;
using Talrovel.Studio.EntityModel.EntitySupport;
using Talrovel.Studio.CadApi.AcadSafe;
using Talrovel.Studio.CadApi.Autocad;
using Teigha.DatabaseServices;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Settings;
using Talrovel.Studio.Haustechnik.Verbundrohrsystem.Logic.Providable;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.EntityEditoren;
using Talrovel.Studio.Heizlast.Logic.Heizflaechen;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Heizlast.Utils;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.CadApi.EntityObjectModel.EntityModel;
using Talrovel.Studio.CadApi.EntityObjectModel.EntityPhysics;
using Talrovel.Studio.CadApi.EntityObjectModel.BauundRaum;
using Talrovel.Studio.CadApi.Domain.SchemaVersion3.Gewerke.Heizlast.Gebäude;
using Talrovel.Studio.CadApi.AcadSafe.Exceptions;
using Teigha.Geometry;
using Talrovel.Symbols;
using Talrovel.Util;
using Talrovel.Interface.ProjectServices.Committing;
using TalrovelStudio;
using Talrovel.Studio.Haustechnik.Verbundrohrsystem.Logic;
using Talrovel.Studio.Heizlast.Symbols;
using AcadGeometry3d = Teigha.Geometry;
using System.Runtime.CompilerServices;


namespace Talrovel.Studio.Heizlast
{
    public partial class HeizlastGewerkViewModel : GewerkViewModel
    {
        #region IsDrawingTypeGrundriss
        public bool IsDrawingTypeGrundriss
        {
            get
            {
                // Reads the active document on each access, so the value follows document
                // switches.
                return CadDocumentProvider.ActiveDocument.IsPlanDocument;
            }
        }
        #endregion

        #region #region Plan/Schema -Status setzen -

        #region public GebaeudeTreeViewModel GebaeudeTreeViewModel {get;set;}
        public GebaeudeTreeViewModel GebaeudeTreeViewModel { get; set; }
        #endregion

        #region public override LogicalLayer DefaultBauteilLayer { get; }
        public override LogicalLayer DefaultBauteilLayer { get; }
        #endregion

        #region public int DefaultRegisterkartenIndex { get; }
        public int DefaultRegisterkartenIndex
        {
            get
            {
                // OnIsActiveChanged resets this index to 0 when the document's associated
                // calculation changes.
                return this._DefaultRegisterkartenIndex;
            }
        }
        #endregion

        #region public override bool IsAvailable { get; }
        public override bool IsAvailable
        {
            get
            {
                // The trade reports itself available in every state.
                return true;
            }
        }
        #endregion
        #endregion

        #region 1.5.5.x DHCI
        #region public Viewer3dViewModel Viewer3dViewModel {get;}
        public Viewer3dViewModel Viewer3dViewModel
        {
            get
            {
                return this._Viewer3dViewModel;
            }
        }
        #endregion

        #region public HeizflaechenProvider HeizflaechenProvider { get; }
        public HeizflaechenProvider HeizflaechenProvider
        {
            get
            {
                return this._HeizflaechenProvider;
            }
        }
        #endregion

        #region public HeizlastProvider HeizlastProvider {get;set;}
        public HeizlastProvider HeizlastProvider
        {
            get
            {
                return this._HeizlastProvider;
            }
            set
            {
                if (this._HeizlastProvider != value)
                {
                    this._HeizlastProvider = value;
                }
            }
        }
        #endregion

        #region public IDenHH HH {get;}
        public IDenHH HH
        {
            get
            {
                // Asks for the calculation anew on each access, with Konfigurator as argument; a
                // null _TalrovelBase makes this throw, which is why callers check it first.
                return this._TalrovelBase.Phhgs.GetHydraulicsCalculation(this.Konfigurator);
            }
        }
        #endregion

        #region public ITalrovelBase TalrovelBase { get; }
        public ITalrovelBase TalrovelBase
        {
            get
            {
                return this._TalrovelBase;
            }
        }
        #endregion

        #region public bool IsHHRunning {get;}
        public bool IsHHRunning
        {
            get
            {
                // The checks run in dependency order (base, Konfigurator, calculation service,
                // then HH) because HH dereferences the base and its service; any missing piece
                // yields false.
                if (this._TalrovelBase == null)
                {
                    return false;
                }
                if (this.Konfigurator == null)
                {
                    return false;
                }
                if (this._TalrovelBase.Phhgs == null)
                {
                    return false;
                }
                if (this.HH == null)
                {
                    return false;
                }

                // Only a status of Running counts; HH is fetched a second time for this
                // comparison.
                return this.HH.Status == HHStatus.Running;
            }
        }
        #endregion

        #region public bool IsAvailableForThisDrawingKind {get;set;}
        public bool IsAvailableForThisDrawingKind
        {
            get
            {
                // True for non-plan documents, and for plan documents through
                // IsDrawingTypeGrundriss, which reads the same document flag.
                return (!CadDocumentProvider.ActiveDocument.IsPlanDocument || this.IsDrawingTypeGrundriss);
            }
        }
        #endregion

        #region public bool IsHHRunningAsDrawingTypeGrundriss {get;set;}
        public bool IsHHRunningAsDrawingTypeGrundriss
        {
            get
            {
                // Combines the calculation state with the plan check.
                return this.IsHHRunning && this.IsDrawingTypeGrundriss;
            }
        }
        #endregion

        #region public bool IsHeizflaechenAuslegungRefreshed {get;internal set;}
        public bool IsHeizflaechenAuslegungRefreshed
        {
            get
            {
                return this._IsHeizflaechenAuslegungRefreshed;
            }
            internal set
            {
                // Assigns only on change and raises no notification; it is set false when a
                // provider is rebuilt and true by HeizflaechenRefresherFinished.
                if (this._IsHeizflaechenAuslegungRefreshed != value)
                {
                    this._IsHeizflaechenAuslegungRefreshed = value;
                }
            }
        }
        #endregion

        #region public ICommand RefreshHeizflaechenlisteCommand {get;set;}
        public ICommand RefreshHeizflaechenlisteCommand
        {
            get
            {
                return this._RefreshHeizflaechenlisteCommand;
            }
            set
            {
                // Assigns only on change and raises no notification.
                if (this._RefreshHeizflaechenlisteCommand != value)
                {
                    this._RefreshHeizflaechenlisteCommand = value;
                }
            }
        }
        #endregion

        #region public void Activate()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Activate()
        {
            // The progress message is opened before and closed after the trigger call, so it
            // frames exactly that call.
            AcadApiHelper.CreateProgressMessage(Properties.Resources.STR_UPDATING_HEIZLAST);

            //this is a workaround for an obscure problem that exists when using the minitools with hk editor opend
            HAUSTECHNIKSERVICE.TriggerHaustechnikChanged();

            AcadApiHelper.EndProgressMessage();
        }
        #endregion

        #region protected override void OnIsActiveChanged()
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnIsActiveChanged()
        {
            // Base handling runs first, so IsActive already holds its new value below.
            base.OnIsActiveChanged();

            if (this.IsActive)
            {
                var document = CadDocumentProvider.ActiveDocument;

                #region No Project.

                // A plan without a project cannot be set up: while the menu is not ready it is
                // flagged as loading, and activation stops before any message is sent.
                if (document.IsPlanDocument && document.Project == null)
                {
                    if (!this._GewerkMenueLadenIsReady)
                    {
                        ApplicationModel.Instance.State.MenuIsLoading = true;
                    }
                    return;
                }
                #endregion

                #region Drawing type kann sich nur ändern, wenn HH auf ist;

                if (document.IsPlanDocument || document.IsSchemaDocument)
                {
                    // When the document's calculation differs from the active one, the document
                    // adopts it and the default tab index goes back to 0.
                    if (document.AssociatedHydraulicCalculation !=
                        CadApiHelper.GetAssociatedActiveHydraulicCalculation())
                    {
                        this._DefaultRegisterkartenIndex = 0;
                        document.AssociatedHydraulicCalculation =
                            CadApiHelper.GetAssociatedActiveHydraulicCalculation();
                    }
                }
                #endregion

                // Toolbar, trade-switch and plan-editor messages go out in this order on every
                // activation that gets past the project check.
                MessageDispatcher.Instance.Send(TalrovelMessages.SHOW_GEWERK_TOOLBAR);
                #region GEWERK_UMSCHALTEN

                ApplicationModel.Instance.SendMessage(
                    TalrovelMessages.GEWERK_UMSCHALTEN,
                    this);

                ApplicationModel.Instance.SendMessage(
                    TalrovelMessages.GEWERK_AUF_PLAN_EDITOR_EINGESTELLT,
                    this);
                #endregion


                // The building structure is built only while the trade menu is not yet marked
                // ready; InitializeGewerk sets that flag.
                if (!this._GewerkMenueLadenIsReady)
                {
                    #region #region Gebaeudetree herstellen -

                    // Requires a project and a successful lock of the CAD model; otherwise the
                    // structure step is skipped silently.
                    if (document.Project != null && CadSafe.TryLock(document.CadModel.GetCadObject(true)) == AcadStatus.Success)
                    {
                        //Verbundsystemhandling
                        var anzahlVerbundsysteme = document.Project.RohrnetzMetaService.CopyVerbundSystemeInProject();
                        // The info message appears only when at least one composite system was
                        // copied and its master data changed; the count fills the message.
                        if (anzahlVerbundsysteme > 0 && document.Project.RohrnetzMetaService.HasVerbundsystemeStammdatenChanged(document))
                        {
                            AcadApiHelper.CreateInfoMessage(
                                Properties.Resources.STR_AKTUALISIERE_STAMMDATEN_VERBUND,
                                anzahlVerbundsysteme.ToString());
                        }
                        // Core data are synchronized before the structure view models are built
                        // from the document's plan data collections.
                        ServicePort.SynchronizeCoreDataFromProject();
                        GebaeudeFacade.CreateStructViewModels
                            (document.PlanTagesdaten,
                                document.PlanDbRaeume,
                                document.PlanBauwerke,
                                document.PlanTechnikraeume,
                                document.PlanDbKemmern);
                    }
                    #endregion
                }

                // The filter is saved and then restored, in this order.
                ApplicationModel.Instance.SendMessage(TalrovelMessages.CTX_SAVE_FILTER, this);
                ApplicationModel.Instance.SendMessage(TalrovelMessages.CTX_RESTORE_FILTER, this);

                // Rebuilds the heating-surface provider, then starts the calculation if that is
                // configured.
                this.InitHeizflaechenprovider();
                this.AutoStartDhci();
            }
            else
            {
                // Leaving the trade announces itself and stops the current provider; the provider
                // stays in the field until the next rebuild replaces it.
                ApplicationModel.Instance.SendMessage(TalrovelMessages.GEWERK_VERLASSEN, this);

                if (this._HeizflaechenProvider != null)
                {
                    this._HeizflaechenProvider.Stop();
                }

            }
        }
        #endregion

        #region public override void InitializeGewerk()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitializeGewerk()
        {
            // Only a document without an associated calculation starts one, and the menu flag is
            // set right away, before the asynchronous start has finished.
            if (CadDocumentProvider.ActiveDocument.AssociatedHydraulicCalculation == null)
            {
                this.StartDhci(CadDocumentProvider.ActiveDocument.Project);
                this._GewerkMenueLadenIsReady = true;
            }
        }
        #endregion

        #region public void StartDhci(Project project)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartDhci(Project project)
        {
            // The body runs through Action.BeginInvoke, so it executes asynchronously and the
            // caller returns at once.
            new Action(delegate()
            {
                try
                {
                    var activeDokument = CadDocumentProvider.ActiveDocument;
                    // The base comes from the active document's project.
                    this._TalrovelBase = activeDokument.Project.GetAssociatedDenBase();
                    if (this._TalrovelBase == null)
                    {
                        // Without a base, the project takes Hg from the first open document and
                        // retries; with no open documents the base stays null.
                        if (documentManagerService.CurrentlyOpenedDocuments.Length > 0)
                        {
                            activeDokument.Project.Hg = documentManagerService.CurrentlyOpenedDocuments[0].Project.Hg;
                            this._TalrovelBase = activeDokument.Project.GetAssociatedDenBase();
                        }
                    }

                    if (this._TalrovelBase != null)
                    {
                        #region TalrovelBase
                        try
                        {
                            // Konfigurator comes from calculation 3. If that call throws,
                            // calculation 5 is used instead, and a second failure reaches the
                            // outer catch.
                            this.Konfigurator = this.TalrovelBase.Phhgs.GetHydraulicsCalculation(3).PhhhcKonfi;
                        }
                        catch
                        {
                            this.Konfigurator = this.TalrovelBase.Phhgs.GetHydraulicsCalculation(5).PhhhcKonfi;
                        }


                        // The heating-surface provider is rebuilt once the base is known.
                        this.InitHeizflaechenprovider();
                        #endregion
                    }

                }
                catch (System.Exception ex)
                {
                    // Exceptions are reported here, so the completion callback still runs.
                    this.ThrowException(ex);
                }
            }).BeginInvoke(
                (result) =>
                {
                    // When the work is complete, the state properties are raised so that bindings
                    // read the new calculation state.
                    if (result.IsCompleted)
                    {
                        this.ProjectHhStateChanged(null, EventArgs.Empty);
                    }
                }, null);
        }
        #endregion

        #region private void AutoStartDhci()

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoStartDhci()
        {
            // Starts the calculation only when the hidden project setting asks for it, a base
            // exists and calculation 3 is not yet running.
            if (HiddenSettingsProvider.Current.HiddenSettingsProject.DhciAutoStart && this._TalrovelBase != null &&
                !this._TalrovelBase.Phhgs.IsHydraulicCalculationRunning(3))
            {
                this._TalrovelBase.Phhgs.StartHydraulicsCalculation();
            }
        }
        #endregion

        #region private void DhciHCClosed(HHInstance sender)

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DhciHCClosed(HHInstance sender)
        {
            // Availability of the trades is switched off first.
            ApplicationModel.Instance.State.IsGewerkeAvailable = false;
            try
            {
                #region Absturz beim Schliessen von Hydraulische Heizlastberechnung
                // Validates the entity collection before the surface elements are inspected.
                EntityModelFacade.Instance.ValidateEntityCollection();
                foreach (var entity in this.Flaechenentities)
                {
                    foreach (var model in entity.EntityModels)
                    {
                        foreach (var fl in model.Flaechenelemente)
                        {

                            // A single surface element without a parent entity or physical data is
                            // enough to restart the calculation connection and stop all further
                            // processing.
                            if (Equals(fl.ParentCadEntity, null)
                                || Equals(fl.ParentCadEntity.PhysInfo, null))
                            {
                                StartDhci(CadDocumentProvider.ActiveDocument.Project);
                                return;
                            }
                        }
                    }

                    // Runs once per surface entity, after all of its elements have passed the
                    // check.
                    InitHeizflaechenprovider();
                    // Only with a 3D viewer that shows a model: the static object id and reference
                    // entity are taken from this entity's first model, and the viewer switches to
                    // that element, so with several entities the last one processed stays shown.
                    // An entity without models makes index 0 throw, which the catch reports.
                    if (this._Viewer3dViewModel != null && this._Viewer3dViewModel.BauteilViewModel != null &&
                        this._Viewer3dViewModel.BauteilViewModel.Model != null)
                    {
                        EntityModel.PhysInfo.objectIdSave = entity.EntityModels[0].Bauteil.PhysInfo.ParentCadEntity.GetCadObject().ObjectId;
                        ReferenceObject.parentCADEntity = entity.EntityModels[0].Bauteil.PhysInfo.ParentCadEntity;
                        this._Viewer3dViewModel.BauteilViewModel.Model = entity.EntityModels[0].Bauteil;
                    }
                }
                 
                #endregion
            }
            catch (System.Exception e)
            {
                this.ThrowException(e);
            }
        }
        #endregion

        #region private void DhciMessageAddedHandler(object sender, MessageAddedEventArgs e)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DhciMessageAddedHandler(object sender, MessageAddedEventArgs e)
        {
            try
            {
                // Reads the current message from the calculation service.
                var talrovelMessage = this._TalrovelBase.Phhgs.ReadAllMessage();

                // A new Id clears the service's messages and is remembered. A repeated Id skips
                // the clearing, but the message is still added below.
                if (this._ActMessageId != talrovelMessage.Id)
                {
                    this.TalrovelBase.Phhgs.ClearMessages();
                    this._ActMessageId = talrovelMessage.Id;
                }
                var info = new TalrovelMessageInfo(talrovelMessage.Message, talrovelMessage.DrawingsId,
                    talrovelMessage.ElementId);

                //kleine Workaround im object MessageInfo von 3di zu ersetzen und bleibt wenn vorhanden zu brauchen in der ToDo
                if (info.Message.Equals("wurde nicht zugeordnet!"))
                {
                    // This specific message text is replaced by a fixed explanatory text, keeping
                    // the drawing and element ids.
                    info = new TalrovelMessageInfo("Die Fläche ist einem Strang nicht zugeordnet", info.DrawingsId,
                        info.ElementId);
                }

                this.TalrovelMessages.Add(info);

            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }
        }
        #endregion

        #region HeizflaechenRefresherFinished
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HeizflaechenRefresherFinished(object sender, EventArgs e)
        {
            // Raised by the provider once the layout has finished for the first time; it marks the
            // layout as refreshed.
            this.IsHeizflaechenAuslegungRefreshed = true;
        }
        #endregion

        #region private void DhciVerbraucherChanged()
        private void DhciVerbraucherChanged()
        {
            try
            {
                var document = CadDocumentProvider.ActiveDocument;
                // Without a project nothing happens.
                if (document.Project != null)
                {
                    var hhst = document.Project.AssociatedHydraulicCalculation;
                    if (document.AssociatedHydraulicCalculation != hhst)
                    {
                        // The document adopts the project's calculation when the two differ.
                        document.AssociatedHydraulicCalculation = hhst;
                    }

                    // Then the heating-surface layout is refreshed if needed; any exception in
                    // this method is swallowed.
                    EntityModelFacade.Instance.RefreshHeizflaechenauslegungIfNecessary();
                }
            }
            catch
            {
                //unattachted
            }
        }
        #endregion //private void DhciVerbraucherChanged()
        #endregion

        #region #region Eventhandler -

        #region EngineDocument_Closing
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EngineDocument_Closing(object sender, CancelEventArgs e)
        {
        }
        #endregion

        #region private void HaustechnikServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HaustechnikServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to the project property, and only when a project is set.
            if (e.PropertyName == HaustechnikService.PROJECT_PROPERTY_NAME)
            {
                var projekt = HAUSTECHNIKSERVICE.Project;
                if (projekt != null)
                {
                    InitHeizflaechenprovider();
                }
            }
        }
        #endregion

        #region private void HeizflaechenProviderPropertyChanged(object sender, PropertyChangedEventArgs e)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HeizflaechenProviderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Builds the heat-load provider once the provider reports heating surfaces and is
            // initialized.
            if (e.PropertyName == HeizflaechenProvider.HEIZFLAECHEN_PROPERTY_NAME)
            {
                if (this._HeizflaechenProvider.IsInitialized)
                {
                    this.InitHeizlastprovider();
                }
            }
        }
        #endregion

        #region private void InitHeizflaechenprovider()
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitHeizflaechenprovider()
        {
            // Each guard returns without touching the current provider: no document, no project,
            // or no active building-services editor.
            var document = CadDocumentProvider.ActiveDocument;
            if (document == null)
            {
                return;
            }

            if (document.Project == null)
            {
                return;
            }

            if (CadDocumentProvider.DockableViewProvider.AktiverHaustechnikEditor == null)
            {
                return;
            }

            if (this._HeizflaechenProvider != null)
            {
                // The old provider is detached and stopped before it is replaced, so its events no
                // longer reach this view model and it does not keep working next to the new one.
                this._HeizflaechenProvider.PropertyChanged -= this.HeizflaechenProviderPropertyChanged;
                this._HeizflaechenProvider.Stop();
                this.IsHeizflaechenAuslegungRefreshed = false;
                this._HeizflaechenProvider.AuslegungsFinishedForOnce -= this.HeizflaechenRefresherFinished;
            }
            // Without an editor service, the old, stopped provider stays in the field.
            if (CadDocumentProvider.DockableViewProvider.AktiverHaustechnikEditor.Service != null)
            {

                // Plan and other documents build the provider with the same arguments.
                if (document.IsPlanDocument)
                {
                        this._HeizflaechenProvider = new HeizflaechenProvider(
                            CadDocumentProvider.ActiveDocument,
                            CadDocumentProvider.DockableViewProvider.AktiverHaustechnikEditor.Service,
                            this);
                }
                else
                {
                    this._HeizflaechenProvider = new HeizflaechenProvider(
                       CadDocumentProvider.ActiveDocument,
                       CadDocumentProvider.DockableViewProvider.AktiverHaustechnikEditor.Service,
                       this);
                }

                // With heating-surface provisioning switched off, the new provider is kept but not
                // subscribed, so no refresh or heating-surface notifications come from it.
                if (!AcadSettingsProvider.Instance.AcadSettingsMain.ProvideHeizflaechen)
                {
                    return;
                }


                // The flag is reset before subscribing, so only a finish event from the new
                // provider sets it true.
                this.IsHeizflaechenAuslegungRefreshed = false;
                this._HeizflaechenProvider.AuslegungsFinishedForOnce += this.HeizflaechenRefresherFinished;
                this._HeizflaechenProvider.PropertyChanged += this.HeizflaechenProviderPropertyChanged;
            }
        }
        #endregion

        #region private void InitHeizlastprovider()
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitHeizlastprovider()
        {
            if (this._HeizflaechenProvider == null)
            {
                return;
            }

            // Order matters here: HH is read only after _TalrovelBase is known to be set, since HH
            // dereferences it.
            if (this._TalrovelBase == null || this.HH == null)
            {
                return;
            }
            if (this.HH.Konfigurator == null)
            {
                return;
            }

            // Heat loads and lighting loads from the heating-surface provider must exist before a
            // heat-load provider is built.
            if (this._HeizflaechenProvider.Heizlaeste == null)
            {
                return;
            }

            if (this._HeizflaechenProvider.Beleuchtungsleistungen == null)
            {
                return;
            }

            if (this._HeizlastProvider != null)
            {
                // The previous provider is stopped before the new one replaces it.
                this._HeizlastProvider.Stop();
            }

            // Built from the active document and the calculation's Konfigurator.
            this._HeizlastProvider = new HeizlastProvider(CadDocumentProvider.ActiveDocument, this.HH.Konfigurator);
        }
        #endregion

        #region private void ProjectHhStateChanged(object sender, EventArgs e)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProjectHhStateChanged(object sender, EventArgs e)
        {
            // Raises the three state properties that depend on the calculation.
            this.RaisePropertyChanged(() => this.IsHHRunning);
            this.RaisePropertyChanged(() => this.IsHHRunningAsDrawingTypeGrundriss);
            this.RaisePropertyChanged(() => this.IsAvailableForThisDrawingKind);
        }
        #endregion

        #region private void Project_HhClosed(object sender, EventArgs e)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Project_HhClosed(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribing is wrapped, so a missing document or project cannot stop the close
                // handling.
                CadDocumentProvider.ActiveDocument.Project.HhClosed -= this.Project_HhClosed;
            }
            catch
            {

            }
            // Close handling runs first, then the handler leaves HH's Closed event.
            this.DhciHCClosed(null);
            this.HH.Closed -= this.DhciHCClosed;
            // Only when the document asks for it is the calculation closed and the connection
            // started again.
            if (CadDocumentProvider.ActiveDocument.ClosePhhgProject)
            {
                this.HH.Close();
                this.StartDhci(CadDocumentProvider.ActiveDocument.Project);
            }
        }
        #endregion
        #endregion
    }
}
