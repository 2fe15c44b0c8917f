/*
 * Checks a drawing's floor entities (EtagenEntity) for consistency and logs each finding to the
 * message collection, but only when the drawing type is ExportOfBuildingAndPipingModel.
 * ValidateEntities materializes the input and stores the floors in ZuPruefendeEtagen. It then runs
 * six checks in a fixed order: piping objects outside every floor bounding box, consecutive floor
 * numbers, duplicate numbers, zero storey height, slab thickness against storey height, and
 * reference point count. Every check reads the shared ZuPruefendeEtagen, so none can run before
 * ValidateEntities has assigned it, and one floor can be reported by several checks at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules
{
    internal class EtagenValidationRule : DrawingValidationRule
    {
        /// <summary>
        /// Set once in the constructor and compared against ExportOfBuildingAndPipingModel on every
        /// ValidateEntities call.
        /// </summary>
        private readonly DrawingType _drawingType;

        /// <summary>
        /// Registers the rule for TW, AW, HZ and HH through the base constructor; the drawing type
        /// passed in decides whether the rule does anything at all.
        /// </summary>
        public EtagenValidationRule(IMessageCollection messageLogger, DrawingType drawingType) : base("Etage Validieren",
            "Prüft die Etagen auf Konsistenz", messageLogger, GewerkId.TW, GewerkId.AW, GewerkId.HZ, GewerkId.HH)
        {
            _drawingType = drawingType;
        }

        /// <summary>
        /// Holds a materialized array of the floors from the last ValidateEntities call, so every
        /// check can enumerate it repeatedly without re-filtering the input; it stays null until a
        /// call passes the drawing type check.
        /// </summary>
        protected IEnumerable<EtagenEntity> ZuPruefendeEtagen { get; private set; }

        public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkId zuPrüfendesGewerk)
        {
            // Any other drawing type leaves ZuPruefendeEtagen untouched and logs nothing.
            if (_drawingType != DrawingType.ExportOfBuildingAndPipingModel)
                return;

            // Reuses the input if it already is an array, otherwise copies it once, so the type
            // filter and the bounding box check work on the same snapshot.
            var zuPruefendeEntities = zuPrüfendeEntities as CadEntity[] ?? zuPrüfendeEntities.ToArray();
            ZuPruefendeEtagen = zuPruefendeEntities.OfType<EtagenEntity>().ToArray();

            ValidateAlleEntitiesInnerhalbEtagenRahmen(zuPruefendeEntities, MessageLogger);
            ValidateFortlaufendeNummerierung(MessageLogger);
            ValidateDoppelteEtagennummern(MessageLogger);
            ValidateGeschosshoehe(MessageLogger);
            ValidateDeckendickeKleinerGeschosshoehe(MessageLogger);
            ValidiereReferenzpunkte(MessageLogger);
        }

        /// <summary>
        /// Formats the template with height as {0}, floor number as {1} and name as {2}, and logs
        /// one GeschosshoeheNullError per floor regardless of which of the two slab checks calls
        /// it.
        /// </summary>
        private void CreateSingleMessages(IEnumerable<EtagenEntity> etagen, string messageTemplate, IMessageCollection messageLogger)
        {
            foreach (var etage in etagen)
            {
                messageLogger.Add(
                    new GeschosshoeheNullError(string.Format(messageTemplate, etage.Hoehe, etage.FloorNr,
                        etage.Bezeichnung),
                        etage), true);
            }
        }

        private IEnumerable<EtagenEntity> GetEtagenMitDeckendicke0()
        {
            // Treats the thickness as zero within an absolute tolerance of 0.001, so 0.0005 and
            // -0.0005 both count while 0.002 does not.
            return ZuPruefendeEtagen.Where(etage => Math.Abs(etage.DeckenStaerke) < 0.001);
        }

        private IEnumerable<EtagenEntity> GetEtagenMitGeschosshoehe0()
        {
            return ZuPruefendeEtagen.Where(etage => Math.Abs(etage.Hoehe) < 0.001);
        }

        private IEnumerable<EtagenEntity> GetEtagenMitGeschosshoeheKleinerDeckendicke()
        {
            // Uses >= so a floor whose slab is exactly as thick as its height, e.g. 0.3 and 0.3,
            // is reported; a floor with both values at 0 is reported here as well as by both zero
            // checks.
            return ZuPruefendeEtagen.Where(etage => etage.DeckenStaerke >= etage.Hoehe);
        }


        private IEnumerable<EtagenEntity> GetEtagenMitMehrfachVergebenenNummern()
        {
            // Returns every member of each group sharing a FloorNr, so numbers 1, 2, 2 yield both
            // floors numbered 2 and each gets its own message.
            return ZuPruefendeEtagen.GroupBy(etage => etage.FloorNr)
                .Where(e => e.Count() > 1)
                .SelectMany(e => e.Cast<EtagenEntity>());
        }

        private void ValidateAlleEntitiesInnerhalbEtagenRahmen(IEnumerable<CadEntity> zuPrüfendeEntities,
            IMessageCollection messageLogger)
        {
            // Without floors there are no frames to test against, so no piping object is reported.
            if (ZuPruefendeEtagen == null || !ZuPruefendeEtagen.Any()) return;

            var pipingEntitiesImZeichnungsnullpunkt = zuPrüfendeEntities.OfType<RohrnetzBaseEntity>().ToArray();
            var etagenRahmen =
                ZuPruefendeEtagen.Select(e => e.GetBoundingBox())
                    .ToArray();

            var pipingEntities = new List<RohrnetzBaseEntity>();

            foreach (var pipingEntity in pipingEntitiesImZeichnungsnullpunkt)
            {
                var pipingEntityInsideEtage = false;
                // An object with connections counts as inside if any of its connection points lies
                // in any floor box; the break only leaves the box loop, but the flag stays true
                // for the remaining connections.
                if (pipingEntity.Connections.Any())
                {
                    foreach (var pipingEntityConnection in pipingEntity.Connections)
                    {
                        foreach (var boundingBox in etagenRahmen)
                        {
                            if (boundingBox.IsPointInside(pipingEntityConnection.VerbindungsPunkt))
                            {
                                pipingEntityInsideEtage = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Objects without connections are placed by the center point of their CAD
                    // object instead.
                    foreach (var etagenBoundingBox in etagenRahmen)
                    {
                        if(etagenBoundingBox.IsPointInside(pipingEntity.GetCadObject().CenterPoint))
                        {
                            pipingEntityInsideEtage = true;
                            break;
                        }
                    }
                }

                if (pipingEntityInsideEtage==false)
                {
                    pipingEntities.Add(pipingEntity);
                }
            }

            // All objects outside every frame go into a single EntityEtagenError rather than one
            // message each.
            if (pipingEntities.Any())
            {
                messageLogger.Add(new EntityEtagenError(Resources.EtagenValidationRule_Bauteil_liegt_außerhalb_der_Etagenrahmen, pipingEntities), true);
            }
        }

        private void ValidateDeckendickeKleinerGeschosshoehe(IMessageCollection messageLogger)
        {
            var etagenMitDeckendicke0 = GetEtagenMitDeckendicke0().ToList();
            var message = Resources.EtagenValidationRule_Etage_hat_eine_Deckendicke_von_0;

            CreateSingleMessages(etagenMitDeckendicke0, message, messageLogger);

            // Second pass: storey height not larger than slab thickness, reported through the same
            // per-floor helper.
            message = Resources.EtagenValidationRule_Geschosshöhe_ist_kleiner_als_die_Deckendicke;

            var etagenMitGeschosshöhe0 = GetEtagenMitGeschosshoeheKleinerDeckendicke().ToList();
            CreateSingleMessages(etagenMitGeschosshöhe0, message, messageLogger);
        }

        private void ValidateDoppelteEtagennummern(IMessageCollection messageLogger)
        {
            foreach (var etage in GetEtagenMitMehrfachVergebenenNummern().ToList())
            {
                messageLogger.Add(new MehrfachVergebeneEtagenNummerError(string.Format(Resources.EtagenValidationRule_Etagennummer_ist_mehrfach_vergeben, etage.FloorNr.ToString(),etage.Bezeichnung),
                    etage), true);
            }
        }

        private void ValidateFortlaufendeNummerierung(IMessageCollection messageLogger)
        {
            if (ZuPruefendeEtagen == null || !ZuPruefendeEtagen.Any()) return;

            var minNr = ZuPruefendeEtagen.Min(i => i.FloorNr);
            var maxNr = ZuPruefendeEtagen.Max(i => i.FloorNr);

            var nummern = ZuPruefendeEtagen.Select(e => e.FloorNr).OrderBy(n => n).ToList();

            // Sorted numbers are consecutive only if none repeats and each neighbour differs by
            // exactly 1: 1, 2, 4 fails on the step of 2 and logs one error naming the range 1 to
            // 4, 1, 2, 2 fails on the duplicate, and a single floor passes because Zip yields no
            // differences.
            bool istFortlaufend = nummern.Count == nummern.Distinct().Count() &&
                                  nummern.Zip(nummern.Skip(1), (a, b) => b - a).All(diff => diff == 1);

            if (!istFortlaufend)
            {
                // The error carries all floors, not only those at the gap.
                messageLogger.Add(
                    new NichtFortlaufendeNummerierungError(
                        string.Format(Resources.EtagenValidationRule_Etagen_sind_nicht_fortlaufend_nummeriert, minNr.ToString(),
                            maxNr.ToString()), ZuPruefendeEtagen), true);
            }
        }

        private void ValidateGeschosshoehe(IMessageCollection messageLogger)
        {
            foreach (var etage in GetEtagenMitGeschosshoehe0().ToList())
            {
                messageLogger.Add(
                    new GeschosshoeheNullError(
                        string.Format(Resources.EtagenValidationRule_Geschosshöhe_der_Etage_beträgt_0, etage.FloorNr.ToString()),
                        etage), true);
            }
        }

        /// <summary>
        /// Floors with exactly one reference point produce no message; none gives a
        /// ReferencePointError, more than one a MultipleReferencePointsError.
        /// </summary>
        private void ValidiereReferenzpunkte(IMessageCollection messageLogger)
        {
            var etagenOhneReferenzpunkt = new List<EtagenEntity>();
            foreach (var etage in ZuPruefendeEtagen)
            {
                if (!etage.GetReferencePoints().ToArray().Any())
                {
                    etagenOhneReferenzpunkt.Add(etage);
                }
            }

            foreach (var etage in etagenOhneReferenzpunkt)
            {
                messageLogger.Add(
                    new ReferencePointError(
                        string.Format(Resources.EtagenValidationRule_Etage_besitzt_keinen_Referenzpunkt, etage.FloorNr.ToString()),
                        etage), true);
            }

            // GetReferencePoints is evaluated again here, once per floor, independently of the
            // first loop.
            var etagenMitZuVielenReferenzpunkten = ZuPruefendeEtagen.Where(etage => etage.GetReferencePoints().Count() > 1);
            foreach (var etage in etagenMitZuVielenReferenzpunkten)
            {
                messageLogger.Add(
                    new MultipleReferencePointsError(
                        string.Format(Resources.EtagenValidationRule_Etage_besitzt_mehrere_Referenzpunkte, etage.FloorNr.ToString()),
                        etage), true);
            }
        }
    }
}
