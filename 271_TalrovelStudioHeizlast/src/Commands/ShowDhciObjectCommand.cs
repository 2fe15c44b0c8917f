/*
 * Lets the user pick a heating-load or heating-surface object in the drawing and shows its
 * counterpart in the DHCI model, loading that model first when needed. GetUserInput turns the
 * picked entity into an object link. For an assigned heating surface, it also stores the root
 * document GUID. ExecuteNonInteractive uses both values and then clears them, so each auto-repeat
 * round asks for a new selection.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Interface.Global;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Commands
{
    /// <summary>
    /// Zeigt das Heizlast-/Heizflächenobjekt an.
    /// </summary>
    [CommandRegistration("ShowHeatLoadObject")]
    public class ShowDhciObjectCommand : HeizlastCommand
    {
        /// <summary>
        /// Deferred so that HeizlastMessages is read only when a warning is added, after property
        /// injection has set HaustechnikContext; the constructor runs before that.
        /// </summary>
        private readonly Func<IMessageCollection> _messageCollection;

        /// <summary>
        /// Set by GetUserInput, then read and reset by ExecuteNonInteractive.
        /// </summary>
        private ObjectLink _objectLink;
        /// <summary>
        /// Non-null only for an assigned heating surface, where it names the DHCI document that
        /// holds the object.
        /// </summary>
        private Guid? _documentGuid;

        public override bool CanExecute(object parameter)
        {
            // Replaces the inherited heating-load check entirely, so only a document is required,
            // even when no calculation is running.
            return CadDocument != null;
        }

        public ShowDhciObjectCommand()
        {
            _messageCollection = () => HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages;

            IsAutoRepeatCommand = true;
        }

        public override void ExecuteNonInteractive()
        {
            // With a GUID, the DHCI model is loaded only if the provider does not yet hold that
            // document. Without one, StartDhciCommand runs for the active heating-load Gewerk on
            // every execution.
            if (_documentGuid != null)
            {
                if (HeizflaechenProvider.GetInstance().GetDocument(_documentGuid.Value) == null)
                {
                    //DHCI-Modell laden
                    var startDhciCommand = ServiceLocator.Resolve<StartDhciCommand>();

                    startDhciCommand.DocumentGuid = _documentGuid;
                    startDhciCommand.ExecuteAsSubCommand();
                }
            }
            else
            {
                //DHCI-Modell laden
                var startDhciCommand = ServiceLocator.Resolve<StartDhciCommand>();
                startDhciCommand.HeizlastGewerk = HeizlastGewerkViewModelAlt;
                startDhciCommand.ExecuteAsSubCommand();
            }

            //Objekt im DHCI-Modell anzeigen.
            if (!HeizflaechenProvider.GetInstance().ShowObject(_documentGuid, _objectLink))
            {
                // A false result from ShowObject only adds a warning to the heating-load messages;
                // the command itself does not fail.
                _messageCollection().Add("Das Objekt wurde nicht gefunden. Nicht alle Zeichnungselemente haben ein Pendant innerhalb der Heizlastberechnung/Heizflächenauslegung.",
                    "MSG_NichtAlleZeichnungsElementeHabenPendantInHeizlastOderHeizflaechenBerechnung",
                    MessageLevel.Warning);
            }

            // Both fields are cleared even when the object was not found, so the next repeat
            // prompts again.
            _objectLink = null;
            _documentGuid = null;
        }

        public override bool GetUserInput()
        {
            var editor = new CadEntityEditor(CadEditor, EntityRepository);

            // When a link is still pending from an earlier call that was not executed, the
            // selection prompt is skipped.
            if (_objectLink == null)
            {
                // Selection is limited to the HH and HZ layers; Distinct drops layers listed for
                // both Gewerke before their CAD ids are taken.
                List<GewerkId> gewerkIds = new List<GewerkId> { GewerkId.HH, GewerkId.HZ };

                // Ebenenkonstrukt für die Suche des Heizlastobjekts
                var layerIds = gewerkIds.SelectMany(gewerkId => LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId)).Distinct().Select(layer => layer.CadLayerID).ToArray();

                // Element im Zeichnungs-/Heizlast-/Heizflächenbereich auswählen.
                var entity = editor.StartSelectEntity("Bitte wählen sie ein Heizlast-/Heizflächenobjekt aus.", layerIds);
                // A cancelled selection returns false, so nothing is executed.
                if (entity == null)
                {
                    return false;
                }

                // Plausibilitätsprüfung, sicher ist sicher
                if (!(entity is GebäudeDatenEntity) &&
                    !(entity is VertikalesBauteilEntity) &&
                    !(entity is HorizontalesBauteilEntity) &&
                    !(entity is HeizflaechenBasisEntity))
                {
                    // Any other entity type throws InvalidUserOperationException instead of
                    // returning false.
                    throw new InvalidUserOperationException("Es können nur Heizlast-/Heizflächenobjekte ausgewählt werden.");
                }

                if (entity is HeizflaechenBasisEntity)
                {
                    var heizflaechenEntity = entity as HeizflaechenBasisEntity;

                    // Only an explicit true passes; an unassigned heating surface throws instead.
                    if (heizflaechenEntity.Zugeordnet == true)
                    {
                        _documentGuid = heizflaechenEntity.HeizflaechenNummer.RootDocument;
                        // The link is built against the surface's root document, and the same GUID
                        // is later passed to ShowObject.
                        _objectLink = heizflaechenEntity.CreateObjectLink(_documentGuid.Value);
                    }
                    else
                    {
                        throw new InvalidUserOperationException("Bitte die Heizfläche erst einer Heizfläche in der Heizflächenauslegung zuordnen.");
                    }
                }
                else
                {
                    // Building entities are linked by drawing handle only. This leaves
                    // _documentGuid null, so execution starts the DHCI model for the active
                    // Gewerk.
                    _objectLink = ObjectLink.CreateObjectLink(entity.Handle);
                }
            }

            return true;
        }
    }
}
