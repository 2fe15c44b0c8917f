/*
 * Interactive drawing operations exposed to macros. Callers supply the prompt strings; the methods
 * return picked points, boxes, handle collections, lines, polylines or measured lengths, or insert
 * blocks, multilines, xrefs and text. Point and length results are nullable, so a caller must
 * handle a missing value.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi
{
    /// <summary>
    /// plugin specific api visible to macros
    /// </summary>
    public interface ICadUserActions
    {
        string InsertExistingBlock(string existingBlockname);
        bool CreateUserBlock();
        string GetDwgFileNameFromUser(string title, string initialDirectory);

        /// <summary>
        /// rotationStepInDegree defaults to 0.0 and insert to true; the ortho variant additionally
        /// takes an ortho base point.
        /// </summary>
        bool InsertBlockReference(string prompt,
            Talrovel.Studio.CadApi.GraphicPrimitives.CadBlockReference cadBlockReference,
            double rotationStepInDegree = 0.0, bool insert = true);


        bool InsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference,
            Point3d orthobasePoint, double rotationStepInDegree = 0.0, bool insert = true);

        /// <summary>
        /// Takes the trassen items to place and returns a sequence of strings, driven by separate
        /// prompts for the first and the following points.
        /// </summary>
        IEnumerable<string> InsertMultiline(string firstPrompt, string nextPrompts,
            IEnumerable<TrassenItem> trassenItems);

        Point3d? StartOnePointSelection(string prompt1);


        Point3d? StartOnePointSelection(string prompt, Talrovel.Studio.CadApi.GraphicPrimitives.CadBlockReference mouseCursor);

        Point3d[] StartTwoPointSelection(string prompt1, string prompt2);
        /// <summary>
        /// Both the layer id and the start point (in world coordinates) default to null.
        /// </summary>
        CadLine StartTwoConnectedPointSelection(string prompt, string layerId = null, Point3d? startPointInWorldCoordinates = null);

        BoundingBox StartFrameCreation(string prompt1, string prompt2);
        PickBoxSelectionResult StartPickBoxSelection(string prompt);
        CadHandleCollection StartMultipleSelection(string prompt);
        CadHandleCollection StartCrossingBoxSelection(string prompt1, string prompt2);
        CadPolyLine StartPolyLineCreation(string promptFirstPoint, string promptNextPoint);
        /// <summary>
        /// UseDocumentScaleFactor defaults to true.
        /// </summary>
        double? MeasureLength(string prompt, bool UseDocumentScaleFactor = true);

        void InsertXRef();
        void DrawLine();
        void InsertMultitext();
        void EditMultitext();
    }
}
