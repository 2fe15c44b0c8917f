/*
 * Registered as "SmartMove", this auto-repeating command takes one drawing object and hands it to
 * a move strategy. ExecuteNonInteractive stores the result of StartSmartMove in ContinueSmartMove,
 * and GetUserInput returns that value, so the command repeats until a pick or a move returns
 * false. StartSmartMove uses a single preselected handle, or the SelectedEntity, when one is there
 * and otherwise asks for a pick box. It then picks a strategy by whether the object has a domain
 * entity and whether it is drawn as a line.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.SmartMoveEntityCmd
{
    [CommandRegistration("SmartMove")]
    public class SmartMoveEntityCommand : CadEntityCommand
    {
        private readonly IComponentRepository _bauteilRepository;
        private SmartMoveStrategy _smartMoveStrategy;
        /// <summary>
        /// Starts as true so that the first GetUserInput call lets the command run.
        /// </summary>
        protected bool ContinueSmartMove;
        protected IEnumerable<CadHandle> SelectedCadOjects;

        /// <param name="bauteilRepository">Eine Instanz des IComponentRepository.</param>
        public SmartMoveEntityCommand(IComponentRepository bauteilRepository)
        {
            _bauteilRepository = bauteilRepository;
            IsAutoRepeatCommand = true;
            ContinueSmartMove = true;
        }

        public override bool CanExecute(object parameter)
        {
            // The command is allowed with no preselected entity, or when the preselected entity is
            // drawn as a block reference. A preselected pipe line makes it unavailable.
            return SelectedEntity == null || SelectedEntity.GetCadObject() is CadBlockReference;
        }

        public override bool GetUserInput()
        {
            return ContinueSmartMove;
        }

        public override void ExecuteNonInteractive()
        {
            ContinueSmartMove = StartSmartMove();
        }

        /// <summary>
        /// Routine zum Starten von SmartMove mit Vorauswahl von Elementen.
        /// </summary>
        /// <returns>True, wenn erfolgreich.</returns>
        protected bool StartSmartMove()
        {
            string[] handles = CadDocument.GetSelectedHandles().ToArray();
            // SelectedEntity is used as a fallback only when the document selection is empty.
            if (!handles.Any() && SelectedEntity != null)
            {
                handles = new[] {SelectedEntity.Handle.ToString()};
            }

            string handleString = null;
            // With two or more selected handles, handleString stays null and the user must pick.
            // For example, three selected handles lead to the pick box, so several objects are
            // never moved as a group.
            if (handles.Count() == 1)
            {
                handleString = handles.First();
            }

            CadGraphicObject cadObject;
            Point3d clickPoint;
            if (handleString == null)
            {
                var box = CadDocument.UserActions.StartPickBoxSelection("Was verschieben?");
                if (box == null)
                {
                    return false;
                }
                clickPoint = box.SelectedPoint;
                cadObject = box.SelectedObject;
            }
            else
            {
                cadObject = CadDocument.Drawing.CadObjects.TryGetCadObject(handleString);
                if (cadObject == null)
                {
                    return false;
                }
                // The document selection is narrowed to this one object. Its center point stands
                // in for a click, because no click was made.
                CadDocument.SetSelectedHandles(new[] { new CadHandle(handleString) });
                clickPoint = cadObject.CenterPoint;
            }

            // Catches a pick box that came back without a selected object.
            if (cadObject == null)
            {
                return false;
            }

            SelectedEntity = EntityRepository.GetEntity(cadObject.Handle);
            CadGraphicObject selectedCadOject = cadObject;
            // Objects that have no domain entity are moved as plain geometry by their handle.
            if (SelectedEntity == null)
            {
                _smartMoveStrategy = new SmartMoveNonEntityStrategy(CadDocument);
                return _smartMoveStrategy.Execute(selectedCadOject, clickPoint);
            }
            if (!CheckSelectedEntity(SelectedEntity))
            {
                return false;
            }
            // The choice rests on the CAD object's type, but the pipe strategy receives the domain
            // entity.
            if (selectedCadOject as CadLine != null)
            {
                _smartMoveStrategy = new SmartMoveRohrStrategy(CadDocument);
                return _smartMoveStrategy.Execute(SelectedEntity, clickPoint);
            }

            //Eindrehende
            var rohrnetzEntity = SelectedEntity as RohrnetzEntity;
            // This branch, the next one and the final fallback all create the same
            // SmartMoveBauteilStrategy with the same arguments. Screwed-in in-line parts, other
            // network entities and any other entity are therefore moved the same way.
            if (rohrnetzEntity != null && rohrnetzEntity.IstInLeitungEindrehend)
            {
                _smartMoveStrategy = new SmartMoveBauteilStrategy(CadDocument, _bauteilRepository);
                return _smartMoveStrategy.Execute(SelectedEntity, clickPoint);
            }

            if (rohrnetzEntity != null && !rohrnetzEntity.IstInLeitungEindrehend)
            {
                //nicht eindrehend und nicht Rohr
                _smartMoveStrategy = new SmartMoveBauteilStrategy(CadDocument, _bauteilRepository);
                return _smartMoveStrategy.Execute(SelectedEntity, clickPoint);
            }

            _smartMoveStrategy = new SmartMoveBauteilStrategy(CadDocument, _bauteilRepository);
            return _smartMoveStrategy.Execute(SelectedEntity, clickPoint);
        }

        /// <summary>
        /// Prüft das übergebene Rohnetzelement und lässt den Benutzer bei Ungültigkeit
        /// eine neue Auswahl treffen.
        /// </summary>
        /// <param name="selectedEntity">Zu prüfender RohrnetzBaseEntity.</param>
        /// <returns>True, wenn der Prüfvorgang erfolgreich war.</returns>
        protected virtual bool CheckSelectedEntity(CadEntity selectedEntity)
        {
            // The base version accepts every entity. A derived command can override it to reject
            // one, and StartSmartMove then returns false.
            return true;
        }
    }
}
