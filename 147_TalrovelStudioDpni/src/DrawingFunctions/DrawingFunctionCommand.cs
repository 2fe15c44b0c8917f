/*
 * Defines the shared base for commands that each run one drawing-function delegate, plus one
 * registered subclass per drawing action. Each subclass hands a lambda to the base constructor.
 * GetUserInput casts the context's DrawingFunctions to StudioDrawingFunctions, passes its inner
 * DrawingFunctions object and the command arguments to that lambda, and stores the outcome in
 * ReturnValue. ExecuteNonInteractive does nothing, so all the work happens in GetUserInput. Only
 * AddEntity and AddComponent read the arguments; the other lambdas ignore them.
 */
using System;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    public abstract class DrawingFunctionCommand : StudioCommand
    {

        private readonly DocumentContext _documentContext;
        /// <summary>
        /// Delegate supplied by the subclass; it gets the drawing functions and the raw command
        /// arguments and returns the outcome.
        /// </summary>
        private readonly Func<Core.Pipework.Drawing.Ui.IDrawingFunctions, string[], DrawingFunctionReturnValue> _action;

        /// <summary>
        /// Being private protected, this constructor can only be called by subclasses in the same
        /// assembly.
        /// </summary>
        private protected DrawingFunctionCommand(DocumentContext documentContext, Func<Core.Pipework.Drawing.Ui.IDrawingFunctions, string[], 
                                   DrawingFunctionReturnValue> action)
        {
            _documentContext = documentContext;
            _action = action;
        }

        /// <summary>
        /// Holds the outcome of the last GetUserInput call, including Error; it keeps the enum
        /// default until the first call.
        /// </summary>
        public DrawingFunctionReturnValue ReturnValue{ get; private set; }

        public override bool GetUserInput()
        {
            // The cast throws InvalidCastException if the context holds another DrawingFunctions
            // implementation; CommandArgs is passed on unchanged.
            ReturnValue = _action(((StudioDrawingFunctions)_documentContext.DrawingFunctions).DrawingFunctions, base.CommandArgs);
            // Any result other than Success is reported as no input obtained.
            return ReturnValue == DrawingFunctionReturnValue.Success;
        }

        public override void ExecuteNonInteractive()
        {
            // nicht testbar / nicht nutzbar (weil zeichenabhängig)
        }
    }

    [CommandRegistration("AddEntity")]
    public class AddEntityCommand : DrawingFunctionCommand
    {
        /// <summary>
        /// args[1] is read without a length check, so an array with fewer than two elements throws
        /// IndexOutOfRangeException rather than returning Error.
        /// </summary>
        public AddEntityCommand(DocumentContext context) : base(context, 
            (df, args) => df.AddEntity(args[1])) {}
    }

    [CommandRegistration("AddComponent")]
    public class AddComponentInteractiveCommand : DrawingFunctionCommand
    {
        /// <summary>
        /// Example: with a three-element array whose third element is "true", this calls
        /// AddComponentInteractive(args[1], true); with two or four elements it returns Error and
        /// GetUserInput returns false. bool.Parse throws FormatException for a third element such
        /// as "yes".
        /// </summary>
        public AddComponentInteractiveCommand(DocumentContext context) : base(context, 
            (df, args) => args.Length == 3 ? df.AddComponentInteractive(args[1], bool.Parse(args[2])) : DrawingFunctionReturnValue.Error)
        {
            // Only this command sets IsAutoRepeatCommand to false; the others keep the inherited
            // value.
            IsAutoRepeatCommand = false;
        }
    }
    
    [CommandRegistration("AddRoofArea", Hidden=true)]
    public class AddRoofAreaCommand : DrawingFunctionCommand
    {
        public AddRoofAreaCommand(DocumentContext context) : base(context, 
            (df, args) => df.AddRoofArea()) {}
    }

    [CommandRegistration("AddOpenArea", Hidden = true)]
    public class AddOpenAreaCommand : DrawingFunctionCommand
    {
        public AddOpenAreaCommand(DocumentContext context) : base(context,
            (df, args) => df.AddOpenArea()) { }
    }

    [CommandRegistration("AddMText")]
    public class AddMTextCommand : DrawingFunctionCommand
    {
        public AddMTextCommand(DocumentContext context) : base(context, 
            (df, args) => df.AddMText()) {}
    }

    [CommandRegistration("AddRoom", Hidden = true)]
    public class AddRoomCommand : DrawingFunctionCommand
    {
        public AddRoomCommand(DocumentContext context) : base(context,
            (df, args) => df.AddRoom()) { }
    }

    [CommandRegistration("AddPlanRoom", Hidden = true)]
    public class AddPlanRoomCommand : DrawingFunctionCommand
    {
        public AddPlanRoomCommand(DocumentContext context) : base(context, 
            (df, args) => df.AddPlanRoom()) {}
    }

    [CommandRegistration("CreatePlanRoomsFromSelection", Hidden = true)]
    public class CreatePlanRoomsFromSelectionCommand : DrawingFunctionCommand
    {
        public CreatePlanRoomsFromSelectionCommand(DocumentContext context) : base(context, 
            (df, args) => df.CreatePlanRoomsFromSelection()) {}
    }

    [CommandRegistration("AddVerticalPipe")]
    public class AddVerticalPipeCommand : DrawingFunctionCommand
    {
        public AddVerticalPipeCommand(DocumentContext context) : base(context, 
            (df, args) => df.AddVerticalPipe()) {}
    }

    [CommandRegistration("SelectVerticalPipes", Hidden = true)]
    public class SelectVerticalPipesCommand : DrawingFunctionCommand
    {
        public SelectVerticalPipesCommand(DocumentContext context) : base(context, 
            (df, args) => df.SelectVerticalPipes()) {}
    }

    [CommandRegistration("ModifyVerticalPipes")]
    public class ModifyVerticalPipesCommand : DrawingFunctionCommand
    {
        public ModifyVerticalPipesCommand(DocumentContext context) : base(context, 
            (df, args) => df.ModifyVerticalPipes()) {}
    }

    [CommandRegistration("AlignUserCoordinateSystem")]
    public class AlignUserCoordinateSystemCommand : DrawingFunctionCommand
    {
        public AlignUserCoordinateSystemCommand(DocumentContext context) : base(context, 
            (df, args) => df.AlignUserCoordinateSystem()) {}
    }

    [CommandRegistration("BevelAngle")]
    public class BevelAngleCommand : DrawingFunctionCommand
    {
        public BevelAngleCommand(DocumentContext context) : base(context, 
            (df, args) => df.BevelAngle()) {}
    }

    [CommandRegistration("CleanRooms", Hidden = true)]
    public class CleanRoomsCommand : DrawingFunctionCommand
    {
        /// <summary>
        /// CleanRooms always receives null here, whatever arguments the command was given.
        /// </summary>
        public CleanRoomsCommand(DocumentContext context) : base(context, 
            (df,args) => df.CleanRooms(null)) {}
    }
}
