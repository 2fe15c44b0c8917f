/*
 * Supports moving a selection of pipes and components to one Z height. GetLevelsInSelection
 * reports which of the given levels the selection already lies on, matching heights through
 * TryGetLevel. MoveTo wraps the pipes and the flagged components in working entities through a
 * DrawingAdapter. It then lets SmartMoveZWorkingService derive the edit actions and hands those
 * actions back to the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.WorkingModel;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;
using Talrovel.Common.UiServices.Progress;

namespace Talrovel.Core.EntityModel.Pipework.Services
{
    public class SmartMoveZService
    {
        //---------------------------------------------
        // Felder
        //---------------------------------------------
        private readonly IDrawing _drawing;
        private readonly IComponentRepository _componentRepository;
        /// <summary>
        /// Optional: every call on it is null-conditional.
        /// </summary>
        private readonly IExceptionalProgressIndicator _progressIndicator;

        //---------------------------------------------
        // Konstruktor
        //---------------------------------------------
        public SmartMoveZService(IDrawing drawing, IComponentRepository componentRepository, IExceptionalProgressIndicator progressIndicator)
        {
            _drawing = drawing;
            _componentRepository = componentRepository;
            _progressIndicator = progressIndicator;
        }

        //---------------------------------------------
        // Öffentliche Methoden
        //---------------------------------------------
        public IEnumerable<Level> GetLevelsInSelection(IEnumerable<Level> levels, IEnumerable<RohrsegmentEntity> pipes, IEnumerable<RohrnetzEntity> components)
        {
            var levelsInSelection = new HashSet<Level>();
            foreach (var pipe in pipes)
            {
                var cadLine = pipe.GetCadObject() as CadLine;
                var startZ = TryGetLevel(levels, cadLine.StartPoint.Z);
                var endZ = TryGetLevel(levels, cadLine.EndPoint.Z);

                // A pipe counts only when both ends match the same level, so a riser between two
                // levels adds nothing; the set keeps each level once.
                if (startZ == endZ && startZ != null && !levelsInSelection.Contains(startZ))
                {
                    levelsInSelection.Add(startZ);
                }
            }

            foreach (var component in components)
            {
                var cadBlockReference = component.GetCadObject() as CadBlockReference;
                // A component is placed by the Z of its insertion point alone.
                var posZ = TryGetLevel(levels, cadBlockReference.Position.Z);

                if (posZ != null && !levelsInSelection.Contains(posZ))
                {
                    levelsInSelection.Add(posZ);
                }
            }

            return levelsInSelection;
        }

        public void MoveTo(IEnumerable<RohrsegmentEntity> pipes, IEnumerable<RohrnetzEntity> components, Länge z)
        {
            _progressIndicator?.StartWork("Schiebe Entities auf Z-Position...");
            
            var adapter = new DrawingAdapter(_drawing);
            // Only components whose library symbol carries the "buildin" flag join the moved set;
            // any other selected component is left where it is.
            var toMoveComponents = GetToMoveComponents(components);
            
            var workingEntities = adapter.CreateWorkingEntities(pipes.Concat<RohrnetzBaseEntity>(toMoveComponents)).ToArray();
            var workingService = new SmartMoveZWorkingService();
            var actions = workingService.CreateMoveToZActions(
                workingEntities.OfType<PipeEntity>().ToArray(),
                workingEntities.OfType<ComponentEntity>().ToArray(),
                z
                );
            
            // The actions from the working service reach the drawing only through this adapter
            // call.
            adapter.IntegrateActions(actions);
        }

        //---------------------------------------------
        // Hilfsmethoden
        //---------------------------------------------
        private RohrnetzEntity[] GetToMoveComponents(IEnumerable<RohrnetzEntity> components)
        {
            return components.Where(c => _componentRepository.TryGetComponent(new ComponentId(c.OriginalSymbolId)).Symbol.Flags.Contains("buildin")).ToArray();
        }

        /// <summary>
        /// Matches the level whose height in meters lies within 0.001 of z and returns null when
        /// none does. SingleOrDefault throws when more than one matches, for example two levels
        /// 0.0005 apart.
        /// </summary>
        private Level TryGetLevel(IEnumerable<Level> levels, double z)
        {
            return levels.SingleOrDefault(l => Math.Abs(l.Height.InMeter - z) < 1.0 / 1000);
        }
    }
}
