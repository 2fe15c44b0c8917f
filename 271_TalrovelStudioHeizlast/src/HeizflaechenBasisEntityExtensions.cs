/*
 * Extension methods for heating-surface entities that identify an entity by its CAD handle plus a
 * document GUID and manage its assignment to DHCI heating-surface data. OverrideHeizflaeche
 * reassigns an entity: it resets the record's previous assignment, detaches the entity from any
 * consumer already in the plan, applies the new data and redraws, links the entity to the record,
 * and reports the result to the toolbar messages. ResetDhciZuordnung clears an assignment through
 * the shared HeizflaechenProvider.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.Global;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Dhci;

namespace Talrovel.Studio.Heizlast
{
    public static class HeizflaechenBasisEntityExtensions
    {
        public static ObjectLink CreateObjectLink(this HeizflaechenBasisEntity heizflaechenBasisEntity, Guid documentGuid)
        {
            return ObjectLink.CreateObjectLink(heizflaechenBasisEntity.GetCadObject().Handle, documentGuid);
        }

        public static ObjectLink CreateObjectLink(this HeizflaechenBasisEntity heizflaechenBasisEntity,
            ICadDocument cadDocument)
        {
            // Same link as the overload above, but the GUID is read from the document's engine
            // document.
            var documentGuid = cadDocument.EngineDocument.GetDocumentGuid();
            return ObjectLink.CreateObjectLink(heizflaechenBasisEntity.GetCadObject().Handle, documentGuid);
        }

        public static string CreateDhciId(this HeizflaechenBasisEntity heizflaechenBasisEntity,
            ICadDocument cadDocument)
        {
            var documentGuid = cadDocument.EngineDocument.GetDocumentGuid();
            // The GUID prefix is left out when the document is the root document of the entity's
            // HeizflaechenNummer, so an entity there gets ";" plus its handle and one elsewhere
            // gets "guid;handle".
            return (documentGuid == heizflaechenBasisEntity.HeizflaechenNummer.RootDocument
                ? ""
                : documentGuid.ToString()) + ";" +
                   heizflaechenBasisEntity.Handle;
        }

        public static void OverrideHeizflaeche(this HeizflaechenBasisEntity heizflaechenBasisEntity, Guid documentGuid,
            IDHCIObjHeizflaechenBasisDaten dhciHeizflaeche,
            HeizflaechenBasisEntity newHeizflaechenEntity,
            string drawingType,
            bool erlaubeMehrfachZuordnungen)
        {
            var heizflaechenProvider = HeizflaechenProvider.GetInstance();

            dhciHeizflaeche.ResetZuordnung(heizflaechenBasisEntity, erlaubeMehrfachZuordnungen);

            var plan = heizflaechenProvider.TryGetHHInstance(dhciHeizflaeche.HLDocumentId).Plan;

            // The lookup uses the link's string form and the removal uses the link itself, so both
            // depend on the same documentGuid.
            var oldVerbraucher = plan.GetVerbraucher(heizflaechenBasisEntity.CreateObjectLink(documentGuid).ToString());
            if (oldVerbraucher != null)
            {
                oldVerbraucher.EraseId(heizflaechenBasisEntity.CreateObjectLink(documentGuid));
                // After the link is removed, the old consumer is collected into the plan again,
                // and the entity's Raumbuch mark and its HZOBJ-layer markers are removed.
                plan.CollectVerbraucherWithNewId(oldVerbraucher);
                heizflaechenProvider.VerbraucherRaumbuch.DemarkiereVerbraucher(heizflaechenBasisEntity);
                heizflaechenBasisEntity.EraseMarkerEntities(new[] { RohrnetzLayers.HZOBJ.CadLayerID });
            }

            // GraphischerTyp is saved before SetDhciDaten and restored afterwards, so the symbol
            // type does not come from the DHCI data.
            var graphischerTyp = heizflaechenBasisEntity.GraphischerTyp;
            heizflaechenBasisEntity.SetDhciDaten(dhciHeizflaeche);
            heizflaechenBasisEntity.GraphischerTyp = graphischerTyp;
            heizflaechenBasisEntity.SetZuordnung(drawingType);
            heizflaechenBasisEntity.UpdateDrawing(true, false);

            // The link to the new record is added only after any old consumer has been detached,
            // and the record is then collected into the plan.
            dhciHeizflaeche.AddObjectLink(heizflaechenBasisEntity.CreateObjectLink(documentGuid));

            plan.CollectVerbraucherWithNewId(dhciHeizflaeche);

            var detail = $"{newHeizflaechenEntity.LocalizedEntityTypeName} {newHeizflaechenEntity.HeizflaechenNummer} zugeordnet.";
            var detailMsgLevel = MessageLevel.Information;

            // A different Bauteilklasse only lengthens the text. The level stays Information and
            // the message key stays the same.
            if (newHeizflaechenEntity.Bauteilklasse != heizflaechenBasisEntity.Bauteilklasse)
            {
                detail +=
                    " Der zugeordnete Heizflächentyp entspricht nicht dem dargestellten Symbol. Sie sollten das Symbol oder die Heizflächenauslegung anpassen.";
            }

            // This needs an active DWG document with loaded extensions, because otherwise the
            // toolbar view model is null.
            HaustechnikContext.Instance.HaustechnikToolbarViewModel.HeizlastMessages.Add(
                new Message(detail,
                    "MSG_HeizflaechenTypEntsprichtNichtBauteil",
                    detailMsgLevel), true);
        }

        public static void ResetDhciZuordnung(this HeizflaechenBasisEntity heizflaechenBasisEntity, ICadDocument cadDocument)
        {
            // Nothing is reset when no provider instance exists, and the Raumbuch unmarking is
            // skipped when it is null.
            if (HeizflaechenProvider.HasInstance())
            {
                if (HeizflaechenProvider.GetInstance().VerbraucherRaumbuch != null)
                {
                    HeizflaechenProvider.GetInstance().VerbraucherRaumbuch.DemarkiereVerbraucher(heizflaechenBasisEntity);
                }
                HeizflaechenProvider.GetInstance().ResetDhciHeizflaechenZuordnung(heizflaechenBasisEntity, cadDocument);
            }
        }

    }
}
