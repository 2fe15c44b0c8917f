/*
 * Assigns a consumer's heating surface to the drawing, either by placing a new symbol or by
 * overriding an existing surface found where the user drops the block. GetUserInput resolves the
 * consumer, builds the entity and a temporary block symbol through a HeizflaechenFactory, applies
 * radiator connection and valve options, and lets the user position the block unless Position and
 * RotationZ were preset. ExecuteNonInteractive then looks for an existing surface under that
 * block, creates or overrides accordingly, flags the consumer as assigned and publishes a change
 * event. The factory, block reference and position are state shared between the two methods, so
 * GetUserInput must run first.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Dhci.VerbraucherModel;
using Talrovel.Studio.Heizlast.Events;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Microsoft.Practices.Unity;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
    /// <summary>
    /// Registered as SETCONSUMER with Hidden set; callers may preset Verbraucher, Position and
    /// RotationZ before GetUserInput runs.
    /// </summary>
    [CommandRegistration("SETCONSUMER", Hidden = true)]
    public class CreateHeizflaechenZuordnungCommand : HeizflaechenZuordnungsCommand
    {
        #region Private Fields

        readonly IMessageBox _messageBox;
        private readonly IGlobalEventAggregator _documentEventAggregator;

        /// <summary>
        /// Created anew in each GetUserInput call; ExecuteNonInteractive reads its entity and
        /// symbol, so the field is null until input has been gathered.
        /// </summary>
        private HeizflaechenFactory _heizflaechenFactory;
        /// <summary>
        /// Holds the dragged block during input and is reassigned in ExecuteNonInteractive to the
        /// symbol's block before that block is positioned.
        /// </summary>
        private CadBlockReference _cadBlockReference;
        private IEnumerable<TextMarkerEntity> _textMarkerEntities;
        #endregion

        #region Public Constructors

        public CreateHeizflaechenZuordnungCommand(
            IMessageBox messageBox,
            IGlobalEventAggregator documentEventAggregator)
        {
            _messageBox = messageBox;
            _documentEventAggregator = documentEventAggregator;
            IsAutoRepeatCommand = false;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Filled by Unity property injection after construction, so it cannot be used inside the
        /// constructor; OnStartingCommand and OnTerminatingCommand rely on it being set.
        /// </summary>
        [Dependency]
        public IApplicationDataRepository ApplicationDataRepository { get; set; }

        /// <summary>
        /// Gets or sets the consumer to be assigned.
        /// </summary>
        /// <value>The consumer.</value>
        public Verbraucher Verbraucher { get; set; }

        /// <summary>
        /// When both Position and RotationZ are preset, GetUserInput skips the interactive
        /// insertion and uses these values; otherwise they receive the block's final placement.
        /// </summary>
        public Point3d? Position { get; set; }

        public double? RotationZ { get; set; }

        /// <summary>
        /// Hides the base property with a typed view; it yields null if the base options are of
        /// another type, which OnStartingCommand avoids by assigning this type.
        /// </summary>
        public new CreateHeizflaechenZuordnungOptionenViewModel CommandOptions => base.CommandOptions as CreateHeizflaechenZuordnungOptionenViewModel;
        #endregion

        /// <summary>
        /// Options are loaded from the application data repository and wrapped before
        /// base.OnStartingCommand runs, so the base already sees the options object; connection
        /// type, valve position and wall distance are all shown.
        /// </summary>
        public override void OnStartingCommand()
        {
            base.CommandOptions = new CreateHeizflaechenZuordnungOptionenViewModel(
                ApplicationDataRepository.LoadObject<Optionen.CreateHeizflaechenZuordnungOptionen>())
            {
                HeizlastGewerkViewModelAlt = HeizlastGewerkViewModelAlt,
                IsAnschlussartVisible = true,
                IsVentilPositionVisible = true,
                IsAbstandWandVisible = true
            };

            base.OnStartingCommand();
        }
        /// <summary>
        /// Writes the possibly edited options model back before the base terminates, so the next
        /// run starts with the same choices.
        /// </summary>
        public override void OnTerminatingCommand()
        {
            ApplicationDataRepository.SaveObject(CommandOptions.Model);
            base.OnTerminatingCommand();
        }

        #region Public Methods
        /// <summary>
        /// Gets the user input.
        /// </summary>
        /// <returns>System.Boolean.</returns>
        public override bool GetUserInput()
        {
            // Falls back to the consumer selected in the building tree when no consumer was
            // preset.
            if (Verbraucher == null)
            {
                Verbraucher = HeizlastGewerkViewModelAlt.GebaeudeTreeViewModel.ActiveVerbraucher;
            }

            // Shows a warning and returns false when the graphic type is blank, so the command
            // ends before the factory creates any entity or symbol.
            if (Verbraucher.DhciHeizflaeche.GraphischerTyp == "")
            {
                _messageBox.Show("Die Heizfläche " + Verbraucher.DhciHeizflaeche.AsString() +
                                 " kann nicht platziert werden, da der Heizkörpertyp nicht definiert wurde. Bitte den Heizkörpertyp in der Heizflächenauslegung unter Vorgaben Heizkörper definieren."
                                 , "Fehler", icon: Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxImage.Warning);

                return false;
            }

            // Only radiators get connection type and valve position; other surfaces skip both
            // radiator blocks below.
            var isHeizkoerper = Verbraucher.DhciHeizflaeche is Interface.DHCI.IDHCIObjHeizkoerper;

            // The factory receives the drawing, the drawing type as text and the consumer's
            // surface; the optional radiator settings are set before CreateEntityAndSymbol so they
            // are in place when it builds.
            _heizflaechenFactory = new HeizflaechenFactory
            {
                CadDocument = CadDocument.Drawing,
                DrawingType = CadDocument.EngineDocument.DrawingInfo.DrawingType.ToString(),
                Heizflaeche = Verbraucher.DhciHeizflaeche,
            };

            if (isHeizkoerper)
            {
                if (CommandOptions.SelectedHeizkoerperAnschlussArtItem != null)
                {
                    _heizflaechenFactory.HeizkoerperAnschlussArt = CommandOptions.SelectedHeizkoerperAnschlussArtItem.AnschlussArt;
                }

                if (CommandOptions.SelectedHeizkoerperVentilPositionItem != null)
                {
                    _heizflaechenFactory.HeizkoerperVentilPosition = CommandOptions.SelectedHeizkoerperVentilPositionItem.Position;
                }
            }

            // Builds the entity and its symbol; from here on both are read back from the factory.
            _heizflaechenFactory.CreateEntityAndSymbol();

            if (isHeizkoerper)
            {
                var heizkörperEntity = _heizflaechenFactory.HeizflaechenEntity as HeizkoerperEntity;

                // Options are first adapted to the new radiator, then its connection type and
                // valve position are taken from the current selections.
                CommandOptions.PasseOptionenAnHeizkoerperAn(heizkörperEntity);
                heizkörperEntity.AnschlussArt =  CommandOptions.SelectedHeizkoerperAnschlussArtItem.AnschlussArt;
                heizkörperEntity.VentilPosition = CommandOptions.SelectedHeizkoerperVentilPositionItem.Position;
                    
            }

            // The symbol stays temporary while the user places it; ExecuteNonInteractive clears
            // the flag when the placement is committed.
            _heizflaechenFactory.HeizflaechenSymbol.IsTemporary = true;
            _cadBlockReference = _heizflaechenFactory.HeizflaechenSymbol.CadObject as CadBlockReference;

            if (!Position.HasValue || !RotationZ.HasValue)
            {
                // The same pick serves both purposes: ExecuteNonInteractive checks whether the
                // dropped block overlaps an existing surface and assigns to that surface instead
                // of creating a new one.
                var insertMessage = "Wo soll die Heizfläche eingefügt werden bzw. welche Heizfläche soll zugeordnet werden?";

                // When the user cancels, Position and RotationZ are left as they were.
                if (CadDocument.UserActions.InsertBlockReference(insertMessage, _cadBlockReference))
                {
                    Position = _cadBlockReference.Position;
                    RotationZ = _cadBlockReference.RotationZ;

                    // Copies the selections again after placement, so the radiator holds the
                    // options chosen when the block was dropped rather than those chosen before
                    // dragging.
                    if (isHeizkoerper)
                    {
                       var heizkörperEntity = _heizflaechenFactory.HeizflaechenEntity as HeizkoerperEntity;

                       heizkörperEntity.AnschlussArt = CommandOptions.SelectedHeizkoerperAnschlussArtItem.AnschlussArt;
                       heizkörperEntity.VentilPosition = CommandOptions.SelectedHeizkoerperVentilPositionItem.Position;
                    }
                }
            }
                
            // True when a position was preset or the user completed the insertion; RotationZ is
            // not part of this check.
            return Position.HasValue;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            HeizflaechenBasisEntity heizflaecheBasisEntity;
            var newHeizflaecheWasCreated = false;

            // All model and drawing updates run inside this section; the change event is published
            // only after it is disposed.
            using (var section = new IgnoreCadDocumentModificationsSection(CadDocument.Drawing))
            {
                if (_textMarkerEntities == null)
                {
                    _textMarkerEntities = CadDocument.Drawing.GetEntityRepository().GetEntities<TextMarkerEntity>().ToList();
                }

                // Looks for an existing surface overlapping the placed block while the symbol is
                // still in its temporary state.
                heizflaecheBasisEntity = GetHeizflaecheAtPosition(_heizflaechenFactory.HeizflaechenSymbol.CadObject as CadBlockReference);

                _heizflaechenFactory.HeizflaechenSymbol.IsTemporary = false;
                _heizflaechenFactory.HeizflaechenSymbol.CadObject = null;

                // A new surface is created when nothing was found, or when the found surface is a
                // FlaechenheizungEntity and the new one a HeizkoerperEntity, or the reverse; any
                // other found surface is overridden in place.
                if (heizflaecheBasisEntity == null
                    || (heizflaecheBasisEntity is FlaechenheizungEntity && _heizflaechenFactory.HeizflaechenEntity is HeizkoerperEntity)
                    || (heizflaecheBasisEntity is HeizkoerperEntity && _heizflaechenFactory.HeizflaechenEntity is FlaechenheizungEntity))
                {
                    _cadBlockReference = _heizflaechenFactory.HeizflaechenSymbol.CadObject as CadBlockReference;
                    _cadBlockReference.Position = Position.Value;
                    _cadBlockReference.RotationZ = RotationZ.Value;

                    var ucs = CadDocument.GetUcs();

                    // The UCS rotation comes in radians and is converted to degrees before adding;
                    // for example a UCS turned by π/2 adds 90, so a RotationZ of 30 becomes 120.
                    _cadBlockReference.RotationZ = RotationZ.Value + ucs.GetRotationZ() * 180 / System.Math.PI;

                    // Registers the consumer's surface together with the new entity and symbol
                    // with the provider for this document.
                    HeizlastGewerkViewModelAlt.HeizflaechenProvider
                        .AddHeizflaeche(CadDocument,
                        Verbraucher.DhciHeizflaeche,
                        _heizflaechenFactory.HeizflaechenEntity,
                        _heizflaechenFactory.HeizflaechenSymbol,
                        true);

                    newHeizflaecheWasCreated = true;
                }
                else
                {
                    // Rewrites the found surface with the consumer's data, passing the document
                    // GUID and drawing type; the found entity's handle is what the event reports
                    // afterwards.
                    heizflaecheBasisEntity.OverrideHeizflaeche(CadDocument.EngineDocument.GetDocumentGuid(),
                        Verbraucher.DhciHeizflaeche,
                        _heizflaechenFactory.HeizflaechenEntity,
                        CadDocument.EngineDocument.DrawingInfo.DrawingType.ToString(),
                        true);
                }

                // Both branches end with the consumer marked as assigned in the current drawing
                // and no longer faulty, after which the provider commits its collections of
                // consumers with new IDs.
                Verbraucher.HatZuordnungAktuelleZeichnung = true;
                Verbraucher.IsZuordnungFaulty = false;

                HeizflaechenProvider.GetInstance().CommitVerbraucherWithNewIDsCollections();
            }

            // Reports the handle of the new symbol when one was created, otherwise the handle of
            // the overridden surface.
            _documentEventAggregator.Publish(
                new HeizflächenZuordnungChangedEvent(newHeizflaecheWasCreated
                    ? _heizflaechenFactory.HeizflaechenSymbol.CadObject.Handle
                    : heizflaecheBasisEntity.Handle));
        }
        #endregion
    }
}
