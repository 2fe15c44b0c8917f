/*
 * Creates a roof component graphic either from an existing primary roof entity the command was
 * started on (CommandTarget) or from corner points the user enters. GetUserInput collects the
 * corner points, U-value type and short label. GetUserInputHoeheNeigung then runs a dialog that
 * derives heights either from a tilt axis plus a slope determination point or from three points,
 * and writes the resulting plane's Z values into GrippedPoints. ExecuteNonInteractive passes the
 * points, slope point and slope to HorizontalesBauteilGraphicFactory and clears that per-run
 * state. The start and terminate hooks add and remove marker entities on the target.
 */
#region

using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands;
using Talrovel.Studio.Heizlast.Commands.Gebäude;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Heizlast.ViewModels.CreateDachDialog;
using Talrovel.Studio.Heizlast.Ui.Heizlast;
using Teigha.Geometry;
#endregion

namespace Talrovel.Studio.Heizlast.Ui.Commands
{
    [CommandRegistration("GripRoof",
                         new []{ typeof(PrimaerDachEntity), typeof(PrimaerGaubeEntity)},
                         CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class CreateDachBauteilCommand : CreateHorizontalesBauteilCommand
    {
        #region Constructors and Destructors

        public CreateDachBauteilCommand(Factory<CreateDachflaechenDialog> createDachflaechenDialogFactory)
        {
            this._createDachflaechenDialogFactory = createDachflaechenDialogFactory;

            // Auto-repeat starts on so new roofs can be entered one after another;
            // ExecuteNonInteractive turns it off once an existing target has been replaced.
            this.IsAutoRepeatCommand = true;
        }

        #endregion

        #region Fields
        private readonly Factory<CreateDachflaechenDialog> _createDachflaechenDialogFactory;

        // Minimum distance between the slope determination point and the tilt axis, in the unit
        // the error message converts with a factor of 100 to centimetres, so 0.1 is reported as 10
        // cm.
        private const double _MinimalerAbstandNeigungsBestimmungsPunktzurKippachse = 0.1;

        // Slope taken from whichever dialog tab was confirmed, then passed to the graphic factory.
        private double _Neigung;
        private CreateDachflaechenDialog _dialog;

        #endregion

        #region Properties

        // The dialog is created lazily through the factory on first access. Setting it to null, as
        // GetUserInputHoeheNeigung does in its finally block, makes the next access build a new
        // one.
        public CreateDachflaechenDialog Dialog
        {
            get { return this._dialog ?? (this._dialog = this._createDachflaechenDialogFactory.Create()); }
            set { this._dialog = value; }
        }

        // Null when no target is set or the base target is not a PrimaerDachBaseEntity, and every
        // branch below uses that null to choose between "new roof from picked points" and
        // "existing roof".
        public PrimaerDachBaseEntity CommandTarget => base.CommandTarget as PrimaerDachBaseEntity;

        // Only the tilt-axis method sets this point; the three-point method resets it to null.
        public Point3d? NeigungsBestimmungsPunkt { get; set; }
        #endregion

        #region Public Methods and Operators

        public override bool CanExecute(object parameter)
        {
            // Availability is decided by a freshly built adapter of the same type named in the
            // registration attribute, not by the base class.
            return ((CommandAdapter)(new IsHeizlastRunningAsGrundrissCommandAdapter(""))).CanExecute(parameter);
        }

        public override void ExecuteNonInteractive()
        {            
            
            // UValueType.Value assumes GetUserInput has already set a type; both of its branches
            // do so.
            HorizontalesBauteilGraphicFactory.CreateManuelleGraphic(CommandOptions.UValueType.Value, CommandOptions.UValueKurzBezeichnung, this.GrippedPoints,this.NeigungsBestimmungsPunkt, this._Neigung, this.CommandOptions.Abzugsflaeche);
            // Clearing the points and slope point makes an auto-repeated run start without the
            // previous roof's input.
            this.GrippedPoints = null;
            this.NeigungsBestimmungsPunkt = null;
            if (this.CommandTarget != null)
            {
                // The existing entity is erased because the new manual graphic takes its place;
                // auto-repeat is then stopped so the command ends after this one replacement.
                this.CommandTarget.Erase();
                this.IsAutoRepeatCommand = false;
            }
        }

        public override bool GetUserInput()
        {
            if (this.CommandTarget != null)
            {
                // Corner points are read from the DachBaseEntity stored under the target's CAD
                // handle, not taken from user picks.
                CadHandle cadHandle = this.CommandTarget.GetCadObject().Handle;
                var primaerDach = this.CadEditor.Drawing.GetEntityRepository().GetEntity<DachBaseEntity>(cadHandle);
                this.GrippedPoints = primaerDach.GetBauteilEckPunkte();
                // A slope point is only present when the roof was built with the tilt-axis method,
                // and it is converted to absolute coordinates before the dialog uses it.
                if (CommandTarget.NeigungsBestimmungsPunkt != null)
                    this.NeigungsBestimmungsPunkt = CommandTarget.GetAbsoluteNeigungsBestimmungsPunkt();
                if (!this.GetUserInputHoeheNeigung())
                    return false;

                // For an existing roof the U-value type and short label come from the DHCI
                // component stored under the target's handle, so no type or label arguments are
                // read.
                IDHCIObjBtlBase dhciBauteil = HeizlastGewerkViewModelAlt.HeizlastProvider.GetDhciBauteil(this.CommandTarget.Handle);

                this.CommandOptions.UValueType = dhciBauteil.GetBauteilTyp();
                this.CommandOptions.UValueKurzBezeichnung = dhciBauteil.KBez;
            }
            else
            {
                // Arguments 1 to 3 supply type, short label and points. Point input leads through
                // GetUserInputGrippedPointsInteractive to the height dialog.
                this.GetUserInputUValueType(1);
                this.GetUserInputUValueKurzBezeichnung(2);

                if (!this.GetUserInputGrippedPoints(3))
                    return false;
            }
            // The deduction-area flag is always cleared, whichever branch ran.
            this.CommandOptions.Abzugsflaeche = false;

            return true;
        }

        public override void OnStartingCommand()
        {
            if (this.CommandTarget != null)
            {
                // The target is only marked when it carries a slope point.
                if(this.CommandTarget.NeigungsBestimmungsPunkt != null)
                    this.CommandTarget.MarkEntity();
                this.CadEditor.RequestRedraw();
            }
            base.OnStartingCommand();
        }

        public override void OnTerminatingCommand()
        {
            if (this.CommandTarget != null)
            {
                // Removes the marker entities that OnStartingCommand may have added.
                this.CommandTarget.EraseMarkerEntities();
            }

            base.OnTerminatingCommand();
        }

        public override string ToCommandString()
        {

            // Points are written with Point3dToString, or as "-" when none have been entered.
            return $"{this.CommandRegistration.CommandString} {this.CommandOptions.UValueType} {this.CommandOptions.UValueKurzBezeichnung} {(this.GrippedPoints != null ? CadApiCommand.Point3dToString(this.GrippedPoints) : "-")}";
        }

        #endregion

        #region Methods

        protected override bool GetUserInputGrippedPointsInteractive()
        {
            // With a target the corner points already come from the entity, so base picking is
            // skipped and only the height dialog runs.
            if (this.CommandTarget == null)
                if (!base.GetUserInputGrippedPointsInteractive())
                    return false;

            return this.GetUserInputHoeheNeigung();
        }

        private bool GetUserInputHoeheNeigung()
        {
            // Three points are needed to define a plane, so fewer than three aborts with a message
            // to the user.
            if (this.GrippedPoints.Length < 3)
                throw new InvalidUserOperationException("Bitte geben Sie mindestens 3 Punkte an.");

            var dialogViewModel = this.Dialog.ViewModel;

            var createDachAnhandKippachseViewModel = dialogViewModel.AnhandKippachse;
            // For a new roof the three-point tab is preselected when exactly three points were
            // entered. For an existing roof it is preselected when no slope point is stored.
            var startShowDreipunkte = this.CommandTarget == null ? (this.GrippedPoints.Length == 3) : (this.NeigungsBestimmungsPunkt == null);
                
            // The tilt-axis method is only set up here for more than three points; with exactly
            // three it is not configured in this method.
            if (this.GrippedPoints.Length > 3)
            {
                if (this.CommandTarget == null)
                {
                    createDachAnhandKippachseViewModel.IsEnabled = true;
                    // A slope point already held from earlier input is reused; otherwise the user
                    // picks one, and cancelling that pick ends the input with false.
                    var selectedNeigungsPunktDrawing = this.NeigungsBestimmungsPunkt ?? ((IExtendedCadEditor)this.CadDocument).UserActions.StartOnePointSelection("Punkt zur Bestimmung der Dachneigung");
                    if (selectedNeigungsPunktDrawing == null)
                        return false;
                    createDachAnhandKippachseViewModel.HoeheNeigungsBestimmungsPunktDrawing =
                        this.HeizlastGewerkViewModelAlt.HeizlastProvider.GetGebäudehöheFromPoint2D(new Point2d(selectedNeigungsPunktDrawing.Value.X, selectedNeigungsPunktDrawing.Value.Y));
                    createDachAnhandKippachseViewModel.NeigungsBestimmungsPunkt =
                        new Point3d(selectedNeigungsPunktDrawing.Value.X, selectedNeigungsPunktDrawing.Value.Y, createDachAnhandKippachseViewModel.HoeheNeigungsBestimmungsPunktDrawing);
                    // The tilt axis always runs from the first to the second corner point.
                    createDachAnhandKippachseViewModel.SetKippachse(this.GrippedPoints[0], this.GrippedPoints[1]);
                    createDachAnhandKippachseViewModel.HoeheKippAchseDrawing = this.HeizlastGewerkViewModelAlt.HeizlastProvider.GetGebäudehöheFromPoint2D(createDachAnhandKippachseViewModel.Achse.StartPoint);
                }
                else
                {
                    if (this.NeigungsBestimmungsPunkt != null)
                    {
                        createDachAnhandKippachseViewModel.IsEnabled = true;
                        createDachAnhandKippachseViewModel.HoeheNeigungsBestimmungsPunktDrawing =
                            this.HeizlastGewerkViewModelAlt.HeizlastProvider.GetGebäudehöheFromPoint2D(
                                new Point2d(NeigungsBestimmungsPunkt.Value.X, NeigungsBestimmungsPunkt.Value.Y));
                        createDachAnhandKippachseViewModel.NeigungsBestimmungsPunkt = NeigungsBestimmungsPunkt.Value;
                        createDachAnhandKippachseViewModel.SetKippachse(this.GrippedPoints[0], this.GrippedPoints[1]);
                        // For an existing roof the axis height and slope come from the stored
                        // entity (height of its first point) instead of the building height
                        // lookup.
                        createDachAnhandKippachseViewModel.HoeheKippAchseDrawing = this.CommandTarget.Points[0].Z;
                        createDachAnhandKippachseViewModel.HoeheKippachse = this.CommandTarget.Points[0].Z;
                        createDachAnhandKippachseViewModel.Neigung = this.CommandTarget.Neigung;
                    }
                }
                if (createDachAnhandKippachseViewModel.IsEnabled)
                {
                    var distancePunktAchse = createDachAnhandKippachseViewModel.GetDistancePunktAchse();
                    // Example: a distance of 0.05 is below 0.1 and is reported as "5 cm". Too
                    // small a distance is rejected before any height is derived from the slope
                    // point.
                    if (distancePunktAchse < _MinimalerAbstandNeigungsBestimmungsPunktzurKippachse)
                        throw new Common.Exceptions.InvalidUserOperationException($"Der Abstand des Neigungsbestimmungspunkts zur Kippachse beträgt nur {distancePunktAchse* 100:0.#} cm. Der Abstand muss mindestens 10 cm betragen!");
                    createDachAnhandKippachseViewModel.CalcHoeheNeigungsBestimmungsPunkt();
                }
            }

            dialogViewModel.ShowDreipunkte = startShowDreipunkte;
            if (this.CommandTarget == null)
            {
                // For a new roof each of the first three points gets its height from the building
                // height at its XY position; for an existing roof the entity's own corner points
                // are used.
                dialogViewModel.AnhandDreierPunkte.SetPoints(this.GrippedPoints);
                dialogViewModel.AnhandDreierPunkte.HoehePunkt1 = this.HeizlastGewerkViewModelAlt.HeizlastProvider.GetGebäudehöheFromPoint2D(
                    new Point2d(this.GrippedPoints[0].X, this.GrippedPoints[0].Y));
                dialogViewModel.AnhandDreierPunkte.HoehePunkt2 = this.HeizlastGewerkViewModelAlt.HeizlastProvider.GetGebäudehöheFromPoint2D(
                    new Point2d(this.GrippedPoints[1].X, this.GrippedPoints[1].Y));
                dialogViewModel.AnhandDreierPunkte.HoehePunkt3 = this.HeizlastGewerkViewModelAlt.HeizlastProvider.GetGebäudehöheFromPoint2D(
                    new Point2d(this.GrippedPoints[2].X, this.GrippedPoints[2].Y));
            }
            else
                dialogViewModel.AnhandDreierPunkte.SetPoints(this.CommandTarget.GetBauteilEckPunkte());

            try
            {
                // ShowDialog returns a nullable bool, so both cancel (false) and null lead to
                // return false.
                if (this.Dialog.ShowDialog() == true)
                {
                    // The dialog model is stored in the application data repository before its
                    // values are applied, whichever tab is selected.
                    this.ApplicationDataRepository.SaveObjectUsingXmlSerialization(dialogViewModel.Model);
                    switch (dialogViewModel.SelectedTabIndex)
                    {
                        case 0:
                        {
                            // Tab 0 (tilt axis): the plane is built from the rotation slope, and
                            // the slope point is kept for the graphic.
                            this.SetZValues(createDachAnhandKippachseViewModel.CreatePlane(createDachAnhandKippachseViewModel.GetNeigungForRotation()));
                            this.NeigungsBestimmungsPunkt =createDachAnhandKippachseViewModel.NeigungsBestimmungsPunkt;
                            this._Neigung = createDachAnhandKippachseViewModel.Neigung;
                            return true;
                        }
                        case 1:
                        {
                            // Tab 1 (three points): Calc must run before Plane and Neigung are
                            // read. No slope point is kept.
                            dialogViewModel.AnhandDreierPunkte.Calc();
                            this.SetZValues(dialogViewModel.AnhandDreierPunkte.Plane);
                            NeigungsBestimmungsPunkt = null;
                            this._Neigung = dialogViewModel.AnhandDreierPunkte.Neigung;
                            return true;
                        }
                    }
                }
                // Reached on cancel or on any tab index other than 0 or 1.
                return false;
            }
            finally
            {
                // Runs on every exit, including exceptions, so a confirmed or cancelled dialog is
                // never reused.
                this.Dialog = null;
            }
        }

        protected override void GetUserInputUValueType(int argumentNr)
        {
            // The type comes from the command argument first, then from the current option, and
            // finally defaults to DA.
            this.CommandOptions.UValueType =
                 (BauteilTypExtensions.GetTypeFromString(GetCommandArgs(argumentNr))
                ?? this.CommandOptions.UValueType ?? BauteilTyp.DA);
            // Only types in the Boden group are kept. Any other type, including one parsed from
            // the arguments, falls back to DA.
            if(this.CommandOptions.UValueType.Value.GetBauteilTypGruppe() != BauteilTypGruppe.Boden)
                this.CommandOptions.UValueType = BauteilTyp.DA;
        }

        // Overwrites GrippedPoints in place. X and Y stay the same and each Z is replaced by the
        // plane's Z at that point, which is how the dialog result reaches the graphic factory.
        private void SetZValues(Plane plane)
        {
            for (int i = 0; i < this.GrippedPoints.Length; i++)
            {
                this.GrippedPoints[i] = new Point3d(this.GrippedPoints[i].X, this.GrippedPoints[i].Y, plane.GetZValue(this.GrippedPoints[i]));
            }
        }
        #endregion
    }
}
