/*
 * Inserts a library component into the drawing as a block reference, either from command arguments
 * or by interactive placement. GetUserInput resolves the symbol, position, layer and rotation from
 * arguments 1 to 4. It then creates the entity and its block reference and lets the user place it.
 * Pressing ↑ (Roheitung drawings only) or ↓ during placement hands the same symbol, rotation and
 * entity to the parallel-insert or exchange command instead. ExecuteNonInteractive relies on
 * NewBlockRef and BauteilToAdd having been set by GetUserInput, and adds the block at Position,
 * corrected by the UCS rotation.
 */
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.GraphicPrimitives.CadProperties;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using System.Windows.Forms;
using Talrovel.Core.CadApi;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("AddComponentOld", Hidden = true)]
    public class AddComponentCommand : SymbolsCommand
    {
        public AddComponentCommand()
        {
            // While positions are picked interactively the command repeats, so several copies can
            // be placed in a row; a position given as an argument switches this off.
            IsAutoRepeatCommand = true;
        }

        /// <summary>
        /// Das einzufügende Bauteil
        /// </summary>
        public IComponent BauteilToAdd { get; set; }

        /// <summary>
        /// Die zu verwendende Layer-ID
        /// </summary>
        public string LayerID { get; set; }

        /// <summary>
        /// Die neue Blockreferenz
        /// </summary>
        public CadBlockReference NewBlockRef { get; set; }

        /// <summary>
        /// User input parameters
        /// </summary>
        public Point3d? Position { get; set; }

        public double? Rotation { get; set; }

        /// <summary>
        /// This is used when calling from a macro.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            // An empty LayerID keeps the layer that GetUserInput gave the block reference.
            if (!string.IsNullOrEmpty(LayerID))
            {
                NewBlockRef.LayerID = LayerID;
            }
            // Without a position (for example, placement was cancelled) nothing is added to the
            // drawing.
            if (Position == null)
            {
                return;
            }

            NewBlockRef.Position = Position.Value;
            // Rotation keeps the block's rotation as it was before the UCS offset below is added.
            Rotation = NewBlockRef.RotationZ;

            var ucs = CadDocument.GetUcs();
            // The UCS rotation is converted from radians to degrees and added, so in a UCS turned
            // by π/2 a block with RotationZ 30 ends up at 120.
            NewBlockRef.RotationZ += ucs.GetRotationZ() * 180 / Math.PI;

            CadDocument.Drawing.CadObjects.Add(NewBlockRef, true);
            StatusBar.ShowInfo(string.Format("'{0}' an Position {1} eingefügt...",
                BauteilToAdd.Id, Position.Value));

            // Clearing Position makes the next repeat read or prompt for a new point instead of
            // reusing this one.
            Position = null;
            SelectedEntity.OnEntityAdded();
        }

        /// <summary>
        /// This is used when the command is called from the UI or input panel.
        /// </summary>
        public override bool GetUserInput()
        {
            string arg;

            if (BauteilToAdd == null)
            {
                // Argument 1 names the symbol; an unknown name stops the command with an
                // InvalidUserOperationException.
                var name = new ComponentId(GetCommandArgs(1, "Symbolname:"));

                BauteilToAdd = BauteilLibrary.Instance.GetSymbol(name);

                if (BauteilToAdd == null)
                {
                    throw new Common.Exceptions.InvalidUserOperationException(
                        string.Format("Das Symbol '{0}' ist nicht verfügbar.", name));
                }
            }
            if (Position == null)
            {
                Position = GetCommandArgsAsPoint(2);
            }
            if (string.IsNullOrEmpty(LayerID))
            {
                LayerID = GetCommandArgs(3);
            }
            arg = GetCommandArgs(4);
            if (Rotation == null && !string.IsNullOrEmpty(arg))
            {
                Rotation = Convert.ToDouble(arg);
            }

            if (SelectedEntity == null)
            {
                // The entity is created for the drawing's type and is reused on repeats once set.
                SelectedEntity = BauteilLibrary.Instance.CreateEntity(BauteilToAdd, CadDocument.Drawing,
                    CadDocument.Drawing.DrawingInfo.DrawingType);
            }

            if (SelectedEntity.InsertIntoDefaultLayer)
            {
                // The ?? only replaces a null LayerID; a LayerID already set, even an empty one
                // read from argument 3, is kept.
                LayerID = LayerID ?? SelectedEntity.GetDefaultLayer();
            }
            
            // Einfügen einer Blockreferenz für das aktuelle Bauteil
            NewBlockRef = BauteilLibrary.Instance.GetCadBlockReference (BauteilToAdd, LayerID, CadDocument.Drawing);
            // A missing rotation means 0 degrees.
            NewBlockRef.RotationZ = Rotation ?? 0;

            SelectedEntity.Save(NewBlockRef);

            Keys key = Keys.Return;
            double rotation = 0;
            string message;

            // Only Roheitung drawings offer the parallel option (p, ↑) in the prompt.
            if (CadEditor.Drawing.DrawingInfo.DrawingType == DrawingType.Roheitung)
            {
                message = string.Format("Wo einfügen: {0} ? Drehen:(←,→) Parallel:(p,↑) Tausch:(t,↓)", SelectedEntity.LocalizedEntityTypeName);
            }
            else
            {
                message = string.Format("Wo einfügen: {0} ? Drehen:(←,→) Tausch:(t,↓)", SelectedEntity.LocalizedEntityTypeName);
            }

            if (Position == null)
            {
                // InsertBlockReference lets the user drag the block and returns the final rotation
                // and the key that ended placement through its ref arguments; Position is only set
                // when it reports success.
                if (CadDocument.UserActions.InsertBlockReference(
                    message, 
                    NewBlockRef, 
                    ref rotation, 
                    ref key))
                {
                    Position = NewBlockRef.Position;
                }
            }
            else
            {
                IsAutoRepeatCommand = false;
                NewBlockRef.Position = Position.Value;
            }

            // In a Roheitung drawing, ↑ passes the symbol, rotation and entity to
            // AddParallelComponentsCommand and ends this command without inserting here.
            if (key == Keys.Up && CadEditor.Drawing.DrawingInfo.DrawingType == DrawingType.Roheitung)
            {
                IsAutoRepeatCommand = false;

                // Command: AddParallelComponents

                var command = ServiceLocator.Resolve<ICommandInterpreter>().ResolveCommand<AddParallelComponentsCommand>();

                command.SymbolToInsert = BauteilToAdd;
                command.SourceRotation = rotation;
                command.CancelKey = key;
                command.SelectedEntity = SelectedEntity;
                command.IsAutoRepeatCommand = false;

                command.CadDocument = CadDocument;
                command.ExecuteAsSubCommand();
                return true;
            }

            // ↓ hands off to ExchangeComponentsCommand in the same way, in any drawing type.
            if (key == Keys.Down)
            {
                IsAutoRepeatCommand = false;

                var command = ServiceLocator.Resolve<ICommandInterpreter>().ResolveCommand<ExchangeComponentsCommand>();

                command.SymbolToInsert = BauteilToAdd;
                command.SourceRotation = rotation;
                command.CancelKey = key;
                command.SelectedEntity = SelectedEntity;
                command.IsAutoRepeatCommand = false;

                command.CadDocument = CadDocument;
                command.ExecuteAsSubCommand();
                return true;
            }

            // Only with a position does the entity get a say: the bool from OnAddingEntity becomes
            // the result.
            if (Position != null)
            {
                return (SelectedEntity.OnAddingEntity());
            }

            return true;
        }

        public override string ToCommandString()
        {
            // The position is written through Point3dToString, so a null Position is passed to it
            // as is.
            return string.Format("{0} {1} {2}",CommandRegistration.CommandString, BauteilToAdd.Id, Point3dToString(Position));
        }
    }
}
