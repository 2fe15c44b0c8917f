/*
 * Lets the user change the heights of vertical pipes in a drawing, or move, copy or delete them,
 * together with the strang symbols linked to them. ExecuteInternal first collects the pipes,
 * either from preselected handles or from a user selection. It shifts their height intervals, asks
 * a dialog which action to run, and runs that action inside one undo block. Modify reinserts each
 * pipe at its old spot with new heights. Move and Copy reinsert pipes at a user-chosen spot.
 * Reinsertion always goes through VerticalPipeInserter and StrangSymbolInserter, and old pipes are
 * removed through Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Etagen;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building;
using JetBrains.Annotations;
using Teigha.Geometry;
using Level = Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building.Level;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class ModifyVerticalPipesFunction : DrawingFunction
{
    private readonly BuildingData _buildingData;
    private readonly ICadEditor _editor;
    /// <summary>
    /// Built once per function instance from the entity repository of the drawing that is current
    /// at construction time.
    /// </summary>
    private readonly EtagenZeichnungsKoordinatenTransformation _etagenZeichnungsKoordinatenTransformation;
    private readonly Levels _levels;
    private readonly Func<IDrawing, StrangSymbolInserter> _strangSymbolInserterFactory;

    private readonly Func<IDrawing, VerticalPipeInserter> _verticalPipeInserterFactory;

    public ModifyVerticalPipesFunction(ICadEditor editor, BuildingData buildingData, Levels levels) : base(editor)
    {
        _editor = editor;
        _buildingData = buildingData;
        _levels = levels;
        // Each call builds a fresh inserter for the given drawing, so no inserter state carries
        // over between inserted pipes.
        _verticalPipeInserterFactory = drawing => new VerticalPipeInserter(drawing, _buildingData);

        _strangSymbolInserterFactory = drawing => new StrangSymbolInserter(drawing, _buildingData,
            new StrangSymbolPreArramgementService(), new StrangSymbolEinfügeService());

        _etagenZeichnungsKoordinatenTransformation =
            new EtagenZeichnungsKoordinatenTransformation(_editor.Drawing.GetEntityRepository(), false);
    }

    /// <summary>
    ///     Optional. Wenn Liste nicht null und mindestens ein Element enthält, werden nur die ausgewählten Handles
    ///     verwendet, und der Command wird ausgeführt.
    /// </summary>
    [CanBeNull]
    public CadHandle[] PreselectedCadHandles { get; set; }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        // This flag sits on a view model shared with AddVerticalPipeFunction and reused by Modify;
        // it is not reset afterwards.
        AddVerticalPipeFunction.ViewModel.IsAutomaticLayerOptionVisible = false;
        // At least one floor is required, because Enumerable.Min on an empty sequence of doubles
        // throws.
        var offset = GetLowestFinishedFloorLevel(_editor.Drawing);

        // ToArray runs the selection exactly once. An empty selection ends the function with Error
        // before any dialog is shown.
        var verticalPipes = GetVerticalPipes().Select(pipe => AdjustHeight(pipe, offset)).ToArray();
        if (!verticalPipes.Any()) return DrawingFunctionReturnValue.Error;

        var cmd = GetVerticalPipeCommand();
        ExecuteVerticalPipeCommand(cmd, verticalPipes);
        return DrawingFunctionReturnValue.Success;
    }

    private double GetLowestFinishedFloorLevel(IDrawing drawing)
    {
        return drawing.GetFloors(_buildingData).Select(f => f.FinishedFloorLevel).Min();
    }

    private VerticalPipe AdjustHeight(VerticalPipe pipe, double offset)
    {
        // The interval moves by the reference height plus the lowest floor level. For example, a
        // reference height of 10 and a lowest level of -20 shift Z1=0..Z2=300 to -10..290.
        // Handles, position and layer are kept.
        return new VerticalPipe(pipe.Position, pipe.Handles,
            pipe.SignedInterval.ShiftedBy(_buildingData.BezugsHoeheFussbodenOberkante + offset),
            pipe.Layer)
        {
            StrangHandles = pipe.StrangHandles
        };
    }

    private IEnumerable<VerticalPipe> GetVerticalPipes()
    {
        // A null or empty preselection falls back to an interactive selection in the editor.
        return PreselectedCadHandles?.Any() == true
            ? VerticalPipeUtility.GetVerticalPipes(_editor.Drawing, PreselectedCadHandles)
            : VerticalPipeUtility.GetVerticalPipes(_editor);
    }

    private void ExecuteVerticalPipeCommand(Action<IEnumerable<VerticalPipe>> cmd,
        IEnumerable<VerticalPipe> verticalPipes)
    {
        // All changes made by the chosen action form one undo step.
        _editor.Drawing.BeginUndoBlock();
        cmd.Invoke(verticalPipes);
        _editor.Drawing.EndUndoBlock();
    }

    private Action<IEnumerable<VerticalPipe>> GetVerticalPipeCommand()
    {
        var dialog = new ModifyVerticalPipesDialog();
        dialog.ShowDialog();
        // Any other dialog result yields a no-op, yet ExecuteInternal still returns Success.
        switch (dialog.Action)
        {
            case ModifyVerticalPipesDialog.ModifyPipesAction.Modify:
                return Modify;
            case ModifyVerticalPipesDialog.ModifyPipesAction.Move:
                return Move;
            case ModifyVerticalPipesDialog.ModifyPipesAction.Copy:
                return Copy;
            case ModifyVerticalPipesDialog.ModifyPipesAction.Delete:
                return Delete;
            default:
                return _ => { };
        }
    }

    private void Modify(IEnumerable<VerticalPipe> verticalPipes)
    {
        var viewModel = AddVerticalPipeFunction.ViewModel;
        viewModel.SetFloors(_editor.Drawing.GetFloors(_buildingData));
        // Level heights are passed to the dialog in centimetres.
        var levels = _levels.LevelsList.Select(l => new Level(l.Height.InCm)).ToArray();
        viewModel.SetLevels(levels);
        // Only the first pipe decides the initially selected levels, but all pipes receive the
        // same Z1 and Z2.
        viewModel.SelectNearestIndices(verticalPipes.First().SignedInterval);

        var dialog = new AddVerticalPipeDialog(viewModel);
        // Pipes change only when the dialog returns true; a cancelled dialog leaves them
        // untouched.
        if (dialog.ShowDialog() == true) ModifyPipes(verticalPipes, dialog.Z1, dialog.Z2);
    }

    private void ModifyPipes(IEnumerable<VerticalPipe> pipes, double z1, double z2)
    {
        foreach (var pipe in pipes) ModifyPipe(pipe, z1, z2);
    }

    private void ModifyPipe(VerticalPipe pipe, double z1, double z2)
    {
        // NOTE: It does not matter, which handle is used for the point, because all handles refer to the same line.
        var graphic = _editor.Drawing.TryGetCadObjects(pipe.Handles.Take(1).ToList()).First();

        // The centre is read before Delete, because Delete erases the graphic.
        var x = graphic.CenterPoint.X;
        var y = graphic.CenterPoint.Y;
        Delete(new[] { pipe });

        // The pipe goes back at its old x/y on its old layer; only the heights change.
        InsertVerticalPipe(pipe.Layer, x, y, z1, z2);
    }

    private void InsertVerticalPipe(string layer, double x, double y, double z1, double z2)
    {
        var drawing = _editor.Drawing;

        LineSplitter.ILineInserter lineInserter = new LineInserter(drawing, layer);
        // The line infos returned for the new pipe tell the strang symbol inserter where to place
        // its symbols.
        var lineInfos = _verticalPipeInserterFactory(drawing).InsertPipe(lineInserter, new Point2d(x, y), z1, z2);
        _strangSymbolInserterFactory(drawing).InsertStrangSymbole(lineInfos, layer);
    }

    private void DeleteStrangSymbole(IDrawing drawing, CadHandle[] handles)
    {
        var strangSymbols = drawing.GetEntityRepository().GetEntities<StrangSymbolEntity>();
        // A symbol is erased if either of its two pipe handles belongs to a deleted pipe.
        var set = new HashSet<CadHandle>(handles);
        foreach (var v in strangSymbols.Where(v => set.Contains(v.PipeHandle1) || set.Contains(v.PipeHandle2)))
            v.Erase();
    }

    private void Move(IEnumerable<VerticalPipe> verticalPipes)
    {
        MoveUserAction(verticalPipes, false);
    }

    private void Copy(IEnumerable<VerticalPipe> verticalPipes)
    {
        MoveUserAction(verticalPipes, true);
    }

    private void MoveUserAction(IEnumerable<VerticalPipe> verticalPipes, bool copy)
    {
        // The array avoids enumerating the sequence again in the loop and in Delete.
        var verticalPipesArray = verticalPipes as VerticalPipe[] ?? verticalPipes.ToArray();
        // Without a base point the action stops before anything is changed.
        var translationOrigin = _editor.UserActions.StartOnePointSelection("Basispunkt.");
        if (!translationOrigin.HasValue) return;

        // Pipe handles and strang symbol handles are handed over together, so the user drags pipes
        // and symbols as one group.
        var handles = verticalPipesArray.SelectMany(p => p.Handles).Select(h => h.ToString())
            .Concat(verticalPipesArray.SelectMany(p => p.StrangHandles).Select(h => h.ToString()))
            .Distinct().ToArray();

        if (!handles.Any()) return;

        Dictionary<string, string> selectionMap = default;
        do
        {
            // The map goes from an original handle to its copied handle. Returning false or an
            // empty map ends the action without deleting the originals.
            if (!CadEditor.UserActions.StartCopyHandles(handles, out selectionMap,
                translationOrigin))
            {
                return;
            }

            if (!selectionMap.Any()) return;

            var selection = selectionMap.First();
            var originalStartPoint = Drawing.CadObjects.GetCadObject(selection.Key).CenterPoint;
            var copyStartPoint = Drawing.CadObjects.GetCadObject(selection.Value).CenterPoint;
            // Example: original centre (10,0) and copy centre (15,0) give the vector (-5,0).
            // copyOrigin becomes the base point plus (5,0), and the offset passed on is (-5,0),
            // which InsertVerticalPipes subtracts.
            var translationVector = originalStartPoint - copyStartPoint;
            var copyOrigin = translationOrigin.Value - translationVector;

            // The interactive copies only reveal where the user dropped the group. They are erased
            // and replaced by properly inserted pipes.
            foreach (var cadHandle in selectionMap.Values)
                Drawing.CadObjects.Erase(cadHandle);

            InsertVerticalPipes(verticalPipesArray, copyOrigin, translationOrigin.Value - copyOrigin);
        } while (copy);

        Delete(verticalPipesArray);
    }

    private void InsertVerticalPipes(IEnumerable<VerticalPipe> verticalPipes, Point3d position, Vector3d offset)
    {
        if (verticalPipes is not null)
            foreach (var pipe in verticalPipes as VerticalPipe[] ?? verticalPipes.ToArray())
            {
                var currentPosition = pipe.Position;

                var x = currentPosition.X - offset.X;
                var y = currentPosition.Y - offset.Y;
                // Position is treated as model coordinates at z=0 and converted to drawing
                // coordinates. The heights come from the pipe's interval.
                var modelStart = new Point3d(x, y, 0);
                var drawingStart = _etagenZeichnungsKoordinatenTransformation.ToDrawing(modelStart);

                InsertVerticalPipe(pipe.Layer, drawingStart.X, drawingStart.Y, pipe.SignedInterval.Z1,
                    pipe.SignedInterval.Z2);
            }
    }

    private void Delete(IEnumerable<VerticalPipe> verticalPipes)
    {
        var options = new SmartEraseOptions();
        var pipes = verticalPipes as VerticalPipe[] ?? verticalPipes.ToArray();
        var cadEntities = GetCadEntities(pipes);
        // Every erase runs inside a BlockCacheSection on the drawing's blocks, which is disposed
        // after the loop.
        using (new BlockCacheSection(_editor.Drawing.Blocks))
        {
            foreach (var cadEntity in cadEntities) cadEntity.SmartErase(options, ComponentRepository.DefaultInstance);
        }

        // Strang symbols are erased after the pipes and are matched by the pipes' own handles
        // only.
        DeleteStrangSymbole(_editor.Drawing, pipes.SelectMany(p => p.Handles).Distinct().ToArray());
    }

    private IEnumerable<CadEntity> GetCadEntities(IEnumerable<VerticalPipe> pipes)
    {
        return _editor.Drawing.GetEntityRepository().GetEntities(GetCadHandles(pipes));
    }

    private static IEnumerable<string> GetCadHandles(IEnumerable<VerticalPipe> pipes)
    {
        // Handles become strings and duplicates are removed, so each entity is fetched once.
        return pipes.SelectMany(p => p.Handles.Select(h => h.ToString())).Distinct();
    }
}
