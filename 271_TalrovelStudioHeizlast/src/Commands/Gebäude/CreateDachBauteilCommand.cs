/*
 * Creates a roof element interactively. A dialog offers two tabs: one defines the roof by a tilt
 * axis, the other by three points. The chosen tab supplies the gripped reference points and the
 * point used to determine the slope. GetUserInput drives the sequence: it calls
 * GetUserInputGrippedPointsInteractive, then SetZValues with the plane of the gathered points, and
 * finally resolves the U-value according to _UValueType. A cancellation or a missing construction
 * ends the command through Terminate or Cancel, and exceptions go to ThrowException before the
 * command terminates.
 */
using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.View.Gebäudeeditor.CreateBauteil;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Settings;
using Talrovel.Studio.Heizlast.Logic.Konstruktionen;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Heizlast.Utils.Dispatching;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel.EntitySupport;
using Talrovel.Studio.EntityModel.EntityTypeCatalog;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Heizlast.Logic.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Utils;
using Teigha.Geometry;
using Talrovel.Studio.Geometry;

using AcadGeometry3d = Teigha.Geometry;


namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    public class CreateDachBauteilCommand : CreateHorizontalesBauteilCommand
    {
        private double _Neigung;
        /// <summary>
        /// Backing field of NeigungsBestimmungsPunkt; it stays null until a dialog tab has supplied
        /// a point.
        /// </summary>
        private Point3d? _NeigungsBestimmungsPunkt;

        #region public PrimaerDachBaseEntity CommandTarget
        /// <summary>
        /// Typed view of _CommandTarget. The cast throws InvalidCastException when the target is
        /// not a PrimaerDachBaseEntity, while a null target yields null.
        /// </summary>
        public PrimaerDachBaseEntity CommandTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (PrimaerDachBaseEntity)this._CommandTarget;
            }
        }
        #endregion

        #region public Point3d? NeigungsBestimmungsPunkt { get; set; }

        public Point3d? NeigungsBestimmungsPunkt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._NeigungsBestimmungsPunkt; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writes only when the value differs; Nullable.Equals treats two nulls as equal
                // and otherwise compares the contained points.
                if (!Nullable.Equals(this._NeigungsBestimmungsPunkt, value))
                {
                    this._NeigungsBestimmungsPunkt = value;
                }
            }
        }

        #endregion

        #region public override bool CanExecute(object parameter)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanExecute(object parameter)
        {
            // Adds no condition of its own, so availability is decided entirely by the base
            // command.
            return base.CanExecute(parameter);
        }
        #endregion

        #region public CreateDachBauteilCommand()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreateDachBauteilCommand()
        {
        }
        #endregion

        #region public override void ExecuteNonInteractive()

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ExecuteNonInteractive()
        {
        }
        #endregion

        #region public override void GetUserInput(ref bool Cancel)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetUserInput(ref bool Cancel)
        {
            // Any exception from the dialog, the plane calculation or the U-value prompts lands in
            // the catch below, which reports it and ends the command.
            try
            {
                this.GetUserInputGrippedPointsInteractive(ref Cancel);
                // A cancelled dialog stops here, before _TempGegriffenePunkte is read, because
                // that collection is only filled when the dialog was confirmed.
                if (Cancel)
                {
                    this.Terminate();
                    return;
                }

                // The plane comes from the points gathered in the previous step, so this call must
                // follow GetUserInputGrippedPointsInteractive.
                this.SetZValues(this._TempGegriffenePunkte.GetPlane());

                Cancel = false;

                #region #region UValue handling
                // Exactly one branch runs for each _UValueType; every value other than the three
                // handled ones cancels the command.
                if (this._UValueType == UValueTypes.DefaultUValue)
                {
                    // The default case is delegated, and GetUserInputUValueType then reads the
                    // default U-value for surface elements from the settings.
                    this.GetUserInputUValueType(0);
                }
                else if (this._UValueType == UValueTypes.ExistingUValueDefined)
                {
                    // Asks the user for a double, using the same resource text as prompt and
                    // title, with the most recently active main window as parent.
                    this.UValueProperty = CommandRequestForm.GetUserinput<double>(
                        Properties.Resources.STR_CURT_UBAU,
                        Properties.Resources.STR_CURT_UBAU,
                        CadApiHelper.RecentActiveMainWindow);
                }
                else if (this._UValueType == UValueTypes.UValueFromDatabase)
                {
                    // Without a construction there is nothing to take a database U-value from, so
                    // the user is informed and the command ends.
                    if (this.Konstruktion is null)
                    {
                        ApplicationModel.Instance.ShowInfoMessageAsync(Properties.Resources.STR_ENTITY_LAUK_KEINE_KONSTRUKTION_FESTGELEGT);
                        this.Terminate();
                        return;
                    }
                    // Entity selection is requested by message and this command is cancelled, so
                    // the next step happens outside this command.
                    MessageDispatcher.Instance.Send(TalrovelMessages.SELECT_ENTITIES);
                    this.Cancel();
                }
                else
                {
                    this.Cancel();
                }
                #endregion

                Cancel = false;
            }
            catch (Exception ex)
            {
                // Reporting comes first, then Terminate, so the command ends even after a failure.
                this.ThrowException(ex);
                this.Terminate();
            }
        }

        #endregion

        #region public override void OnStartingCommand()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStartingCommand()
        {
        }
        #endregion

        #region public override void OnTerminatingCommand()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnTerminatingCommand()
        {
        }
        #endregion

        #region public override string ToCommandString()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToCommandString()
        {
            // The command has no textual form; any caller asking for one gets
            // NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion

        #region protected override void GetUserInputGrippedPointsInteractive(ref bool Cancel)
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetUserInputGrippedPointsInteractive(ref bool Cancel)
        {
            // Both tab view models receive this command, so they can work with it while the dialog
            // is open.
            var viewModel = new CreateDachAnhandKippachseViewModel(this);
            var viewModel2 = new CreateDachAnhandDreierPunkteViewModel(this);
            // Tab 0, the tilt-axis tab, is preselected and the three-point tab is made visible;
            // because OkOnly is false, the dialog is not limited to an OK button.
            var viewModelRoot = new CreateDachflaechenViewModel() { AnhandKippachse = viewModel, AnhandDreierPunkte = viewModel2, ShowDreipunkte = true, SelectedTabIndex = 0, DialogTitle = Properties.Resources.ERSTELLEN, OkOnly = false};

            // Wait blocks the calling thread until the dialog closes, so the points below are read
            // only after the user has finished.
            var res = ApplicationModel.Instance.ShowDialogAsync(viewModelRoot, viewModelRoot.DialogTitle);
            res.Wait();

            // A false result counts as cancel: the command is terminated and Cancel is reported
            // back to GetUserInput.
            if (!res.Result)
            {
                this.Terminate();
                Cancel = true;
                return;
            }
            // Index 0 means the tilt-axis tab; any other index is treated as the three-point tab.
            if (viewModelRoot.SelectedTabIndex == 0)
            {
                var gPoints = viewModel.GetReferencePoints();

                // A fresh collection replaces the points of any earlier run, so only the reference
                // points of the chosen tab remain.
                this._TempGegriffenePunkte = new GrippedPointsCollection();

                foreach (var p in gPoints)
                {
                    this._TempGegriffenePunkte.Add(p);
                }

                // In tilt-axis mode the slope is determined from the tilt-axis point.
                this.NeigungsBestimmungsPunkt = viewModel.GetKippachsenPunkt();
            }
            else
            {
                var gPoints = viewModel2.GetReferencePoints();

                this._TempGegriffenePunkte = new GrippedPointsCollection();

                foreach (var p in gPoints)
                {
                    this._TempGegriffenePunkte.Add(p);
                }

                this.NeigungsBestimmungsPunkt = viewModel2.GetHoehenAngabePunkt();
                // In three-point mode the height point serves as slope point, and its Z value
                // becomes the height of the picked point.
                this.HoeheAbgegriffenerPunkt = viewModel2.GetHoehenAngabePunkt().Z;
            }
        }
        #endregion

        #region private bool GetUserinputHoeheNeigung()
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetUserInputHoeheNeigung()
        {
            // Value throws InvalidOperationException when no slope point has been set yet;
            // otherwise the live view runs and the method returns false.
            this.InternalLiveView(this.NeigungsBestimmungsPunkt.Value);
            return false;
        }
        #endregion

        #region protected override void GetUserInputUValueType(int argumentNr)
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetUserInputUValueType(int argumentNr)
        {
            // The default branch reads DefaultUWertFlaechenBauteile from the current settings and
            // keeps the type at DefaultUValue; the other branches mirror the handling in
            // GetUserInput.
            if (this._UValueType == UValueTypes.DefaultUValue)
            {
                var asd = SmartSettings.Current.HeizlastSettings.DefaultUWertFlaechenBauteile;
                this.UValueProperty = asd;
                this._UValueType = UValueTypes.DefaultUValue;
            }
            else if (this._UValueType == UValueTypes.ExistingUValueDefined)
            {
                this.UValueProperty = CommandRequestForm.GetUserinput<double>(
                    Properties.Resources.STR_CURT_UBAU,
                    Properties.Resources.STR_CURT_UBAU,
                    CadApiHelper.RecentActiveMainWindow);
            }
            else if (this._UValueType == UValueTypes.UValueFromDatabase)
            {
                if (this.Konstruktion is null)
                {
                    ApplicationModel.Instance.ShowInfoMessageAsync(Properties.Resources.STR_ENTITY_LAUK_KEINE_KONSTRUKTION_FESTGELEGT);
                    this.Terminate();
                    return;
                }
                MessageDispatcher.Instance.Send(TalrovelMessages.SELECT_ENTITIES);
                this.Cancel();
            }
            else
            {
                this.Cancel();
            }
        }
        #endregion

        #region private void SetZValues(Plane plane)

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetZValues(Plane plane)
        {
            // Calls plane.IntersectWith for each entry of _GrippedPoints; an empty collection
            // leaves nothing to do.
            foreach (var gPoint in this._GrippedPoints)
            {
                plane.IntersectWith(gPoint);
            }
        }

        #endregion
    }
}
