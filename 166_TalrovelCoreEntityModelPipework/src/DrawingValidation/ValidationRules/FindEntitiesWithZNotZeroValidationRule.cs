/*
 * Looks for pipe segments and piping network objects whose geometry leaves the x-y plane and logs
 * one summary error per kind, for every drawing type except ExportOfBuildingAndPipingModel.
 * ValidateEntities builds two deferred LINQ queries over the input: one tests the start and end Z
 * of each segment's CadLine, and the other tests the Z of each network object's center point. It
 * hands both to the two Generate methods, which materialize them and log only when something was
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules
{
    [Serializable]
    class FindEntitiesWithZNotZeroValidationRule : DrawingValidationRule
    {
        private readonly IDrawingInfo _drawingInfo;

        /// <summary>
        /// Registers for TW, AW and HZ only; the IDrawingInfo is kept so the drawing type is read
        /// at validation time, not at construction.
        /// </summary>
        public FindEntitiesWithZNotZeroValidationRule(IDrawingInfo drawingInfo,
            IMessageCollection messageCollection) :
                base(
                    "Räumliche Objekte finden",
                    "Prüft die Zeichnung auf Zeichnungsobjekte, die nicht in der x-y-Ebene liegen", messageCollection,
                    GewerkId.TW, GewerkId.AW, GewerkId.HZ)
        {
            _drawingInfo = drawingInfo;
        }

        public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkId zuPrüfendesGewerk)
        {
            // This is the one drawing type for which the check does nothing.
            if (_drawingInfo.DrawingType == DrawingType.ExportOfBuildingAndPipingModel) return;

            // A coordinate counts as zero within an absolute tolerance of 0.0001, so Z = 0.00005
            // passes while Z = 0.0002 is reported.
            const double delta = 0.0001;
            var pruefendeEntities = zuPrüfendeEntities as List<CadEntity> ?? zuPrüfendeEntities.ToList();

            // A segment is reported if either end point leaves the tolerance, e.g. start Z 0 and
            // end Z 0.5; the query runs only when GenerateRohrsegmentsErrorMessage enumerates it.
            var rohrsegmentsEntities = from CadEntity entity in pruefendeEntities
                                       where entity is RohrsegmentEntity
                                       let item = (RohrsegmentEntity)entity
                                       select new
                                       {
                                           item,
                                           cadLine = item.GetCadObject() as CadLine
                                       } into a
                                       where
                                           Math.Abs(a.cadLine.StartPoint.Z - 0) > delta ||
                                           Math.Abs(a.cadLine.EndPoint.Z - 0) > delta
                                       select a.item;

            // Network objects are judged by the Z of their CAD object's center point alone.
            var rohrnetzEntities = from CadEntity entity in pruefendeEntities
                                   where entity is RohrnetzEntity
                                   let item = (RohrnetzEntity)entity
                                   select new
                                   {
                                       item,
                                       cadObj = item.GetCadObject()
                                   } into a
                                   where
                                       Math.Abs(a.cadObj.CenterPoint.Z - 0) > delta
                                   select a.item;

            GenerateRohrsegmentsErrorMessage(rohrsegmentsEntities);

            GenerateRohrnetzEntitiesError(rohrnetzEntities);
        }

        private void GenerateRohrnetzEntitiesError(IEnumerable<RohrnetzEntity> rohrnetzEntities)
        {
            // A LINQ query result is not a List, so ToList runs the query here exactly once before
            // it is counted.
            var list = rohrnetzEntities as List<RohrnetzEntity> ?? rohrnetzEntities.ToList();
            if (!list.Any()) return;

            // One error lists all affected objects, and its text receives their count, e.g. "3"
            // for three objects.
            var error = new ZUngleich0RohrnetzEntitiesError(list)
            { Text = string.Format(Resources.FindEntitiesWithZNotZeroValidationRule_Bei_Rohrnetzobjekten_wurden_z_Koordinaten_ungleich_0_gefunden, list.Count.ToString()) };
            MessageLogger.Add(error, true);
        }

        private void GenerateRohrsegmentsErrorMessage(IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
        {
            var list = rohrsegmentEntities as List<RohrsegmentEntity> ?? rohrsegmentEntities.ToList();
            // Nothing is logged when every segment lies within the plane tolerance.
            if (!list.Any()) return;

            var error = new ZUngleich0RohrsegmentsError(list){Text = string.Format(Resources.FindEntitiesWithZNotZeroValidationRule_Bei_Leitungen_wurden_z_Koordinaten_ungleich_0_gefunden, list.Count.ToString())};
            MessageLogger.Add(error, true);
        }
    }
}
