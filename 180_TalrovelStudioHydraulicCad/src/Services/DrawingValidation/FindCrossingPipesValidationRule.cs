/*
 * Detects pipe segments that cross each other within the same CAD layer and reports one crossing
 * message per affected line. Options are read from the user data repository by XML
 * deserialization, keyed by the rule's class name, and the defaults switch the rule off.
 * ValidateEntities groups pipe segments by the layer of their CAD object and feeds each segment's
 * line to the crossing-lines algorithm with rounded coordinates. It then runs the algorithm for
 * that layer, looks up the entity behind each reported line in the drawing's repository and logs a
 * message with the crossing point.
 */
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Hydraulic.Cad.Errors;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation
{
    /// <summary>
    /// Eine Validierungsregel, welche Kreuzstücke bzw. LinesCrossingLines erkennt.
    /// </summary>
    [Serializable]
    public class FindCrossingPipesValidationRule : DrawingValidationRule
    {
        /// <summary>
        /// Created once per rule instance; ValidateEntities adds lines to it and calls Execute once
        /// per layer group.
        /// </summary>
        private readonly CrossingLinesFinderAlgorithm _crossingLinesFinderAlgorithm;

        private readonly ICadDocument _cadDocument;

        private readonly IUserDataRepository _userDataRepository;

        public FindCrossingPipesValidationRule(ICadDocument cadDocument, IUserDataRepository userDataRepository,
            IMessageCollection messageLogger)
        {
            _cadDocument = cadDocument;
            _userDataRepository = userDataRepository;
            _crossingLinesFinderAlgorithm = new CrossingLinesFinderAlgorithm();
            MessageLogger = messageLogger;
        }

        public override void LoadOptions()
        {
            // The key is the runtime type name, so a derived rule would read a different stored
            // entry.
            Options =
                _userDataRepository
                .LoadObjectUsingXmlSerialization<FindCrossingPipesValidationRuleOptions>(GetType().Name);
        }

        public override void RestoreToDefaultOptions()
        {
            base.RestoreToDefaultOptions();
            // After the base defaults are restored, the rule is switched off again, which matches
            // the options constructor.
            Options.IsEnabled = false;
        }

        public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities,
            GewerkId zuPrüfendesGewerk)
        {
            // Grouping by the CAD object's LayerID means lines are added and executed layer by
            // layer.
            var rohrSegmenteNachLayerId = zuPrüfendeEntities.OfType<RohrsegmentEntity>()
                .GroupBy(pipe => pipe.GetCadObject().LayerID)
                .Select(groups => groups);

            // Spans all layer groups, so a line that crosses several others produces only one
            // message.
            var alreadyReporteLinesHandles = new HashSet<string>();

            foreach (var rohrSegmenteEinesLayers in rohrSegmenteNachLayerId)
            {
                foreach (var rohrSegment in rohrSegmenteEinesLayers)
                {
                    var line = (rohrSegment.GetCadObject() as CadLine);
                    _crossingLinesFinderAlgorithm
                        .AddLinesWithRoundedPoints(nachkommastellen: 3, line);
                }

                _crossingLinesFinderAlgorithm.Execute();

                foreach (var crossingLinesFinderItem
                         in _crossingLinesFinderAlgorithm.CrossingLinesFinderItemList)
                {
                    var entityRepository = _cadDocument.Drawing.GetEntityRepository();
                    // The finder item holds only the CAD line, so the entity for the message is
                    // fetched by the line's handle.
                    var cadEntity = entityRepository.GetEntity(crossingLinesFinderItem.Line.Handle);
                    // Only the first crossing point found for a line is reported; later items for
                    // the same handle are skipped.
                    if (!alreadyReporteLinesHandles.Contains(cadEntity.Handle))
                    {
                        MessageLogger.Add(
                            new KreuzstückErrorMessage(
                                    cadEntity,
                                    crossingLinesFinderItem.Point)
                            );
                        alreadyReporteLinesHandles.Add(cadEntity.Handle);
                    }
                }
            }
        }     
    }

    /// <summary>
    /// The constructor disables the rule, so newly created options start switched off.
    /// </summary>
    public class FindCrossingPipesValidationRuleOptions : ValidationRuleOption
    {
        public FindCrossingPipesValidationRuleOptions()
        {
            IsEnabled = false;
        }
    }
}
