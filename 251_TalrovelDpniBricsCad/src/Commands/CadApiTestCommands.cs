/*
 * Registers a large set of BricsCAD command-line commands that exercise drawing, selection, xdata,
 * jig and view operations. Many commands go through the project's drawing abstraction, reached by
 * GetActiveDrawing from the active document view model, and add circles, lines, blocks and hatches
 * to its CadObjects, Blocks or Layers. Others open Teigha transactions directly on the active or
 * working database, append entities to model space and commit. TryGetXDataFromHandle reads xdata
 * by joining binary chunks through GetChunkByteArray, and UnzipData decompresses gzip payloads.
 * Static fields carry state across calls: _counter numbers names and dictionary keys, _isBusy
 * links a command-end event to a background wait, and _myBlockReferenceJig lets static event
 * handlers reach the jig being dragged, while handlers attached by a command are detached again in
 * finally blocks or Dispose.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using BricscadApp;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.BricsCad.EntityJigs;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Isometric.CadBlockGeneration;
using Talrovel.Core.Upw.CadApi;
using Talrovel.Dpni.BricsCad.ViewModels;
using Talrovel.Dpni.BricsCad.Views.ToolPanels;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Application = Bricscad.ApplicationServices.Application;
using Exception = System.Exception;
using MessageBox = System.Windows.MessageBox;

namespace Talrovel.Dpni.BricsCad.Commands
{
    // ReSharper disable once InconsistentNaming
    public class CadApiTestCommands
    {
        /// <summary>
        /// Counts right-arrow presses handled during the tuj jig; the value is printed and then
        /// incremented, so the first press reports 1, the second 2.
        /// </summary>
        private static int _myCount = 1;
        /// <summary>
        /// Flag for the user32 mouse_event call meaning that dx and dy describe a pointer movement.
        /// </summary>
        private const int MOUSEEVENTF_MOVE = 0x0001;
        /// <summary>
        /// Pixel offset for the cursor nudge in the key handler; its sign flips after each use, so
        /// successive presses move the cursor by +1 and then by −1, back to where it started.
        /// </summary>
        private static int _displace = 1;
        /// <summary>
        /// Windows message code for a translated character, compared against incoming messages in
        /// the PreTranslateMessage handler used by tku.
        /// </summary>
        private const int WM_CHAR = 0x0102;

        /// <summary>
        /// Shared by ix, trnod, twnod and wnod: each reads it into a name or key and increments it,
        /// so the first use in a session sees 0 and later uses see 1, 2 and so on, whichever
        /// command runs.
        /// </summary>
        private static int _counter = 0;

        /// <summary>
        /// Set before the polyline command starts and cleared by the CommandEnded handler; volatile
        /// so the polling loop on a thread-pool thread sees the cleared value.
        /// </summary>
        private static volatile bool _isBusy = false;

        /// <summary>
        /// Static so that the static key and point-monitor handlers can reach the jig currently
        /// being dragged by tuj or tja; the point-monitor handler returns early while it is still
        /// null.
        /// </summary>
        private static MyBlockReferenceJig _myBlockReferenceJig;

        /// <summary>
        /// Imports the Win32 mouse_event function, which MoveMouse uses to synthesise relative
        /// pointer motion.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy,
                                              int dwData, int dwExtraInfo);

        /// <summary>
        /// Imports the Win32 SetCursorPos function, which places the cursor at absolute screen
        /// pixel coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int X, int Y);

        // ReSharper disable once InconsistentNaming
        private static int MakeLParam(int low, int high)
        {
            // Packs two 16-bit values the way Windows LPARAMs are built: only the lower 16 bits of
            // low are kept and high is shifted into the upper half, so low 5 and high 3 give
            // 0x30005, which is 196613.
            return (high << 16) | (low & 0xffff);
        }


        /// <summary>
        /// Runs the polyline command through the editor with no further arguments, so every vertex
        /// is left to the user.
        /// </summary>
        [CommandMethod("ts2")]
        public static void Test2()
        {
            var ed = (Bricscad.EditorInput.Editor)Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            ed.Command("_.PLINE");
        }

        [CommandMethod("gp")]
        public static void GetPerpendicularVectorTest()
        {
            // The input vector points almost straight along Z, with only tiny X and Y parts.
            var x = 0.01;
            var y = 0.02;
            var z = 7;

            var v1 = new Vector3d(x, y, z);
            // The library's perpendicular vector is normalised so it can be compared with the
            // hand-built one below.
            var v = v1.GetPerpendicularVector().GetNormal();
            // (−y, x, 0) is perpendicular to (x, y, z) because the dot product −xy + yx + 0 is
            // zero; normalised it is about (−0.894, 0.447, 0), since the length of (−0.02, 0.01)
            // is about 0.0224.
            var v2 = new Vector3d(-y, x, 0).GetNormal();
        }

        [CommandMethod("tst")]
        public static void Test()
        {
            // Reaches the editor through the active document view model rather than through the
            // document manager.
            var ed = TryGetActiveDocumentViewModel().BricsCadDocument.Editor;

            // The LISP expression starts PLINE and then keeps answering with pause while CMDACTIVE
            // is greater than zero, so the user supplies points until the polyline command has
            // finished.
            var cmdStr = "(command \"_.PLINE\")(while (< 0(getvar \"CMDACTIVE\"))(command pause))";

            
            ed.Command(cmdStr);
        }

        [CommandMethod("tesl")]
        public static void TestSel()
        {
            var ed = Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            var ppo = new Bricscad.EditorInput.PromptPointOptions("\nSpecify center:");
            PromptPointResult ppr = ed.GetPoint(ppo);
            // Cancelling either point prompt ends the command before any selection is made.
            if (ppr.Status != PromptStatus.OK) return;
            var secpt1 = ppr.Value;
            ppr = ed.GetPoint(ppo);
            if (ppr.Status != PromptStatus.OK) return;
            var secpt2 = ppr.Value;

            // The two picked points are the opposite corners of the crossing window, so entities
            // inside it or crossing its border are selected.
            var selection = ed.SelectCrossingWindow(secpt1, secpt2);


        }

        /// <summary>
        /// Declared async void because a command method returns nothing; the await hands control
        /// back while the background wait runs.
        /// </summary>
        [CommandMethod("tsb")]
        public static async void TestBusyWait()
        {
            var document = TryGetActiveDocumentViewModel().BricsCadDocument;
            var ed = document.Editor;

            // Subscribing before the command starts ensures the CommandEnded event of this PLINE
            // cannot be missed; the finally block detaches the handler once the wait is over or an
            // exception is thrown.
            document.CommandEnded += Document_CommandEnded;
            try
            {
                var cmdStr = "(command \"_.PLINE\")";

                // The flag is raised before the command is issued, because a CommandEnded arriving
                // before this assignment would be overwritten and the polling loop would then
                // never end.
                _isBusy = true;

                ed.Command(cmdStr);
                // The polling loop runs on a thread-pool thread, so the main thread is not blocked
                // while it waits for the flag to drop.
                await Task.Run( ()  => ExecuteCmd(cmdStr, ed) );
            }
            finally
            {
                document.CommandEnded -= Document_CommandEnded;
            }
            
        }

        /// <summary>
        /// Polls the shared busy flag every 100 ms and returns as soon as Document_CommandEnded has
        /// cleared it.
        /// </summary>
        private static void ExecuteCmd(string cmdStr, Editor ed)
        {
            // Blockiert, bis der Befehl beendet ist
            while (_isBusy)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The document raises this at the end of any command, not only the PLINE started by tsb,
        /// and clearing the flag releases the polling loop.
        /// </summary>
        private static void Document_CommandEnded(object sender, CommandEventArgs e)
        {
            _isBusy = false;
        }

        [CommandMethod("atst")]
        public static async void ATest()
        {
            var ed = Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

            // The four points form a diamond whose corners lie 10 units from the origin on the X
            // and Y axes.
            var pts = new Point2d[]
            {
                new Point2d(0, -10),
                new Point2d(10, 0),
                new Point2d(0, 10),
                new Point2d(-10, 0),
            };

            // Each CommandAsync call is awaited so that the next input is sent only after the
            // command has taken the previous one: first the command name, then each vertex, then
            // the close option.
            await ed.CommandAsync("_.PLINE");

            foreach (var pt in pts)
            {
                await ed.CommandAsync(pt);
            }

            // The close option joins the last vertex (−10, 0) back to the first one (0, −10),
            // giving a closed four-sided polyline.
            await ed.CommandAsync("_close");
        }


        [CommandMethod("ix")]
        public static void InsertXref()
        {
            var document = TryGetActiveDocumentViewModel().BricsCadDocument;
            var drawing = GetActiveDrawing();
            var database = TryGetActiveBricsCadDocumentDataBase();

            string fileName = @"C:\Users\jdoe\Desktop\XREF.dwg";
            var blockName = "uniquePrefixBlockName";
            // Post-increment: the first run uses 0 and leaves the counter at 1, so the block names
            // become uniquePrefixBlockName0, uniquePrefixBlockName1 and so on.
            var counter = _counter++;
            var blockNameUnique = $"{blockName}{counter}";
            var cadXRef = new CadXRef(fileName, blockNameUnique);
            // A null result from Add means the xref was not attached, and no reference is inserted
            // then.
            if (drawing.CadXrefs.Add(cadXRef) == null)
            {
                return;
            }

            // The block definition created by attaching the xref is looked up by the same unique
            // name; IsXref marks the new reference as pointing at an external reference.
            var blockReferece = new CadBlockReference(drawing.Blocks[cadXRef.BlockName], Point3d.Origin, 1000) { IsXref = true };
            drawing.CadObjects.Add(blockReferece);

            var regappTableIdHandle = blockReferece.Handle;
        }

        [CommandMethod("ac")]
        public static void AddCircle()
        {
            // A red circle of radius 10 at the origin, added through the drawing abstraction
            // rather than a database transaction.
            var circle = new CadCircle(new Point3d(0, 0, 0), 10);
            circle.Format = new CadFormat(CadFormat.CadColors.Red);
            GetActiveDrawing().CadObjects.Add(circle);
        }

        [CommandMethod("ae")]
        public static void AddEllipse()
        {
            // Yellow ellipse centred at the origin, added through the drawing abstraction before
            // the pick prompt.
            var ellipse = new CadEllipse(new Point3d(0, 0, 0), 3, 1);
            ellipse.Format = new CadFormat(CadFormat.CadColors.Yellow);
            GetActiveDrawing().CadObjects.Add(ellipse);

            // The user then picks any entity; its handle is turned into a string and looked up as
            // a drawing object.
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Objekt auswählen ! ");

            var replacement =
                GetActiveDrawing().TryGetCadObjects(new List<CadHandle>() { promptResult.ObjectId.Handle.ToString() }).
                    FirstOrDefault() as CadEllipse;
            // Only an ellipse passes the as-cast; any other picked type, or a lookup that finds
            // nothing, leaves the drawing unchanged.
            if (replacement != null)
            {
                // The picked ellipse gets a blue format and is handed back to the object
                // collection's Add.
                replacement.Format = new CadFormat(CadFormat.CadColors.Blue);
                GetActiveDrawing().CadObjects.Add(replacement);
            }
        }

        [CommandMethod("ahc")]
        public static void AddHatchCirc()
        {
            // Works directly on the database of the active document rather than through the
            // drawing abstraction.
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                using (BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    using (BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord)
                    {
                        // Circle of radius 1 at (3, 3) that becomes the boundary of the hatch.
                        using (Circle acCirc = new Circle())
                        {
                            acCirc.SetDatabaseDefaults();
                            acCirc.Center = new Point3d(3, 3, 0);
                            acCirc.Radius = 1;

                            // The circle has to be in model space and registered with the
                            // transaction before its ObjectId can serve as a hatch loop.
                            acBlkTblRec.AppendEntity(acCirc);
                            acTrans.AddNewlyCreatedDBObject(acCirc, true);

                            ObjectIdCollection acObjIdColl = new ObjectIdCollection();

                            // The boundary collection holds the single circle, which the hatch
                            // uses as its outermost loop.
                            acObjIdColl.Add(acCirc.ObjectId);

                            // Now create a persistent hatch in this transaction
                            Hatch acHatch = new Hatch();
                            acBlkTblRec.AppendEntity(acHatch);
                            acTrans.AddNewlyCreatedDBObject(acHatch, true);

                            // Set the properties of the hatch object
                            // Associative must be set after the hatch object is appended to the 
                            // block table record and before AppendLoop
                            acHatch.SetDatabaseDefaults();
                            // The SOLID pattern fills the boundary completely instead of drawing
                            // pattern lines.
                            acHatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                            // Associative here, unlike the ahp variant, so the hatch stays linked
                            // to the circle that bounds it.
                            acHatch.Associative = true;
                            acHatch.AppendLoop(HatchLoopTypes.Outermost, acObjIdColl);
                            // EvaluateHatch computes the fill geometry from the loop that was just
                            // appended.
                            acHatch.EvaluateHatch(true);
                            // Commit keeps both the circle and the hatch; disposing the
                            // transaction without it would discard them.
                            acTrans.Commit();
                        }
                    }
                }
            }
        }

        [CommandMethod("ahp")]
        public static void AddHatchPoly()
        {
            // Same sequence as ahc, but with a square polyline boundary and a hatch that is not
            // associative.
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            // Start a transaction
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                // Open the Block table for read
                using (BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                    // Create a point for the origin
                    Point2d acPntOrg = new Point2d(0, 0);

                    // Create a polyline
                    using (Polyline acPoly = new Polyline(4))
                    {
                        acPoly.Normal = Vector3d.ZAxis;

                        // Add the vertices to the polyline and set its properties
                        acPoly.AddVertexAt(0, acPntOrg, 0, -1, -1);
                        // Vertices run counter-clockwise around a 50 by 50 square with its
                        // lower-left corner at the origin: (0,0), (50,0), (50,50), (0,50); a bulge
                        // of 0 gives straight segments.
                        acPoly.AddVertexAt(1, new Point2d(acPntOrg.X + 50, acPntOrg.Y), 0, -1, -1);
                        acPoly.AddVertexAt(2, new Point2d(acPntOrg.X + 50, acPntOrg.Y + 50), 0, -1, -1);
                        acPoly.AddVertexAt(3, new Point2d(acPntOrg.X, acPntOrg.Y + 50), 0, -1, -1);
                        // Closing adds the segment from (0,50) back to the origin, so the boundary
                        // encloses an area for the hatch loop.
                        acPoly.Closed = true;

                        // Add the polyline to the Model space
                        acBlkTblRec.AppendEntity(acPoly);
                        acTrans.AddNewlyCreatedDBObject(acPoly, true);

                        // Create an ObjectIdCollection to hold our entities
                        ObjectIdCollection acObjIdColl = new ObjectIdCollection();

                        // Add the polyline to the ObjectIdCollection we just created
                        acObjIdColl.Add(acPoly.ObjectId);

                        // Now create a persistent hatch in this transaction
                        Hatch acHatch = new Hatch();

                        // Add the hatch to the current space (before appending loops)
                        acBlkTblRec.AppendEntity(acHatch);
                        acTrans.AddNewlyCreatedDBObject(acHatch, true);

                        // Set the properties of the hatch object
                        // Associative must be set after the hatch object is appended to the 
                        // block table record and before AppendLoop
                        acHatch.SetDatabaseDefaults();

                        // Set the solid pattern on the hatch object
                        acHatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");

                        // Set to create non-associative a hatch object, meaning that it is not  
                        // linked to the boundary that created it
                        acHatch.Associative = false;

                        // Append the outermost loop to the hatch
                        // Associate the hatch with the ObjectIdCollection  
                        acHatch.AppendLoop(HatchLoopTypes.Outermost, acObjIdColl);

                        // Visually validate our hatch
                        acHatch.EvaluateHatch(true);

                        // Commit the changes to the database
                        acTrans.Commit();
                    }
                }
            }
        }

        [CommandMethod("al")]
        public static void AddLine()
        {
            // Blue line from the origin to (10, 10), added through the drawing abstraction.
            var line = new CadLine(new Point3d(0, 0, 0), new Point3d(10, 10, 0));
            line.Format = new CadFormat(CadFormat.CadColors.Blue);
            GetActiveDrawing().CadObjects.Add(line);
        }

        [CommandMethod("ccc")]
        public static void AddNewCircleTransaction()
        {
            // Plain transaction pattern: open the block table, open model space for write, append
            // the entity, register it with the transaction and commit.
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            // Start a transaction
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                // Open the Block table record for read
                using (var acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    // Fails with a named exception when the block table cannot be cast, rather
                    // than later on a null dereference.
                    if (acBlkTbl == null) throw new NullReferenceException("blockTable");

                    // Open the Block table record Model space for write
                    using (var acBlkTblRec =
                        acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as
                            BlockTableRecord)
                    {
                        if (acBlkTblRec == null) throw new NullReferenceException("blockTableRecord");

                        // Create a circle that is at 5,5 with a radius of 3
                        var acCirc = new Circle();
                        acCirc.SetDatabaseDefaults();
                        acCirc.Center = new Point3d(5, 5, 0);
                        // With centre (5, 5) and radius 3 the circle spans x and y from 2 to 8.
                        acCirc.Radius = 3;

                        // Add the new object to the block table record and the transaction
                        acBlkTblRec.AppendEntity(acCirc);
                        acTrans.AddNewlyCreatedDBObject(acCirc, true);

                        // Save the new object to the database
                        acTrans.Commit();
                    }
                }
            }
        }

        [CommandMethod("ap")]
        public static void AddPolyline()
        {
            // Four corners of a 10 by 10 square starting at the origin, in clockwise order,
            // coloured green.
            var polyLine = new CadPolyLine(new[]
                                           {
                                               new Point3d(0, 0, 0), new Point3d(0, 10, 0), new Point3d(10, 10, 0),
                                               new Point3d(10, 0, 0)
                                           });
            polyLine.Format = new CadFormat(CadFormat.CadColors.Green);
            GetActiveDrawing().CadObjects.Add(polyLine);
        }

        [CommandMethod("uc")]
        public static void AlignUcs()
        {
            var document = Application.DocumentManager.MdiActiveDocument;
            var editor = document.Editor;
            var database = document.Database;
            // Only lines can be picked; the reject message is set before AddAllowedClass, the
            // order these prompt options require, and false excludes derived classes.
            var pEntOpts = new PromptEntityOptions("\nSelect an Line Entity to set the UCS too : ");
            pEntOpts.SetRejectMessage("\nSelect Line");
            pEntOpts.AddAllowedClass(typeof(Line), false);

            var pEntRes = editor.GetEntity(pEntOpts);
            if (pEntRes.Status != PromptStatus.OK) return;

            using (var trans = database.TransactionManager.StartTransaction())
            {
                using (var line = trans.GetObject(pEntRes.ObjectId, OpenMode.ForRead) as Line)
                {
                    if (line == null) return;

                    // The translation part of the current UCS matrix is kept as the origin of the
                    // new system, so only the axes change.
                    var oldUcsMatrix = editor.CurrentUserCoordinateSystem;
                    var oldUcsMatrixTranslationPoint = oldUcsMatrix.Translation;

                    // The unit direction from start point to end point becomes the new X axis.
                    var lineVector = (line.EndPoint - line.StartPoint).GetNormal();

                    // The Y axis is the negated cross product of the line direction and world Z;
                    // for a line along +X, X × Z is −Y and negating gives +Y, so the new system
                    // then matches the world axes.
                    var csTarget = new CoordinateSystem3d(
                        new Point3d(oldUcsMatrixTranslationPoint.X, oldUcsMatrixTranslationPoint.Y,
                            oldUcsMatrixTranslationPoint.Z), lineVector,
                        lineVector.CrossProduct(Vector3d.ZAxis).Negate());
                    // The world coordinate system is the source of the alignment.
                    var csAktuel = new CoordinateSystem3d(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis);

                    // AlignCoordinateSystem returns the matrix mapping the world axes onto the
                    // target axes, which is the form the editor expects for a UCS.
                    var mAcs = Matrix3d.AlignCoordinateSystem(csAktuel.Origin, csAktuel.Xaxis, csAktuel.Yaxis,
                        csAktuel.Zaxis,
                        csTarget.Origin, csTarget.Xaxis, csTarget.Yaxis, csTarget.Zaxis);
                    // Assigning the matrix changes the current UCS at once; the transaction only
                    // serves to read the picked line.
                    editor.CurrentUserCoordinateSystem = mAcs;
                    trans.Commit();
                }
            }
        }

        [CommandMethod("bit")]
        public static void BlockIterator()
        {
            // Reads from the host's working database.
            var database = HostApplicationServices.WorkingDatabase;
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                using (var bt = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))
                {
                    // Enumerating a block table yields the ObjectId of every block definition,
                    // including model and paper space.
                    foreach (var typedValue in bt)
                    {
                        var record = (BlockTableRecord)transaction.GetObject(typedValue, OpenMode.ForRead);
                        // Only definitions created by attaching an external reference go on; their
                        // handles are read as hex strings.
                        if (!record.IsFromExternalReference) continue;
                        var hSt = record.ObjectId.Handle.ToString();
                    }
                }

                // Nothing is changed, so committing only ends the read normally.
                transaction.Commit();
            }
        }

        [CommandMethod("carc")]
        public static void CreateArc()
        {
            var database = TryGetActiveBricsCadDocumentDataBase();
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                using (var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null) throw new Exception();

                    using (var blockTableRecord =
                        transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as
                            BlockTableRecord)
                    {
                        if (blockTableRecord == null) throw new Exception();

                        var arc = new Arc();
                        // Centre (6.25, 9.125), radius 6, from angle 0 to π radians: a
                        // counter-clockwise upper half-circle running from (12.25, 9.125) to
                        // (0.25, 9.125).
                        arc.Center = new Point3d(6.25, 9.125, 0);
                        arc.Radius = 6;
                        arc.StartAngle = 0;
                        arc.EndAngle = Math.PI;

                        // Database defaults such as layer and colour are applied before the arc is
                        // appended.
                        arc.SetDatabaseDefaults();
                        blockTableRecord.AppendEntity(arc);
                        transaction.AddNewlyCreatedDBObject(arc, true);
                        transaction.Commit();
                    }
                }
            }
        }

        [CommandMethod("ca")]
        public static void CreateAttribute()
        {
            var drawing = GetActiveDrawing();
            // A freestanding attribute at the origin with tag tagText1 and value valueText1, added
            // as a drawing object of its own.
            var attribute = new CadAttribute("tagText1", "valueText1", Point3d.Origin, 1);
            drawing.CadObjects.Add(attribute);
        }

        [CommandMethod("cba")]
        public static void CreateBlockRefAttribute()
        {
            var drawing = GetActiveDrawing();

            //Create CadBlock
            var cadBlock = new CadBlock("test");
            // The block holds a circle of radius 0.5 and an attribute with tag tagText, which the
            // uba command later sets.
            var cadCircle = new CadCircle(Point3d.Origin, 0.5);
            var attribute = new CadAttribute("tagText", "valueText", Point3d.Origin, 1);
            cadBlock.Add(cadCircle);
            cadBlock.Add(attribute);
            // The definition is added to the drawing's blocks before any reference points at it.
            drawing.Blocks.Add(cadBlock);

            //Create BlockReference
            var blockReference = new CadBlockReference(cadBlock, Point3d.Origin, 1);
            drawing.CadObjects.Add(blockReference);
        }

        [CommandMethod("ch")]
        public static void CreateHatch()
        {
            // Green, solid-filled hatch over the 10 by 10 square from the origin, with the pattern
            // given in the initialiser before the format is set.
            var hatch = new CadHatch(new[]
                                     {
                                         new Point3d(0, 0, 0), new Point3d(0, 10, 0), new Point3d(10, 10, 0),
                                         new Point3d(10, 0, 0)
                                     })
            { HatchPattern = "SOLID" };
            hatch.Format = new CadFormat(CadFormat.CadColors.Green);
            GetActiveDrawing().CadObjects.Add(hatch);
        }

        [CommandMethod("clt")]
        public static void CreateLineType()
        {
            var database = TryGetActiveBricsCadDocumentDataBase();
            // The transaction is created outside the using statement but disposed by it, so an
            // exception still aborts it.
            var tr = database.TransactionManager.StartTransaction();

            // Dash length in drawing units; with the pattern length set to eight of them the
            // pattern repeats every 8000 units.
            const double dash = 1000;

            using (tr)
            {
                // Open the Linetype table for write
                using (var pLineTypeTbl = (LinetypeTable)tr.GetObject(database.LinetypeTableId, OpenMode.ForWrite))
                using (var pLineTypeTblRec = new LinetypeTableRecord())
                {
                    // The description is only shown in linetype listings; the drawn pattern comes
                    // from the dash lengths.
                    pLineTypeTblRec.AsciiDescription = "Custom _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _";
                    pLineTypeTblRec.PatternLength = 8 * dash;
                    pLineTypeTblRec.NumDashes = 8;

                    // A positive dash length draws a segment and a negative one leaves a gap, so
                    // slot 0 is a 1000-unit dash and slot 1 a 1000-unit gap.
                    pLineTypeTblRec.SetDashLengthAt(0, dash);
                    pLineTypeTblRec.SetDashLengthAt(1, -dash);

                    // Adding a record whose name already exists in the linetype table throws, so a
                    // second run of clt in the same drawing stops at Add.
                    pLineTypeTblRec.Name = "TESTLINTEYPE";

                    // Add returns the new record's id, which is assigned to the line below.
                    var pLineTypeId = pLineTypeTbl.Add(pLineTypeTblRec);
                    tr.AddNewlyCreatedDBObject(pLineTypeTblRec, true);

                    using (var bt = (BlockTable)tr.GetObject(database.BlockTableId, OpenMode.ForRead))
                    using (
                        var btr = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite))
                    {
                        var line1 = new Line(new Point3d(0, 0, 0), new Point3d(10, 10, 0));
                        // Defaults come from this database first, and then the custom linetype id
                        // replaces the default linetype.
                        line1.SetDatabaseDefaults(database);
                        line1.LinetypeId = pLineTypeId;

                        var lineAppended = btr.AppendEntity(line1);
                        tr.AddNewlyCreatedDBObject(line1, true);
                        tr.Commit();
                    }
                }
            }
        }

        [CommandMethod("cSol")]
        public static void CreateSolid()
        {
            var database = TryGetActiveBricsCadDocumentDataBase();

            using (var transaction = database.TransactionManager.StartTransaction())
            {
                using (var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null) throw new Exception();

                    var blockTableRecord =
                        transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as
                            BlockTableRecord;
                    if (blockTableRecord == null) throw new Exception();

                    // The solid is created with database defaults only; no corner points are set.
                    var solid = new Solid();
                    solid.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(solid);
                    transaction.AddNewlyCreatedDBObject(solid, true);
                    transaction.Commit();
                }
            }
        }

        [CommandMethod("freezelayer")]
        public static void FreezeLayer()
        {
            // Freezes layer 0 through the drawing's layer collection, whose indexer looks layers
            // up by name.
            GetActiveDrawing().Layers["0"].IsFrozen = true;
        }

        [CommandMethod("gah")]
        public static void GetAllHandles()
        {
            // Walks model space of the working database and turns each entity handle into its hex
            // string form.
            var cadDatabase = HostApplicationServices.WorkingDatabase;
            using (var cadTransaction = cadDatabase.TransactionManager.StartTransaction())
            {
                using (
                    var blockTableRecord =
                        (BlockTableRecord)cadTransaction.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(cadDatabase),
                            OpenMode.ForRead))
                {
                    foreach (var record in blockTableRecord)
                    {
                        using (var entity = (Entity)cadTransaction.GetObject(record, OpenMode.ForRead))
                        {
                            var entityHandle = entity.Handle;
                            var handleString = entityHandle.ToString();
                        }
                    }
                }
            }
        }

        [CommandMethod("getblk")]
        public static void GetBlocks()
        {
            var dw = GetActiveDrawing();

            // Enumerates the block repository after casting it to the BricsCAD repository type.
            foreach (var block in dw.Blocks as BricsCadCadBlockRepository)
            {
            }

            // Collects every block reference in the drawing through the typed query.
            var blocks = GetActiveDrawing().CadObjects.GetCadObjects<CadBlockReference>();
        }


        [CommandMethod("gbb")]
        public static void GetBoundingBoxEntities()
        {
            // The circle of radius 4 at (5, 5) lies fully inside the 10 by 10 square polyline
            // added next.
            var circle = new CadCircle(new Point3d(5, 5, 0), 4);
            circle.Format = new CadFormat(CadFormat.CadColors.Red);
            GetActiveDrawing().CadObjects.Add(circle);

            var polyLinePoints = new[]
                                 {
                                     new Point3d(0, 0, 0), new Point3d(0, 10, 0), new Point3d(10, 10, 0),
                                     new Point3d(10, 0, 0)
                                 };
            var polyLine = new CadPolyLine(polyLinePoints);
            polyLine.Format = new CadFormat(CadFormat.CadColors.Green);
            GetActiveDrawing().CadObjects.Add(polyLine);

            // The opposite corners (0, 0) and (10, 10) of the square define the query box.
            var boundingBox = new BoundingBox(polyLinePoints[0], polyLinePoints[2]);

            // Queries the entity repository for entities within that box.
            var entitysInside = GetActiveDrawing().GetEntityRepository().GetEntities(boundingBox);
            foreach (var entityInside in entitysInside)
            {
            }
        }

        /// <summary>
        /// Joins all binary-chunk entries (DXF group 1004) of the named application's xdata into
        /// one array in stored order, because a single chunk holds only a limited number of bytes;
        /// other group codes are skipped, and an entity without such xdata yields an empty array.
        /// </summary>
        public static byte[] GetChunkByteArray(Entity entity, string appName)
        {
            var blobList = new List<byte>();
            // GetXDataForApplication returns null when the entity carries no xdata for that
            // application, which leads straight to the empty result.
            var rb = entity.GetXDataForApplication(appName);
            if (rb != null)
            {
                var values = rb.AsArray();

                foreach (var v in values)
                {
                    if (v.TypeCode != (int)DxfCode.ExtendedDataBinaryChunk) continue;

                    var byteArray = (byte[])v.Value;
                    blobList.AddRange(byteArray);
                }
            }

            return blobList.ToArray();
        }

        [CommandMethod("gcb")]
        public static void GetCrossingBoxEntities()
        {
            // Builds the same red circle and green square as gbb and runs the same box query on
            // the entity repository.
            var circle = new CadCircle(new Point3d(5, 5, 0), 4);
            circle.Format = new CadFormat(CadFormat.CadColors.Red);
            GetActiveDrawing().CadObjects.Add(circle);

            var polyLinePoints = new[]
                                 {
                                     new Point3d(0, 0, 0), new Point3d(0, 10, 0), new Point3d(10, 10, 0),
                                     new Point3d(10, 0, 0)
                                 };
            var polyLine = new CadPolyLine(polyLinePoints);
            polyLine.Format = new CadFormat(CadFormat.CadColors.Green);
            GetActiveDrawing().CadObjects.Add(polyLine);

            var boundingBox = new BoundingBox(polyLinePoints[0], polyLinePoints[2]);

            var entitysInside = GetActiveDrawing().GetEntityRepository().GetEntities(boundingBox);
            foreach (var entityInside in entitysInside)
            {
            }
        }

        [CommandMethod("getent")]
        public static void GetEntity()
        {
            // The picked handle is resolved to a typed entity; a null result ends the command
            // without changes.
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Rohr auswählen ! ");

            var replacement = GetActiveDrawing().GetEntityRepository()
                .GetEntity<RohrsegmentEntity>(promptResult.ObjectId.Handle.ToString());
            if (replacement == null) return;
            // GetCadObject is called before the flag is changed, and its return value is
            // discarded.
            replacement.GetCadObject();
            replacement.IstErdVerlegt = true;
            // UpdateDrawing writes the changed entity back to the drawing.
            replacement.UpdateDrawing();
        }

        [CommandMethod("getentitydata")]
        public static void GetEntityData()
        {
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Bauteil markieren: ");

            var blockref =
                GetActiveDrawing().TryGetCadObjects(new List<CadHandle>() { promptResult.ObjectId.Handle.ToString() })
                    .FirstOrDefault();
            if (blockref != null)
            {
                var asbr = blockref;

                // Null-conditional: an object without entity data yields null and falls through to
                // the default message.
                var binaryData = asbr.EntityData?.GetBinaryByteArray();
                string resultString = null;
                if (binaryData != null)
                {
                    using (var ms = new MemoryStream(binaryData))
                    using (var reader = new StreamReader(ms))
                    {
                        // The bytes are read as text, and NUL characters at either end are
                        // trimmed, so zero padding around the text does not show in the message.
                        resultString = reader.ReadToEnd().Trim('\0');
                    }
                }

                // Shows either the decoded text or a notice that the selected object carries no
                // data.
                MessageBox.Show(resultString ?? "Es sind keine Daten am ausgewählten Objekt vorhanden.");
            }
        }

        [CommandMethod("getetype")]
        public static void GetEntityType()
        {
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Objekt wählen! ");

            var entityRepository = GetActiveDrawing().GetEntityRepository();
            var handleResult = promptResult.ObjectId.Handle.ToString();
            // A null lookup result, for an object the repository does not know as an entity,
            // selects the first message.
            var entity = entityRepository.GetEntity(handleResult);
            if (entity == null)
                MessageBox.Show("Objekt ist kein Entity!", "Entity Type", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            else
                MessageBox.Show(entity.GetType().ToString(), "Entity Type", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        [CommandMethod("glt")]
        public static void GetLineType()
        {
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Linie auswählen ! ");
            // Resolves the picked object and keeps it only if it is a line.
            var line = GetActiveDrawing().TryGetCadObjects(new List<CadHandle> { promptResult.ObjectId.Handle.ToString() }).FirstOrDefault() as CadLine;
        }


        [CommandMethod("getobj")]
        public static void GetObj()
        {
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Objekt auswählen ! ");

            var blockref =
                GetActiveDrawing().TryGetCadObjects(new List<CadHandle>() { promptResult.ObjectId.Handle.ToString() })
                    .FirstOrDefault() as CadBlockReference;
            if (blockref != null)
            {
                // Reads the object type stored in the block reference's xdata.
                var objsTyp = blockref.XData.ObjectType;
            }
        }

        [CommandMethod("ij")]
        public static void InsertImage2()
        {
            var doc = Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            using (var trans = doc.Database.TransactionManager.StartTransaction())
            {
                // An image dictionary is created only when the drawing has none yet.
                var imageDictID = RasterImageDef.GetImageDictionary(doc.Database);

                if (imageDictID.IsNull)
                {
                    imageDictID = RasterImageDef.CreateImageDictionary(doc.Database);
                }

                using (var imageDict = trans.GetObject(imageDictID, OpenMode.ForWrite) as DBDictionary)
                {
                    var imgDef = new RasterImageDef();
                    imgDef.SourceFileName = @"C:\test.png";

                    if (imageDict != null)
                    {
                        // SetAt stores the definition under the key rasterName and returns its id;
                        // an existing entry with that key is replaced.
                        var objId = imageDict.SetAt("rasterName", imgDef);
                        // The dictionary is downgraded to read once the entry has been written.
                        imageDict.DowngradeOpen();

                        trans.AddNewlyCreatedDBObject(imgDef, true);

                        using (var imgRef = new RasterImage())
                        {
                            imgRef.ImageDefId = objId;

                            // The u and v vectors give width and height in drawing units, so the
                            // image covers 1000 by 1000 units with its corner at the origin.
                            var uVec = new Vector3d(1000, 0.0, 0.0);
                            var vVec = new Vector3d(0.0, 1000, 0.0);
                            var origin = new Point3d(0, 0, 0);

                            var orthogonalCs = new CoordinateSystem3d(origin, uVec, vVec);
                            imgRef.Orientation = orthogonalCs;
                            imgRef.ShowImage = true;
                            using (var bTable =
                                trans.GetObject(doc.Database.BlockTableId, OpenMode.ForRead) as BlockTable)
                            using (var modelSpace =
                                trans.GetObject(bTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as
                                    BlockTableRecord)
                            {
                                modelSpace.AppendEntity(imgRef);
                                // Model space is downgraded to read once the image has been
                                // appended.
                                modelSpace.DowngradeOpen();

                                trans.AddNewlyCreatedDBObject(imgRef, true);

                                // The reference is linked to its definition after both have become
                                // part of the transaction.
                                imgRef.AssociateRasterDef(imgDef);
                            }
                        }

                        // Commit runs only when the dictionary could be opened; otherwise
                        // disposing the transaction discards the new definition.
                        trans.Commit();
                    }
                }
            }
        }

        [CommandMethod("locklayer")]
        public static void LockLayer()
        {
            // Locks layer 0 through the drawing's layer collection.
            GetActiveDrawing().Layers["0"].IsLocked = true;
        }

        [CommandMethod("rbl")]
        public static void RemoveBlocks()
        {
            // Named referenced to shall be removed
            const string blockName = @"testblock";

            // Actual drawing
            var database = HostApplicationServices.WorkingDatabase;

            using (var transaction = database.TransactionManager.StartTransaction())
            {
                // Opening blocktable and test whether its readable
                using (var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null)
                    {
                        // Throws the project's table exception when the block table cannot be
                        // opened.
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                    }

                    // 1. Check whether block to delete is existing in this DWG
                    if (!blockTable.Has(blockName))
                    {
                        // A missing block is not treated as an error; nothing is erased.
                        return;
                    }

                    // 2. Get a reference to the block
                    var objectId = (ObjectId)blockTable[blockName];


                    // Erase acts on the block table record itself, that is on the definition and
                    // not on individual references.
                    using (var block = (BlockTableRecord)transaction.GetObject(objectId, OpenMode.ForWrite))
                    {
                        // 3. Delete it!
                        block.Erase();
                    }
                }

                // Commit makes the erase permanent.
                transaction.Commit();
            }
        }

        [CommandMethod("lsw")]
        public static void SetActiveLayer()
        {
            // Sets the drawing's active layer to DEND_SW, looked up by name through the same
            // indexer.
            GetActiveDrawing().Layers.ActiveLayer = GetActiveDrawing().Layers["DEND_SW"];
        }



        [CommandMethod("slt")]
        public static void SetLineType()
        {
            // Line on layer 0 whose format sets the linetype HIDDEN2 through the named argument.
            var line = new CadLine(new Point3d(0, 0, 0), new Point3d(10, 10, 0))
            {
                LayerID = "0", Format = new CadFormat(lineType: CadFormat.CadLineTypes.HIDDEN2)
            };
            GetActiveDrawing().CadObjects.Add(line);
        }

        [CommandMethod("sbb")]
        public static void ShowBoundingBox()
        {
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Objekt auswählen ! ");
            var cadObject =
                GetActiveDrawing().TryGetCadObjects(new List<CadHandle>() { promptResult.ObjectId.Handle.ToString() })
                    .FirstOrDefault();
            if (cadObject != null)
            {
                // The bounding box of the picked object provides four corners, added as a red
                // outline in the order bottom-left, top-left, top-right, bottom-right.
                var bb = cadObject.GetBoundingBox();
                var polygon = new CadPolyLine(new[] { bb.BottomLeft, bb.TopLeft, bb.TopRight, bb.BottomRight });
                polygon.Format = new CadFormat(CadFormat.CadColors.Red);
                GetActiveDrawing().CadObjects.Add(polygon);
            }
        }

        [CommandMethod("ShowEnt")]
        public static void ShowEntityData()
        {
            var selectedDwgObject = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Select an Entity");
            var handle = selectedDwgObject.ObjectId.Handle.ToString();

            // Reads the xdata stored under the entity-data application name.
            var binaryXData = TryGetXDataFromHandle(handle, CadGraphicObject.EntityDataId);

            // Decodes the bytes directly as UTF-8, unlike ShowX, which gunzips its data first.
            string unzippedString = new UTF8Encoding().GetString(binaryXData);

            MessageBox.Show(unzippedString);
        }

        [CommandMethod("sh")]
        public static void ShowHandle()
        {
            var entityOptions = new PromptEntityOptions("Entity markieren: ");

            var result = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity(entityOptions);
            if (result.Status != PromptStatus.OK) return;

            // The handle prints as the hex string used elsewhere for lookups.
            MessageBox.Show($"Handle: {result.ObjectId.Handle}");
        }
        


        [CommandMethod("ShowX")]
        public static void ShowXData()
        {
            var selectedDwgObject = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Select an Entity");
            var handle = selectedDwgObject.ObjectId.Handle.ToString();

            // Reads the xdata stored under the xdata application name; this payload is
            // gzip-compressed.
            var binaryXData = TryGetXDataFromHandle(handle, CadGraphicObject.XDataId);

            // The joined chunks are decompressed before display.
            string unzippedString = UnzipData(binaryXData);

            MessageBox.Show(unzippedString);
        }

        [CommandMethod("tdp")]
        public static void TestDispose()
        {
            var entityOptions = new PromptEntityOptions("Bauteil markieren: ");

            var result = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity(entityOptions);

            var stringOfHandle = result.ObjectId.Handle.ToString();
            // Resolves the picked object through the drawing abstraction.
            var cadObject =
                GetActiveDrawing().TryGetCadObjects(new List<CadHandle>() { stringOfHandle.ToString() }).FirstOrDefault();
        }

        /// <summary>
        /// CommandFlags.Session runs the command in application context rather than document
        /// context.
        /// </summary>
        [CommandMethod(@"th", CommandFlags.Session)]
        public static void TestHatch()
        {
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;
            // The model space id below comes from the active document's database, while the
            // transaction is started on the working database.
            var db = HostApplicationServices.WorkingDatabase;
            using (var acTrans = db.TransactionManager.StartTransaction())
            {

                ObjectId modelSpaceId = SymbolUtilityServices.GetBlockModelSpaceId(acCurDb);
                // Open the Block table record Model space for write
                using (var acBlkTblRec = acTrans.GetObject(modelSpaceId, OpenMode.ForWrite) as BlockTableRecord)
                {
                    // Create a point for the origin
                    var acPntOrg = new Point2d(0, 0);

                    // Create a polyline
                    Polyline acPoly = new Polyline(4);
                    acPoly.Normal = Vector3d.ZAxis;

                    acPoly.AddVertexAt(0, acPntOrg, 0, -1, -1);
                    acPoly.AddVertexAt(1, new Point2d(acPntOrg.X + 50, acPntOrg.Y), 0, -1, -1);
                    acPoly.AddVertexAt(2, new Point2d(acPntOrg.X + 50, acPntOrg.Y + 50), 0, -1, -1);
                    acPoly.AddVertexAt(3, new Point2d(acPntOrg.X, acPntOrg.Y + 50), 0, -1, -1);
                    acPoly.Closed = true;

                    // Add the polyline to the Model space
                    var objId = acBlkTblRec.AppendEntity(acPoly);
                    acTrans.AddNewlyCreatedDBObject(acPoly, true);

                    // Create an ObjectIdCollection to hold our entities
                    var acObjIdColl = new ObjectIdCollection();

                    // Add the polyline to the ObjectIdCollection we just created
                    acObjIdColl.Add(objId);

                    // Now create a persistent hatch in this transaction
                    Hatch acHatch = new Hatch();

                    // Set the properties of the hatch object
                    acHatch.Normal = new Vector3d(0, 0, 1);
                    // Elevation 0, pattern scale 2, the SOLID pattern and colour index 1 (red in
                    // the standard palette) are all set before the hatch is appended.
                    acHatch.Elevation = 0;
                    acHatch.PatternScale = 2;
           
                    acHatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                    acHatch.ColorIndex = 1;

                    // Add the hatch to the current space (before appending loops)
                    acBlkTblRec.AppendEntity(acHatch);
                    acTrans.AddNewlyCreatedDBObject(acHatch, true);

                    // Associative must be set after the hatch object is appended to the 
                    // block table record and before AppendLoop
                    acHatch.Associative = true;

                    // Append the loop to the hatch
                    // Associate the hatch with the ObjectIdCollection  
                    acHatch.AppendLoop(HatchLoopTypes.Default, acObjIdColl);

                    // Visually validate our hatch
                    acHatch.EvaluateHatch(true);

                    // Commit the changes to the database
                    acTrans.Commit();
                }
            }
        }


        /// <summary>
        /// Resolves a handle string to an object in the active document's database and returns the
        /// binary xdata chunks stored under regAppName, joined into one array.
        /// </summary>
        public static byte[] TryGetXDataFromHandle(string handleAsString, string regAppName)
        {
            var database = TryGetActiveBricsCadDocumentDataBase();

            // The handle string is parsed as hexadecimal, so "2A" becomes 42; a string that is not
            // hex throws a FormatException.
            var numberHandle = Convert.ToInt64(handleAsString, 16);
            var handle = new Handle(numberHandle);
            // false means no id is created for a missing handle, so an unknown handle yields a
            // null ObjectId.
            var objectId = database.GetObjectId(false, handle, 0);

            if (objectId.IsNull) throw new Exception("Handle '" + handleAsString + "' ist nicht in der Zeichnung vorhanden");

            using (var transaction = database.TransactionManager.StartTransaction())
            using (var dataSaveEntity = (Entity)transaction.GetObject(objectId, OpenMode.ForRead))
            {
                var zippedData = GetChunkByteArray(dataSaveEntity, regAppName) ;

                // Committing the read-only transaction adds nothing but ends it normally before
                // the bytes are returned.
                transaction.Commit();
                return zippedData;
            }
        }

        /// <summary>
        /// Decompresses a gzip byte array and decodes the result as UTF-8; data not in gzip format
        /// makes the read throw an InvalidDataException.
        /// </summary>
        public static string UnzipData(byte[] data)
        {
            // Despite its name, this stream holds the compressed input that GZipStream reads from.
            using (var outputStream = new MemoryStream(data))
            using (var gZipStream = new GZipStream(outputStream, CompressionMode.Decompress))
            using (var streamReader = new StreamReader(gZipStream, new UTF8Encoding()))
            {
                var unzippedString = streamReader.ReadToEnd();

                return unzippedString;
            }
        }

        [CommandMethod("ua")]
        public static void UpadteAttribute()
        {
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Freistehndes Attribut markieren: ");
            // Cancelling the pick ends the command before any lookup.
            if (promptResult.Status != PromptStatus.OK) return;

            var drawing = GetActiveDrawing();
            // Only a freestanding attribute passes the as-cast; any other picked object is
            // ignored.
            var cadAttribute = drawing.TryGetCadObjects(new List<CadHandle>() { new CadHandle(promptResult.ObjectId.Handle.ToString()) }).FirstOrDefault() as CadAttribute;
            if (cadAttribute != null)
            {
                // Changes the tag, not the displayed value, then asks the drawing to write the
                // object back.
                cadAttribute.TagText = "NEW TAG TEXT";
                drawing.CadObjects.Update(cadAttribute);
            }
        }

        [CommandMethod("uba")]
        public static void UpadteBlockAttribute()
        {
            var document = GetActiveDrawing();
            var activeEditor = GetActiveEditor();
            var entityRepository = document.GetEntityRepository();
            var cadEntityEditor = new CadEntityEditor(activeEditor, entityRepository);

            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Entity markieren: ");
            if (promptResult.Status != PromptStatus.OK) return;

            var cadBlockReference = document.TryGetCadObjects(new List<CadHandle>() { new CadHandle(promptResult.ObjectId.Handle.ToString()) }).FirstOrDefault() as CadBlockReference;
            if (cadBlockReference != null)
            {
                // Sets the attribute with tag tagText, the tag the cba command puts into its
                // block, to newValue.
                document.CadObjects.SetAttribute(cadBlockReference, "tagText", "newValue");
            }
        }

        [CommandMethod("ups")]
        public static void UpdateSelected()
        {
            var promptResult = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Objekt auswählen ! ");
            // Resolves the picked object and passes it unchanged to Update, which writes it back
            // to the drawing.
            var replacement = GetActiveDrawing().TryGetCadObjects(new List<CadHandle>() { promptResult.ObjectId.Handle.ToString() }).FirstOrDefault(); 
            GetActiveDrawing().CadObjects.Update(replacement);
        }

        [CommandMethod("zc")]
        public static void ZoomCenterTest()
        {
            var editor = Application.DocumentManager.MdiActiveDocument.Editor;
            var ppo = new Bricscad.EditorInput.PromptPointOptions("\nSpecify center:");
            var ppr = editor.GetPoint(ppo);
            if (ppr.Status != PromptStatus.OK) return;
            var center = ppr.Value;
            // Zooms around the picked centre; the third argument, 1.0, is passed through to the
            // view tool.
            ViewcadTools.ZoomCenter(editor, center, 1.0);
        }

        [CommandMethod("ze")]
        public static void ZoomEntityTest()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var editor = doc.Editor;

            var handelsToZoom = new List<string>();
            // The transaction only opens the selected objects to read their handles and is never
            // committed.
            using (var transaction = db.TransactionManager.StartTransaction())
            {
                var selectionResult = editor.GetSelection();
                // Returning inside the using block still disposes the transaction.
                if (selectionResult.Status != PromptStatus.OK) return;
                foreach (var selectionResultValue in selectionResult.Value)
                {
                    if (selectionResultValue == null)
                    {
                        continue;
                    }

                    // Objects that are not entities become null in the as-cast and are skipped.
                    using (var entity = transaction.GetObject(selectionResultValue.ObjectId, OpenMode.ForRead) as Entity)
                    {
                        if (entity == null)
                        {
                            continue;
                        }

                        handelsToZoom.Add(entity.ObjectId.Handle.ToString());
                    }
                }
            }

            // The view changes only when at least one handle was collected.
            if (handelsToZoom.Any())
            {
                ViewcadTools.CenterHandles(editor, handelsToZoom);
            }
        }

        [CommandMethod("zw")]
        public static void ZoomWindowTest()
        {
            var editor = Application.DocumentManager.MdiActiveDocument.Editor;
            var ppo = new Bricscad.EditorInput.PromptPointOptions("\nSpecify first corner:");
            var ppr = editor.GetPoint(ppo);
            if (ppr.Status != PromptStatus.OK) return;
            var pt1 = ppr.Value;
            // The corner prompt draws a rubber-band rectangle from the first point while the
            // opposite corner is chosen.
            var ppr2 = new Bricscad.EditorInput.PromptCornerOptions("\nSpecify opposite corner: ", ppr.Value);
            ppr = editor.GetCorner(ppr2);
            if (ppr.Status != PromptStatus.OK) return;
            var pt2 = ppr.Value;
            ViewcadTools.ZoomWindow(editor, pt1, pt2);
        }

        /// <summary>
        /// Non-static command methods run on an instance of the class that the host creates.
        /// </summary>
        [CommandMethod("AddIsometricCadBlockInteractive")]
        public void AddIsometricCadBlockInteractive()
        {
            var drawing = GetActiveDrawing();
            // The isometric block is generated from the active drawing, added as a definition and
            // then inserted once at the origin.
            var block = new IsometricCadBlockCreationService().CreateIsometricCadBlock(drawing);
            drawing.Blocks.Add(block);

            var blockReference = new CadBlockReference(block, Point3d.Origin, 1);
            drawing.CadObjects.Add(blockReference);
        }

        [CommandMethod("CHX")]
        // ReSharper disable once InconsistentNaming
        public void ChangeXref()
        {
            var document = Application.DocumentManager.MdiActiveDocument;
            // Returns quietly when no document is active.
            if (document == null) return;
            var editor = document.Editor;
            var database = document.Database;
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                // Walks every object in model space and keeps only block references.
                foreach (var id in (BlockTableRecord)transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead))
                {
                    var blockReference = transaction.GetObject(id, OpenMode.ForRead) as BlockReference;
                    if (blockReference == null) continue;
                    var btr = (BlockTableRecord)transaction.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead);
                    // Only references whose definition comes from an external reference are
                    // checked.
                    if (btr.IsFromExternalReference)
                    {
                        var xRefDatabase = btr.GetXrefDatabase(false);
                        // A null xref database skips the file check for that reference.
                        if (xRefDatabase != null)
                        {
                            var xFileName = xRefDatabase.Filename;
                            var xrefFileInfo = new FileInfo(xFileName);
                            // The message is written once per reference, so an xref inserted twice
                            // is reported twice.
                            if (IsFileLockedOrReadOnly(xrefFileInfo))
                            {
                                editor.WriteMessage("\nUnable to modify the external reference. It may be open in the editor or read-only.");
                            }
                        }
                    }
                }

                transaction.Commit();
            }
        }

        [CommandMethod("sync")]
        public bool CmdSync()
        {
            // The COM application object provides SendCommand, which passes a LISP string to the
            // active document.
            var acadObject = (AcadApplication)Bricscad.ApplicationServices.Application.AcadApplication;
            var editor = Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

            var cmdStr = string.Empty;
            // Collects entities until a pick does not return OK, for example when the user presses
            // Enter or Esc.
            while (true)
            {
                var per = editor.GetEntity("Select Entity: ");
                if (per.Status != PromptStatus.OK) break;
                var objectId = per.ObjectId;
                var handleResult = objectId.Handle.ToString();
                // Each pick becomes a handent expression, which turns the handle back into an
                // entity name inside LISP.
                var cmdRuler = string.Format("(handent \"{0}\")", handleResult);
                cmdStr += string.Format("{0} ", cmdRuler);
            }

            // With handles 2A and 2B the string is (command "_STRETCH"(handent "2A") (handent
            // "2B") "" PAUSE PAUSE)(princ); the empty string ends object selection, the two PAUSE
            // symbols leave base point and second point to the user, and princ suppresses the
            // echoed return value.
            var str = string.Format("(command \"_STRETCH\"{0}\"\" {1} PAUSE)(princ) ", cmdStr, "PAUSE");

            acadObject.ActiveDocument.SendCommand(str);

            return true;
        }

        [CommandMethod("gent")]
        public void GetEntity2()
        {
            var drawing = GetActiveDrawing();
            var promptEntityResult = Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetEntity("Entity markieren: ");
            if (promptEntityResult.Status != PromptStatus.OK) return;

            // The discard shows that only the lookup itself is performed.
            var _ = drawing.TryGetCadObjects(new List<CadHandle>() { new CadHandle(promptEntityResult.ObjectId.Handle.ToString()) }).FirstOrDefault() ;
        }

        [CommandMethod("rnod")]
        public void ReadDataFromNamedObjectDictionary()
        {
            var database = Application.DocumentManager.MdiActiveDocument.Database;
            // Any failure, such as a missing MyData entry, is caught by the empty handler below,
            // so the command then ends silently.
            try
            {
                using (var trans = database.TransactionManager.StartTransaction())
                {
                    var nameObjectDictionary = (DBDictionary)trans.GetObject(database.NamedObjectsDictionaryId, OpenMode.ForRead);
                    // The entry read here is the one written under MyData by the wnod command.
                    var objId = nameObjectDictionary.GetAt("MyData");

                    // The entry is cast to Xrecord before its data is enumerated.
                    var xRecord = (Xrecord)trans.GetObject(objId, OpenMode.ForRead);
                    var resultbuffer = xRecord.Data;

                    foreach (var tVal in resultbuffer)
                    {
                    }

                    trans.Commit();
                }
            }
            catch (Exception)
            {
            }
        }

        [CommandMethod("tat")]
        public void TestAlignText()
        {
            var drawing = GetActiveDrawing();

            // Text "8" with height 0.175 is centred both ways on the origin, and the circle of
            // radius 0.2 around the same point makes the centring visible.
            var text = new CadText("8", Point3d.Origin, 0.175);
            text.HorizontalAlignment = CadText.HorizontalJustify.CenterMid;
            text.VerticalAlignment = CadText.VerticalJustify.Center;
            drawing.CadObjects.Add(text);

            var circle = new CadCircle(Point3d.Origin, 0.2);
            drawing.CadObjects.Add(circle);
        }

        [CommandMethod("testc")]
        public bool TestC()
        {
            var document = Application.DocumentManager.MdiActiveDocument;
            // Without an active document the command returns false before touching any system
            // variable.
            if (document == null) return false;
            var editor = document.Editor;

            // The using block makes sure Dispose runs, which detaches the point-monitor handler
            // and switches forced picking off again.
            using (var pm = new PointMonitor(document))
            {
                var ppo = new Bricscad.EditorInput.PromptPointOptions("\nSelect point: ");
                // The current OSMODE is saved so it can be restored after the prompt.
                int osmode = Convert.ToInt32(Application.GetSystemVariable("OSMODE"));

                // Switch the osnap to nearest
                Application.SetSystemVariable("OSMODE", 512);

                if (editor.GetPoint(ppo).Status == PromptStatus.OK)
                {
                    // Only print the results if at least one Osnap was detected
                    if (pm.Osnaps != 0)
                    {
                        // These values come from the last snap that the PointMonitor recorded
                        // during the prompt.
                        editor.WriteMessage("\nObject Snaps: {0}", pm.Osnaps);
                        editor.WriteMessage("\nSelected point: {0}", pm.PointPick);
                        editor.WriteMessage("\nPoint after osnap calculation: {0}", pm.PointOsnap);

                        // Each picked path is printed as its object ids, followed by the subentity
                        // index pointer when it is non-zero.
                        foreach (var path in pm.Paths)
                        {
                            editor.WriteMessage("\nObjectIDs=");
                            foreach (var id in path.GetObjectIds())
                            {
                                editor.WriteMessage(" {0}", id);
                            }

                            if (path.SubentId.IndexPtr != IntPtr.Zero)
                            {
                                editor.WriteMessage(" -> SubentId = {0}", path.SubentId.IndexPtr);
                            }
                        }
                    }

                }

                // Set OSMODE back to its original value
                Application.SetSystemVariable("OSMODE", osmode);
            }
            return true;
        }

        [CommandMethod("tcb")]
        public bool TestCircBlock()
        {
            // A circle of radius 0.1 is wrapped into block Testblock and inserted once at the
            // origin.
            var cadCircle = new CadCircle(Point3d.Origin, 0.1);

            var cadBlock = new CadBlock("Testblock");
            cadBlock.Add(cadCircle);

            var drawing = GetActiveDrawing();
            drawing.Blocks.Add(cadBlock);

            var blockReference = new CadBlockReference(cadBlock, Point3d.Origin, 1);
            drawing.CadObjects.Add(blockReference);

            return true;
        }

        [CommandMethod("testd")]
        public bool TestD()
        {
            var _database = Application.DocumentManager.MdiActiveDocument.Database;
            using (var transaction = _database.TransactionManager.StartTransaction())
            {
                var nod = (DBDictionary)transaction.GetObject(_database.NamedObjectsDictionaryId, OpenMode.ForRead);
                // A missing entry is represented by ObjectId.Null, which leaves the value to be
                // stored at true.
                var xId = nod.Contains("dbmodfake") ? nod.GetAt("dbmodfake") : ObjectId.Null;

                bool dbModifiedRetVal = true;
                if (!xId.IsNull)
                {
                    //Toggle the modified marker
                    var xRecord = (Xrecord)transaction.GetObject(xId, OpenMode.ForRead);
                    var data = xRecord.Data.AsArray();

                    // Toggle rule: a stored true turns into false and anything else into true, so
                    // consecutive runs store true, false, true.
                    if (data[0].Value as bool? == true)
                        dbModifiedRetVal = false;
                }

                Xrecord newXRecord = new Xrecord();
                newXRecord.Data = new ResultBuffer(new TypedValue((int)DxfCode.Bool, dbModifiedRetVal));
                // The dictionary is upgraded to write only after the existing value has been read.
                nod.UpgradeOpen();
                // SetAt replaces an existing dbmodfake entry with the new Xrecord.
                nod.SetAt("dbmodfake", newXRecord);
                transaction.AddNewlyCreatedDBObject(newXRecord, true);

                transaction.Commit();
            }

            return true;
        }


        [CommandMethod("tku")]
        public bool TestKeyUpdateDuringJig()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            // The message hook is attached before the first prompt and removed on every exit:
            // directly when the start point is cancelled, otherwise in the finally block.
            Application.PreTranslateMessage += Application_PreTranslateMessage;

            var result = doc.Editor.GetPoint("\nStartpunkt: ");
            if (result.Status != PromptStatus.OK)
            {
                Application.PreTranslateMessage -= Application_PreTranslateMessage;
                return false;
            }

            var editor = doc.Editor;
            // The picked point is in UCS coordinates; transforming it by the UCS matrix gives
            // world coordinates for the line.
            var pt = result.Value.TransformBy(editor.CurrentUserCoordinateSystem);
            var lineJig = default(LineJig);
            try
            {
                // Each successful drag starts the next segment at the previous end point; the loop
                // ends only when a drag is not OK, and the method then returns false.
                while (true)
                {
                    // A temporary one-unit line along X seeds each jig and is disposed after every
                    // pass.
                    using (var line = new Line(pt, pt + Vector3d.XAxis))
                    {
                        lineJig = new LineJig(line, doc, null);
                        if (editor.Drag(lineJig).Status == PromptStatus.OK)
                        {
                            pt = lineJig.LineEndPoint;
                        }
                        else
                        {
                            // The jig's entity is disposed before the command returns.
                            lineJig.DisposeEntity();
                            return false;
                        }
                    }
                }
            }
            finally
            {
                Application.PreTranslateMessage -= Application_PreTranslateMessage;
            }
        }
        /// <summary>
        /// Message filter attached while tku runs; it returns at once for every message that is not
        /// a character message.
        /// </summary>
        private void Application_PreTranslateMessage(object sender, Bricscad.ApplicationServices.PreTranslateMessageEventArgs e)
        {
            // WM_CHAR is the WM_xxx message which handles the keyboard input
            if (e.Message.message != WM_CHAR) return;
            
            // Retrieve the char which is being pressed
            int nVirtkey = e.Message.wParam.ToInt32();

            // Is it the A key?
            if (nVirtkey == (int) 'a')
            {

            }
        }

        [CommandMethod("trnod")]
        public void TestReadNod()
        {
            // The key is test followed by the shared counter, which is then incremented; after a
            // single twnod that wrote test0, trnod reads test1.
            GetActiveDrawing().GetCustomValue($"test{_counter}");
            _counter++;
        }

        [CommandMethod("two")]
        public void TestWipeOut()
        {
            var rectBlock = new CadBlock("MyRect");

            var rectPoints = new[]
                             {
                                 new Point3d(0, 0, 0), new Point3d(0, 10, 0), new Point3d(10, 10, 0),
                                 new Point3d(10, 0, 0)
                             };
            // Block MyRect holds a yellow solid hatch over the 10 by 10 square and a diagonal from
            // (0, 0) to (10, 10).
            var hatch = new CadHatch(rectPoints) { HatchPattern = "SOLID" };
            hatch.Format = new CadFormat(CadFormat.CadColors.Yellow);

            var diagonal = new CadLine(rectPoints[0], rectPoints[2]);
            diagonal.Format = new CadFormat(CadFormat.CadColors.WhiteBlack);

            rectBlock.Add(hatch);
            rectBlock.Add(diagonal);

            var rectReference = new CadBlockReference(rectBlock, Point3d.Origin, 1);
            var drawing = GetActiveDrawing();
            // The rectangle reference is added to the drawing and is also placed inside block
            // OUTER, whose own reference is inserted at the origin, giving a nested block.
            drawing.CadObjects.Add(rectReference);

            var outerBlock = new CadBlock("OUTER");
            outerBlock.Add(rectReference);

            var outerReference = new CadBlockReference(outerBlock, Point3d.Origin, 1);
            drawing.CadObjects.Add(outerReference);
        }

        [CommandMethod("twnod")]
        public void TestWriteNod()
        {
            // Writes the key test{n} with the value myvalue{n} using the shared counter; the first
            // run in a session stores test0 with myvalue0.
            GetActiveDrawing().AddCustomValue($"test{_counter}", $"myvalue{_counter}");
            _counter++;
        }

        [CommandMethod("txr")]
        public bool TestXRef()
        {
            const string fileName = @"C:\Users\jdoe\Desktop\Xref1\1.OG.dwg";
            GetActiveEditor();

            var database = Application.DocumentManager.MdiActiveDocument.Database;
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                // AttachXref creates an xref block definition named MyXrefName that points at the
                // file and returns its id; a null id skips the insertion.
                var xrefId = database.AttachXref(fileName, "MyXrefName");
                if (!xrefId.IsNull)
                {
                    // The reference to the xref goes into the current space at (1, 1, 0).
                    using (var blockReference = new BlockReference(new Point3d(1, 1, 0), xrefId))
                    {
                        var currentSpace = transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                        currentSpace.AppendEntity(blockReference);
                        transaction.AddNewlyCreatedDBObject(blockReference, true);
                    }
                }

                transaction.Commit();
            }

            return true;
        }

        [CommandMethod("toupw")]
        public void ToUpw()
        {
            var documentViewModel = TryGetActiveDocumentViewModel();
            // Without an active document view model nothing is converted.
            if (documentViewModel == null) return;

            GewerkId gewerkId;
            // Only heating, sanitary and ventilation map to a trade id; any other trade ends the
            // command without writing a file.
            switch (documentViewModel.SelectedTrade.Trade)
            {
                case Trade.Heating:
                    gewerkId = GewerkId.Heizung;
                    break;
                case Trade.Sanitary:
                    gewerkId = GewerkId.Sanitaer;
                    break;
                case Trade.Ventilation:
                    gewerkId = GewerkId.Lueftung;
                    break;
                default:
                    return;
            }

            var upwDocument = Drawing2UpwDocumentConverter.ToUpwDocument(GetActiveDrawing(), gewerkId);
            // The file name contains the enum name, so heating writes upwHeizung.upw to the
            // desktop.
            var fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), $"upw{gewerkId}.upw");
            // The converted document is serialised as XML to that path.
            UpwXmlSerializer.SaveUpw(fileName, upwDocument);
        }

        [CommandMethod("v22bug")]
        public bool V22Bug()
        {
            var document = Application.DocumentManager.MdiActiveDocument;
            var database = document.Database;
            const string blockName = "mynewblock";

            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                using (var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                    }

                    // An existing block of this name makes the method return false without
                    // changes, and disposing the transaction then aborts it.
                    if (blockTable.Has(blockName)) return false;

                    using (var blockTableRecord = new BlockTableRecord { Name = blockName })
                    {
                        // The block table is opened for read first and upgraded only once a new
                        // record is really added.
                        blockTable.UpgradeOpen();
                        blockTable.Add(blockTableRecord);
                        transaction.AddNewlyCreatedDBObject(blockTableRecord, true);

                        using (var circle = new Circle())
                        {
                            circle.SetDatabaseDefaults();
                            circle.Center = new Point3d(0, 0.2, 0);
                            circle.Radius = 0.01;
                            // A tiny circle of radius 0.01 at (0, 0.2) is placed inside the new
                            // block.
                            blockTableRecord.AppendEntity(circle);
                            transaction.Commit();
                        }
                    }
                }

                return true;
            }
        }

        [CommandMethod("wnod")]
        public void WriteDataToNamedObjectDictionary()
        {
            var database = Application.DocumentManager.MdiActiveDocument.Database;
            // Any exception is caught by the empty handler below, so a failure ends the command
            // silently.
            try
            {
                using (var trans = database.TransactionManager.StartTransaction())
                {
                    var nameObjectDictionary = (DBDictionary)trans.GetObject(database.NamedObjectsDictionaryId, OpenMode.ForWrite);

                    var xRecord = new Xrecord();
                    // The first text carries the shared counter, so successive runs write
                    // TestData0, TestData1 and so on; the second is the fixed text Myvalue.
                    xRecord.Data = new ResultBuffer(
                        new TypedValue((int)DxfCode.Text, $"TestData{_counter++}"),
                        new TypedValue((int)DxfCode.Text, "Myvalue"));

                    // SetAt replaces any earlier MyData entry; rnod reads this entry.
                    nameObjectDictionary.SetAt("MyData", xRecord);
                    trans.AddNewlyCreatedDBObject(xRecord, true);

                    // The entry is read back inside the same transaction right after being
                    // written.
                    var objId = nameObjectDictionary.GetAt("MyData");
                    var resultbuffer = ((Xrecord)trans.GetObject(objId, OpenMode.ForRead)).Data;

                    foreach (var tVal in resultbuffer)
                    {
                    }

                    trans.Commit();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true when the file cannot be opened for exclusive read-write access: an
        /// IOException covers a file held by another process, and since FileNotFoundException
        /// derives from IOException a missing file also counts; UnauthorizedAccessException covers
        /// read-only files and missing permissions.
        /// </summary>
        internal virtual bool IsFileLockedOrReadOnly(FileInfo fi)
        {
            FileStream stream = null;
            try
            {
                stream = fi.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return true;
            }
            finally
            {
                // A stream opened successfully is closed here, so the check itself does not keep
                // the file locked.
                stream?.Close();
            }

            return false;
        }

        /// <summary>
        /// Registers an application name in the RegApp table when it is absent, which is required
        /// before xdata can be stored under that name.
        /// </summary>
        private static void AddRegAppTableRecord(string regAppName)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var editor = doc.Editor;
            var db = doc.Database;

            var tr = doc.TransactionManager.StartTransaction();

            using (tr)
            {
                // Open the RegAppTableRecord for read
                var regAppTable = (RegAppTable)tr.GetObject(db.RegAppTableId, OpenMode.ForRead, false);

                // The table is opened for read and upgraded to write only when the name actually
                // has to be added.
                if (!regAppTable.Has(regAppName))
                {
                    regAppTable.UpgradeOpen();
                    var regAppTableRecord = new RegAppTableRecord();
                    regAppTableRecord.Name = regAppName;
                    regAppTable.Add(regAppTableRecord);
                    tr.AddNewlyCreatedDBObject(regAppTableRecord, true);
                }

                tr.Commit();
            }
        }


        [CommandMethod("tuj")]
        public static void TestUpdateDuringJig()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;

            // A missing MyBlock ends the command before any handler is attached.
            var idBtr = TryGetBlockTableRecordId("MyBlock");
            if (idBtr == ObjectId.Null) return;

            // Both handlers are attached before the drag and removed in the finally block whatever
            // the outcome.
            Application.PreTranslateMessage += Application_PreTranslateMessage1;
            doc.Editor.PointMonitor += PointMonitorHandler1;

            doc.Editor.WriteMessage("\nJig!\n");


            try
            {
                using (var br = new BlockReference(Point3d.Origin, idBtr))
                {
                    // Storing the jig in the static field makes it reachable from the key and
                    // point-monitor handlers during Drag.
                    _myBlockReferenceJig = new MyBlockReferenceJig(br, doc);
                    var jigRes = doc.Editor.Drag(_myBlockReferenceJig).Status;
                    // Cancel and None both abandon the insertion after the jig's entity is
                    // disposed.
                    if (jigRes == Bricscad.EditorInput.PromptStatus.Cancel ||
                        jigRes == Bricscad.EditorInput.PromptStatus.None)
                    {
                        _myBlockReferenceJig.DisposeEntity();
                        return;
                    }

                    // The last sampled position is copied onto the reference before the jig
                    // appends it.
                    var pt = _myBlockReferenceJig.SamplerPosition;
                    br.Position = pt;

                    _myBlockReferenceJig.Append();
                    _myBlockReferenceJig.DisposeEntity();
                }
            }
            finally
            {
                Application.PreTranslateMessage -= Application_PreTranslateMessage1;
                doc.Editor.PointMonitor -= PointMonitorHandler1;
            }
        }
        /// <summary>
        /// Handles key-down messages while tuj drags; the right arrow rotates the dragged block by
        /// π, half a turn, and then nudges the cursor.
        /// </summary>
        private static void Application_PreTranslateMessage1(object sender, Bricscad.ApplicationServices.PreTranslateMessageEventArgs e)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;

            // WM_KEYDOWN is the WM_xxx message which handles the keyboard input
            if (e.Message.message != 0x100) return;

            // Retrieve the char which is being pressed
            IntPtr nVirtkey = (IntPtr)e.Message.wParam;

            // Test, whether arrow right was pressed
            if (nVirtkey == (IntPtr)Keys.Right)
            {
                // Print text to command line
                doc.Editor.WriteMessage(string.Format("\n{0} Right Arrow Key '->' pressed!\n", _myCount++));

                // Do something interesting
                _myBlockReferenceJig.AddRotation(Math.PI);


                // Get the cursor position on screen in pixels
                var curX = Cursor.Position.X;
                var curY = Cursor.Position.Y;

                // Move mouse, so the PointMonitor will recognize an mouse move
                var newX = curX + _displace;
                // With _displace at 1 the first press moves the cursor to x + 1 and the next one
                // moves it back by 1, so repeated presses never drift the cursor away.
                _displace = -_displace;

                // Set the cursor position 
                 SetCursorPos(newX, curY);
            }
        }

        /// <summary>
        /// Moves the pointer relative to its current position by deltaX and deltaY, through
        /// mouse_event with the move flag.
        /// </summary>
        private static void MoveMouse(int deltaX, int deltaY)
        {
            // Move mouse pointer
            mouse_event(MOUSEEVENTF_MOVE, deltaX, deltaY, 0, 0);
        }


        /// <summary>
        /// Point-monitor handler for tuj: while an object snap is active it passes the snapped
        /// point to the jig for each picked Line, otherwise it tells the jig the snap is lost.
        /// </summary>
        private static void PointMonitorHandler1(object sender, Bricscad.EditorInput.PointMonitorEventArgs e)
        {
            if (_myBlockReferenceJig == null) return;

            var ctx = e.Context;
            // The OSnap bit of History is set when the computed point came from an object snap.
            if (ctx.PointComputed && ((int)ctx.History & (int)Bricscad.EditorInput.InputHistoryMasks.OSnap) !=
                0) // Track when osnap is detected
            {
                foreach (var pickPath in ctx.GetPickedEntities()
                ) // Returns a list of picked entities (based on the viewport that picked the point) actually under the cursor
                {
                    foreach (var id in pickPath.GetObjectIds())
                    {
                        if (!id.IsNull)
                        {
                            // A short transaction per id only reads the entity; it is never
                            // committed, so disposing it aborts without changes.
                            var tr = id.Database.TransactionManager.StartTransaction();
                            using (tr)
                            {
                                // Only lines count; snapped entities of other types are ignored.
                                var ent = tr.GetObject(id, OpenMode.ForRead) as Line;
                                if (ent != null)
                                {
                                    var ptOsnap = ctx.ObjectSnappedPoint;
                                    _myBlockReferenceJig.OnSnapFound(ptOsnap);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                _myBlockReferenceJig.OnSnapLost();
            }
        }
        /// <summary>
        /// Returns the ObjectId of the named block definition, or ObjectId.Null when the drawing
        /// has none; returning from inside the using blocks still disposes both.
        /// </summary>
        private static ObjectId TryGetBlockTableRecordId(string blockName)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            using (var transaction = db.TransactionManager.StartTransaction())
            {
                using (var bt = transaction.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if (bt == null)
                        throw new NullReferenceException("Can't open BlockTable for read");

                    if (bt.Has(blockName))
                        return bt[blockName];
                }
            }

            return ObjectId.Null;
        }

        /// <summary>
        /// Records object-snap details while a point prompt runs; created before the prompt and
        /// disposed after it, so the editor hooks are active only in between.
        /// </summary>
        internal class PointMonitor : IDisposable
        {
            /// <summary>
            /// Null when no document was passed; then no hooks are attached and Dispose does
            /// nothing.
            /// </summary>
            private readonly Bricscad.EditorInput.Editor _editor;
            /// <summary>
            /// Snap modes that produced the last snapped point; NONE until a snap occurs.
            /// </summary>
            public Bricscad.EditorInput.ObjectSnapMasks Osnaps;
            /// <summary>
            /// Entity paths picked under the cursor at the last snap.
            /// </summary>
            public FullSubentityPath[] Paths;
            /// <summary>
            /// Last snapped point; stays at the origin when no snap occurs.
            /// </summary>
            public Point3d PointOsnap = Point3d.Origin;
            /// <summary>
            /// Last raw cursor point seen while no snap was active.
            /// </summary>
            public Point3d PointPick = Point3d.Origin;

            public PointMonitor(Bricscad.ApplicationServices.Document doc)
            {
                if (doc != null)
                {
                    _editor = doc.Editor;
                    // Forced picking makes the point-monitor context report the entities under the
                    // cursor, which Paths depends on.
                    _editor.TurnForcedPickOn();
                    _editor.PointMonitor += EditorPointMonitor;
                }
            }

            public void Dispose()
            {
                if (_editor != null)
                {
                    _editor.TurnForcedPickOff();
                    _editor.PointMonitor -= EditorPointMonitor;
                }
            }

            private void EditorPointMonitor(object sender, Bricscad.EditorInput.PointMonitorEventArgs e)
            {
                var ctx = e.Context;

                // Track when osnap is detected
                if (ctx.PointComputed && (ctx.History & Bricscad.EditorInput.InputHistoryMasks.OSnap) != 0)
                {
                    // All snap fields are reset first and then filled from the context, so nothing
                    // from an earlier snap remains.
                    Paths = null;
                    PointOsnap = PointPick;
                    Osnaps = Bricscad.EditorInput.ObjectSnapMasks.NONE;

                    // Get the osnap details
                    Osnaps = ctx.ObjectSnapMask;
                    PointOsnap = ctx.ObjectSnappedPoint;
                    Paths = ctx.GetPickedEntities();
                }
                else
                {
                    // Get the initial pick point
                    PointPick = ctx.RawPoint;
                }
            }
        }

        /// <summary>
        /// Central lookup of the active document view model from the main control; the other
        /// helpers build on it.
        /// </summary>
        private static DocumentViewModel TryGetActiveDocumentViewModel()
        {
            return MainControl.ActiveDocumentViewModel;
        }

        private static IDrawing GetActiveDrawing()
        {
            // Null propagation returns null when there is no active view model or editor.
            return TryGetActiveDocumentViewModel()?.Editor?.Drawing;
        }

        private static ICadEditor GetActiveEditor()
        {
            return TryGetActiveDocumentViewModel()?.Editor;
        }

        private static Database TryGetActiveBricsCadDocumentDataBase()
        {
            // Null propagation returns null when there is no active view model or BricsCAD
            // document.
            return TryGetActiveDocumentViewModel()?.BricsCadDocument?.Database;
        }

        #region "Block Jig"

        /// <summary>
        /// Same insertion jig as tuj, for a fixed block name and without the key and point-monitor
        /// handlers.
        /// </summary>
        [CommandMethod("tja")]
        public static void TestJigAttribute()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;

            var idBtr = TryGetBlockTableRecordId("$STUDIO_TS_IN_SCHEMA_KomfortKWschema");
            if (idBtr == ObjectId.Null) return;

            doc.Editor.WriteMessage("\nJig!\n");

            using (var br = new BlockReference(Point3d.Origin, idBtr))
            {
                _myBlockReferenceJig = new MyBlockReferenceJig(br, doc);
                var jigRes = doc.Editor.Drag(_myBlockReferenceJig).Status;
                if (jigRes == Bricscad.EditorInput.PromptStatus.Cancel ||
                    jigRes == Bricscad.EditorInput.PromptStatus.None)
                {
                    _myBlockReferenceJig.DisposeEntity();
                    return;
                }

                var pt = _myBlockReferenceJig.SamplerPosition;
                br.Position = pt;

                _myBlockReferenceJig.Append();
                _myBlockReferenceJig.DisposeEntity();
            }
        }


        /// <summary>
        /// Inserts a block with its attributes in one transaction and lets the user place it with
        /// BlockJig; the transaction is committed only when the jig ends with OK.
        /// </summary>
        [CommandMethod("BJ")]
        public static void BlockJigCmd()
        {
            var doc =
                Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;

            // Our entity is block insertion
            var blkName = "$STUDIO_TS_IN_SCHEMA_KomfortKWschema";

            // Start a transaction
            using (var tr = doc.TransactionManager.StartTransaction())
            {
                // Check the block exists
                var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                // A missing block is reported on the command line and ends the command, and the
                // transaction is discarded.
                if (!bt.Has(blkName))
                {
                    ed.WriteMessage("\nBlock \"" + blkName + "\" not found.");
                    return;
                }

                // The current space is opened for write because the new reference is appended
                // before the jig runs.
                var curSpace =
                    (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                var btrId = bt[blkName];
                var btr =
                    (BlockTableRecord)tr.GetObject(btrId, OpenMode.ForRead);


                // Insert the block with attributes
                var br = new BlockReference(new Point3d(), btr.Id);
                // The reference starts at the origin and is appended and registered at once, since
                // attribute references can only be added to a reference that is already in the
                // database.
                curSpace.AppendEntity(br);
                tr.AddNewlyCreatedDBObject(br, true);

                // Create a dictionary of AttributeInfo objects, with a key of the
                // AttributeReference's ObjectId


                var attInfo = new Dictionary<ObjectId, AttInfo>();

                // Get some information on our block's definition
                if (btr.HasAttributeDefinitions)
                {
                    // Iterate over the BTR's members
                    foreach (var btrobjId in btr)
                    {
                        var ad =
                            tr.GetObject(btrobjId, OpenMode.ForRead) as
                                AttributeDefinition;

                        // If it's an AttributeDefinition and not a Constant one
                        // we create an attribute reference that we add the collection

                        if (ad != null && !ad.Constant)
                        {
                            // Constant attributes are skipped because their value stays in the
                            // definition; every other definition gets an attribute reference.
                            var ar = new AttributeReference();
                            // SetAttributeFromBlock copies the definition's properties,
                            // transformed by the reference's block transform.
                            ar.SetAttributeFromBlock(ad, br.BlockTransform);
                            ar.Position = ad.Position.TransformBy(br.BlockTransform);
                            // The alignment point matters only for justifications other than
                            // BaseLeft, so it is transformed just then; the same test is stored in
                            // AttInfo.
                            if (ad.Justify != AttachmentPoint.BaseLeft)
                            {
                                ar.AlignmentPoint = ad.AlignmentPoint.TransformBy(br.BlockTransform);
                            }

                            // Multiline attributes have their MText content refreshed after the
                            // transform.
                            if (ar.IsMTextAttribute)
                            {
                                ar.UpdateMTextAttribute();
                            }

                            // Each attribute starts with the definition's default text.
                            ar.TextString = ad.TextString;

                            var id = br.AttributeCollection.AppendAttribute(ar);
                            tr.AddNewlyCreatedDBObject(ar, true);
                            // The AttInfo entry, keyed by the new attribute's ObjectId, keeps the
                            // untransformed position, the alignment point and the justification
                            // flag for the jig.
                            attInfo.Add(id,
                                new AttInfo(ad.Position, ad.AlignmentPoint, ad.Justify != AttachmentPoint.BaseLeft));
                        }
                    }
                }

                // Create and run a jig

                var jig = new BlockJig(tr, br, attInfo);
                // Run returns the prompt status of the drag; anything but OK returns before
                // Commit, so disposing the transaction removes the inserted reference and its
                // attributes.
                var res = jig.Run();

                // If it wasn't a success, end (which aborts)
                if (res != Bricscad.EditorInput.PromptStatus.OK)
                    return;

                // Otherwise save the drawing changes
                tr.Commit();
            }
        }

        #endregion


    }
}
