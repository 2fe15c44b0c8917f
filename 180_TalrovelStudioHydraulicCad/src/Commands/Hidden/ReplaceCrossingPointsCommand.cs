/*
 * Replaces crossing points in the active Gewerk's pipe network. It collects all RohrsegmentEntity
 * objects of that Gewerk and asks KreuzungsRohreErmittlungsRegel for their crossing points. Each
 * point's segment entities go to KreuzungsPunktErsetzungsService. All of this runs inside a
 * DisableRedrawAndActionsSection, and a redraw is requested only when at least one crossing point
 * was found.
 */
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Shared.Gewerke;
using System;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("ReplaceCrossingPoints", Hidden = true)]
    internal class ReplaceCrossingPointsCommand : CadEntityCommand
    {
        private readonly KreuzungsRohreErmittlungsRegel _kreuzungsRohreErmittlungsRegel;
        private readonly KreuzungsPunktErsetzungsService _kreuzungsPunktErsetzungsService;
        private readonly IGewerkController _gewerkController;

        public ReplaceCrossingPointsCommand(KreuzungsRohreErmittlungsRegel kreuzungsRohreErmittlungsRegel,
            KreuzungsPunktErsetzungsService kreuzungsPunktErsetzungsService,
            IGewerkController gewerkController)
        {
            _kreuzungsRohreErmittlungsRegel = kreuzungsRohreErmittlungsRegel;
            _kreuzungsPunktErsetzungsService = kreuzungsPunktErsetzungsService;
            _gewerkController = gewerkController;
        }

        public override void ExecuteNonInteractive()
        {
            // The section is disposed at the end of the using block, after the replacements and
            // the redraw request.
            using (new DisableRedrawAndActionsSection(CadDocument.Drawing))
            {
                var gewerkId =
                    (GewerkId) Enum.Parse(typeof(GewerkId), _gewerkController.AktivesGewerk.OldId, true);
                var rohrnetzBaseEntities = CadDocument.Drawing.GetAllEntitiesFromGewerk(gewerkId)
                    .OfType<RohrsegmentEntity>().ToArray();

                // ToArray fixes the list before any replacement changes the drawing, and lets Any
                // below check it without re-running the search.
                var kreuzungsPunkte = _kreuzungsRohreErmittlungsRegel
                    .ErmittleKreuzungsPunkteAb4Rohre(rohrnetzBaseEntities).ToArray();

                foreach (var kreuzungsPunkt in kreuzungsPunkte)
                {
                    // Only the RohrsegmentEntity of each crossing entry is passed on.
                    _kreuzungsPunktErsetzungsService.ReplaceCrossingPoint(CadDocument.Drawing,
                        kreuzungsPunkt.KreuzungsRohrSegmentEntities.Select(p => p.RohrsegmentEntity));
                }

                // An empty result skips the redraw.
                if (kreuzungsPunkte.Any())
                {
                    CadDocument.RequestRedraw();
                }
            }
        }
    }
}
