namespace Talrovel.Studio.CadApi
{
    using Talrovel.Studio.CadApi.DocumentHandling;
    using Talrovel.Studio.CadApi.GraphicPrimitives;
    using System;

    public abstract class CadUserActions : ICadUserActions
    {
        protected readonly CadDocument _document;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected CadUserActions(CadDocument document)
        {
        }

        public abstract string InsertExistingBlock(string existingBlockname);

        public abstract bool CreateUserBlock();

        public abstract string GetDwgFileNameFromUser(string title, string initialDirectory);

        public abstract bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, double rotationStepInDegree = 0, bool insert = true);

        public abstract bool InsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, Teigha.Geometry.Point3d orthobasePoint, double rotationStepInDegree = 0, bool insert = true);

        public abstract System.Collections.Generic.IEnumerable<string> InsertMultiline(string firstPrompt, string nextPrompts, System.Collections.Generic.IEnumerable<TrassenItem> trassenItems);

        public abstract System.Nullable<Teigha.Geometry.Point3d> StartOnePointSelection(string prompt1);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Nullable<Teigha.Geometry.Point3d> StartOnePointSelection(string prompt, Talrovel.Studio.CadApi.GraphicPrimitives.CadBlockReference mouseCursor)
        {
            return default(System.Nullable<Teigha.Geometry.Point3d>);
        }

        /// <param name="prompt1">Die Anweisung für CAD, auf den ersten Punkt zu klicken.</param>
        /// <param name="prompt2">Die Anweisung für CAD, auf den zweiten Punkt zu klicken.</param>
        /// <returns>Die benutzer-seitig gepickten Punkte.</returns>
        public abstract Teigha.Geometry.Point3d[] StartTwoPointSelection(string prompt1, string prompt2);

        /// <summary>
        /// Startet die Liniendarstellung zweier Punkte.
        /// </summary>
        /// <param name="prompt">Die auszuführende Aktion.</param>
        /// <param name="layerId">Die LayerId im aktuellen CAD-Dokument unter der die Linie erstellt werden soll. Falls sie null ist, wird sie auf dem Standardlayer erstellt.</param>
        /// <param name="startPointInWorldCoordinates">If this value is not null, only the second point will be picked.</param>
        /// <returns>Die vom Benutzer erzeugte Linie.</returns>
        public abstract Talrovel.Studio.CadApi.GraphicPrimitives.CadLine StartTwoConnectedPointSelection(string prompt, string layerId = null, System.Nullable<Teigha.Geometry.Point3d> startPointInWorldCoordinates = default(System.Nullable<Teigha.Geometry.Point3d>));

        /// <summary>
        /// Der Benutzer erzeugt interaktiv einen rechteckigen Rahmen.
        /// </summary>
        /// <param name="prompt1">Die Anweisung für CAD, auf den ersten Punkt zu klicken.</param>
        /// <param name="prompt2">Die Anweisung für CAD, auf den zweiten Punkt zu klicken.</param>
        /// <returns>Der BoundingBox des vom Benutzer erzeugten Rechtecks.</returns>
        public abstract Talrovel.Studio.CadApi.GraphicPrimitives.BoundingBox StartFrameCreation(string prompt1, string prompt2);

        public abstract Talrovel.Studio.CadApi.DocumentHandling.PickBoxSelectionResult StartPickBoxSelection(string prompt);

        public abstract CadHandleCollection StartMultipleSelection(string prompt);

        public abstract CadHandleCollection StartCrossingBoxSelection(string prompt1, string prompt2);

        /// <param name="promptFirstPoint">Die Anweisung für CAD, auf den ersten Punkt zu klicken.</param>
        /// <param name="promptNextPoint">Die Anweisung für CAD, auf den nächsten Punkt zu klicken.</param>
        /// <returns>Die benutzer-seitig gepickten Punkte.</returns>
        public abstract CadPolyLine StartPolyLineCreation(string promptFirstPoint, string promptNextPoint);

        public abstract System.Nullable<double> MeasureLength(string prompt, bool UseDocumentScaleFactor = true);

        public abstract void InsertXRef();

        public abstract void DrawLine();

        public abstract void InsertMultitext();

        public abstract void EditMultitext();
    }
}
