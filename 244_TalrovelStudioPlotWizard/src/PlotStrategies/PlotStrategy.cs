/*
 * Base for plot strategies: a derived class implements BuildPlot and uses the protected helpers to
 * set up the VectorDraw printer and to place frame, head and legend into the drawing. The
 * constructor takes the CAD document from the PlotModel, views it as a VectorDrawDocument and
 * derives ModelScale from the plot scale factor and the drawing's scale, and AssignPrinter and
 * PlotModelBorder both depend on these. PlotModelBorder converts a paper area in millimetres to
 * model coordinates and configures the printer for it. It then adds the frame, the head (filled by
 * AssignZeichnungsKopfSymbol) and the legend in that order, each only when its PlotModel flag is
 * set. EraseFormarts removes the legend and all head and frame block references together with
 * their block definitions.
 */
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Talrovel.Studio.PlotWizard.Entities.Drawing;
using Talrovel.Studio.PlotWizard.Entities;

namespace Talrovel.Studio.PlotWizard.PlotStrategies
{
    /// <summary>
    /// Klasse zum Plotten
    /// </summary>
    public abstract class PlotStrategy
    {
        #region müssen in der abgeleiteten Klasse implementiert werden
        /// <summary>
        /// Diese Methode muss in der abgeleiteten Klasse implementiert werden.
        /// </summary>
        public abstract void BuildPlot();
        #endregion
        #region protected members
        /// <summary>
        /// Das PlotModel
        /// </summary>
        protected PlotModel PlotModel { get; set; }
        /// <summary>
        /// Hilfsmethode, um einen Plotter einzurichten
        /// </summary>
        /// <param name="printScaleNumerator">Zähler Plotmaßstab</param>
        /// <param name="printScaleDeNumerator">Nenner Plotmaßstab</param>
        /// <param name="printableBox">falls null, wird der gesamte bedruckbare Bereich genommen. Sonst kann auch nur ein Ausschnitt geplottet werden.</param>
        /// <returns>der plottbare Bereich (i.d.R. wie vorgegeben)</returns>
        protected VectorDraw.Geometry.Box AssignPrinter(double printScaleNumerator, double printScaleDeNumerator, VectorDraw.Geometry.Box printableBox = null)
        {
            VdDocument.vdDocument.ActiveLayOut.Printer.SetUnRegisterDocument(VdDocument.vdDocument);

            // LandScape is true only for PlotOrientations.Landscape, and every other orientation
            // value gives false.
            if (this.PlotModel.PlotOrientation == PlotModel.PlotOrientations.Landscape)
            {
                VdDocument.vdDocument.ActiveLayOut.Printer.LandScape = true;
            }
            else
            {
                VdDocument.vdDocument.ActiveLayOut.Printer.LandScape = false;
            }

            VdDocument.vdDocument.ActiveLayOut.Printer.PrinterName = this.PlotModel.SelectedPrinter;
            // The paper is selected before the endless-paper branch, because that branch reads the
            // selected paper's width and then replaces the paper size with a custom one.
            VdDocument.vdDocument.ActiveLayOut.Printer.SelectPaper(this.PlotModel.SelectedPaper);

            if (this.PlotModel.EndlessPaper)
            {
                int oldPaperSize = VdDocument.vdDocument.ActiveLayOut.Printer.paperSize.Width;
                // Paper sizes and hard margins are kept in hundredths of an inch, so the needed width
                // is rounded up to whole hundredths before the margins are added. Example: 40.8 in
                // needed with hard margins of 10 and 10 gives 4100.
                int newPaperSize = (int)System.Math.Ceiling(PlotModel.PaperNeededAreaInInch.Width * 100) + VdDocument.vdDocument.ActiveLayOut.Printer.Hardmargins.Right + VdDocument.vdDocument.ActiveLayOut.Printer.Hardmargins.Left;

                // paperSize is built as Rectangle(0, 0, width, height) from oldPaperSize and
                // newPaperSize. Normally the computed length becomes the height. When the
                // orientation's numeric value is 0 the two are swapped, so the computed length
                // becomes the width and the old width becomes the height. Example: an old width of
                // 3300 and a computed 4100 give 3300 x 4100, or 4100 x 3300 when swapped.
                if ((int)this.PlotModel.PlotOrientation == 0)
                {
                    var d = newPaperSize;
                    newPaperSize = oldPaperSize;
                    oldPaperSize = d;
                }
                VdDocument.vdDocument.ActiveLayOut.Printer.paperSize = new System.Drawing.Rectangle(0, 0, oldPaperSize, newPaperSize);
            }

            // The print scale is the ratio Numerator : Denumerator. PlotModelBorder passes 1 and
            // ModelScale because its window is already given in model coordinates.
            VdDocument.vdDocument.ActiveLayOut.Printer.PrintScale.Numerator = printScaleNumerator;
            VdDocument.vdDocument.ActiveLayOut.Printer.PrintScale.Denumerator = printScaleDeNumerator;

            // Without a box, the whole printable paper area returned by PrintablePaperDU becomes
            // the print window. With a box, the caller's window is used unchanged and the soft
            // margins are set to zero.
            if (printableBox == null)
            {
                printableBox = VdDocument.vdDocument.ActiveLayOut.Printer.PrintablePaperDU();
            }
            else
            {
                //Die Hardmargins werden verwendet.
                VdDocument.vdDocument.ActiveLayOut.Printer.margins = new VectorDraw.Professional.vdObjects.MARGINS(0, 0, 0, 0);
            }

            // UpdatePrinterFromProperties comes last so that it sees every setting made above. The
            // returned box is either the caller's box or the computed printable area.
            VdDocument.vdDocument.ActiveLayOut.Printer.PrintWindow = printableBox;
            VdDocument.vdDocument.ActiveLayOut.Printer.UpdatePrinterFromProperties();
            return printableBox;
        }

        /// <summary>
        /// Copies every ZeichnungsKopfEntity property onto the head symbol's DataEntity. Dateiname,
        /// Massstab, Zeichnungsnummer, Benennung and Blatt come from DrawingFileName,
        /// DrawingScaleLabel, DrawingNumber, DrawingDescription and DrawingPage, and all the rest
        /// come from same-named PlotModel properties. PlotModelBorder calls this before
        /// AddToDrawing.
        /// </summary>
        protected void AssignZeichnungsKopfSymbol(ZeichnungsKopfSymbol zeichnungsKopfSymbol)
        {
            zeichnungsKopfSymbol.DataEntity.Dateiname = PlotModel.DrawingFileName;
            zeichnungsKopfSymbol.DataEntity.Massstab = this.PlotModel.DrawingScaleLabel;
            zeichnungsKopfSymbol.DataEntity.Zeichnungsnummer = PlotModel.DrawingNumber;
            zeichnungsKopfSymbol.DataEntity.Benennung = PlotModel.DrawingDescription;
            zeichnungsKopfSymbol.DataEntity.Blatt = PlotModel.DrawingPage;

            zeichnungsKopfSymbol.DataEntity.Projekt_Bezeichnung = PlotModel.Projekt_Bezeichnung;
            zeichnungsKopfSymbol.DataEntity.Projekt_ProjektNummer = PlotModel.Projekt_ProjektNummer;
            zeichnungsKopfSymbol.DataEntity.Projekt_Erstellungsdatum = PlotModel.Projekt_Erstellungsdatum;
            zeichnungsKopfSymbol.DataEntity.Projekt_Planungsphase = PlotModel.Projekt_Planungsphase;
            zeichnungsKopfSymbol.DataEntity.Projekt_GeplanteFertigstellung = PlotModel.Projekt_GeplanteFertigstellung;
            zeichnungsKopfSymbol.DataEntity.Projekt_Beschreibung1 = PlotModel.Projekt_Beschreibung1;
            zeichnungsKopfSymbol.DataEntity.Projekt_Beschreibung2 = PlotModel.Projekt_Beschreibung2;
            zeichnungsKopfSymbol.DataEntity.Projekt_Beschreibung3 = PlotModel.Projekt_Beschreibung3;

            zeichnungsKopfSymbol.DataEntity.Liegenschaft_Bezeichnung = PlotModel.Liegenschaft_Bezeichnung;
            zeichnungsKopfSymbol.DataEntity.Liegenschaft_Strasse = PlotModel.Liegenschaft_Strasse;
            zeichnungsKopfSymbol.DataEntity.Liegenschaft_Ort = PlotModel.Liegenschaft_Ort;
            zeichnungsKopfSymbol.DataEntity.Liegenschaft_Land = PlotModel.Liegenschaft_Land;

            zeichnungsKopfSymbol.DataEntity.Bauherr_UnternehmenZeile1 = PlotModel.Bauherr_UnternehmenZeile1;
            zeichnungsKopfSymbol.DataEntity.Bauherr_UnternehmenZeile2 = PlotModel.Bauherr_UnternehmenZeile2;
            zeichnungsKopfSymbol.DataEntity.Bauherr_Sachbearbeiter = PlotModel.Bauherr_Sachbearbeiter;
            zeichnungsKopfSymbol.DataEntity.Bauherr_Strasse = PlotModel.Bauherr_Strasse;
            zeichnungsKopfSymbol.DataEntity.Bauherr_Ort = PlotModel.Bauherr_Ort;
            zeichnungsKopfSymbol.DataEntity.Bauherr_Land = PlotModel.Bauherr_Land;
            zeichnungsKopfSymbol.DataEntity.Bauherr_EMail = PlotModel.Bauherr_EMail;

            zeichnungsKopfSymbol.DataEntity.Bauamt_UnternehmenZeile1 = PlotModel.Bauamt_UnternehmenZeile1;
            zeichnungsKopfSymbol.DataEntity.Bauamt_UnternehmenZeile2 = PlotModel.Bauamt_UnternehmenZeile2;
            zeichnungsKopfSymbol.DataEntity.Bauamt_Sachbearbeiter = PlotModel.Bauamt_Sachbearbeiter;
            zeichnungsKopfSymbol.DataEntity.Bauamt_Strasse = PlotModel.Bauamt_Strasse;
            zeichnungsKopfSymbol.DataEntity.Bauamt_Ort = PlotModel.Bauamt_Ort;
            zeichnungsKopfSymbol.DataEntity.Bauamt_Land = PlotModel.Bauamt_Land;
            zeichnungsKopfSymbol.DataEntity.Bauamt_EMail = PlotModel.Bauamt_EMail;

            zeichnungsKopfSymbol.DataEntity.Architekt_UnternehmenZeile1 = PlotModel.Architekt_UnternehmenZeile1;
            zeichnungsKopfSymbol.DataEntity.Architekt_UnternehmenZeile2 = PlotModel.Architekt_UnternehmenZeile2;
            zeichnungsKopfSymbol.DataEntity.Architekt_Sachbearbeiter = PlotModel.Architekt_Sachbearbeiter;
            zeichnungsKopfSymbol.DataEntity.Architekt_Strasse = PlotModel.Architekt_Strasse;
            zeichnungsKopfSymbol.DataEntity.Architekt_Ort = PlotModel.Architekt_Ort;
            zeichnungsKopfSymbol.DataEntity.Architekt_Land = PlotModel.Architekt_Land;
            zeichnungsKopfSymbol.DataEntity.Architekt_EMail = PlotModel.Architekt_EMail;

            zeichnungsKopfSymbol.DataEntity.Planer_UnternehmenZeile1 = PlotModel.Planer_UnternehmenZeile1;
            zeichnungsKopfSymbol.DataEntity.Planer_UnternehmenZeile2 = PlotModel.Planer_UnternehmenZeile2;
            zeichnungsKopfSymbol.DataEntity.Planer_Sachbearbeiter = PlotModel.Planer_Sachbearbeiter;
            zeichnungsKopfSymbol.DataEntity.Planer_Strasse = PlotModel.Planer_Strasse;
            zeichnungsKopfSymbol.DataEntity.Planer_Ort = PlotModel.Planer_Ort;
            zeichnungsKopfSymbol.DataEntity.Planer_Land = PlotModel.Planer_Land;
            zeichnungsKopfSymbol.DataEntity.Planer_EMail = PlotModel.Planer_EMail;

            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner1 = PlotModel.Bemerkungen_Bezeichner1;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert1 = PlotModel.Bemerkungen_Wert1;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner2 = PlotModel.Bemerkungen_Bezeichner2;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert2 = PlotModel.Bemerkungen_Wert2;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner3 = PlotModel.Bemerkungen_Bezeichner3;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert3 = PlotModel.Bemerkungen_Wert3;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner4 = PlotModel.Bemerkungen_Bezeichner4;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert4 = PlotModel.Bemerkungen_Wert4;

            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner1 = PlotModel.Bemerkungen_Bezeichner1;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert1 = PlotModel.Bemerkungen_Wert1;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner2 = PlotModel.Bemerkungen_Bezeichner2;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert2 = PlotModel.Bemerkungen_Wert2;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner3 = PlotModel.Bemerkungen_Bezeichner3;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert3 = PlotModel.Bemerkungen_Wert3;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Bezeichner4 = PlotModel.Bemerkungen_Bezeichner4;
            zeichnungsKopfSymbol.DataEntity.Bemerkungen_Wert4 = PlotModel.Bemerkungen_Wert4;
        }

        /// <summary>
        /// The return value is the midpoint of the frame's inner border rectangle as a PointF. It
        /// is computed even when PlotBorder is false, because the frame symbol is always created.
        /// </summary>
        protected PointF PlotModelBorder(Rect centeredPaperNeededAreaInMm)
        {
            //bei Auswahl "Ausschnitt Tulpe (bitweise)" muss der zu plottende Bereich im Modell ermittelt werden.
            var rect = new VectorDraw.Geometry.Box(
                new VectorDraw.Geometry.gPoint(centeredPaperNeededAreaInMm.BottomLeft.X, centeredPaperNeededAreaInMm.BottomLeft.Y) * this.ModelScale,
                new VectorDraw.Geometry.gPoint(centeredPaperNeededAreaInMm.TopRight.X, centeredPaperNeededAreaInMm.TopRight.Y) * this.ModelScale);

            // Both corners were multiplied by ModelScale, so the box is in model units, and the
            // print scale 1 : ModelScale maps it back to paper. Example: with a ModelScale of 100,
            // a paper corner at (10, 20) mm becomes (1000, 2000) in the box.
            this.AssignPrinter(1, ModelScale, rect);

            // The frame symbol is created in every case, because the head and legend positions
            // below are taken from it even when no frame is drawn.
            var zeichnungsRahmenSymbol = new ZeichnungsRahmenSymbol(centeredPaperNeededAreaInMm, PlotModel.PlotScaleFactor);

            if (this.PlotModel.PlotBorder)
            {
                zeichnungsRahmenSymbol.AddToDrawing(CadDocument.Drawing, false);
            }

            if (this.PlotModel.PlotHead)
            {
                // The head is anchored at the frame's head base point and scaled with
                // PlotScaleFactor, and its DataEntity is filled before it is added to the drawing.
                ZeichnungsKopfSymbol zeichnungsKopfSymbol = new(zeichnungsRahmenSymbol.GetDrawingHeadBasePoint(), PlotModel.PlotScaleFactor);
                AssignZeichnungsKopfSymbol(zeichnungsKopfSymbol);
                zeichnungsKopfSymbol.AddToDrawing(CadDocument.Drawing, false);
            }

            //Legende kommt ganz zum Schluß, weil der benötigte Raum erst bei der Umsetzung der Legende selbst ermittelt wird.
            if (this.PlotModel.PlotKey)
            {
                // Example: a PlotScaleFactor of 100 gives 10, which every legend dimension below
                // is divided by.
                double maximumLegendenbreiteImModell = 1000d / PlotModel.PlotScaleFactor;
                var plotBorderBasePoint = zeichnungsRahmenSymbol.GetDrawingHeadBasePoint();
                var plotInnerBorderHeight = zeichnungsRahmenSymbol.GetInnerBorderRect().Height - 55.25;
                // The legend rectangle lies directly left of the head base point and is 187.5
                // wide. It starts 55.25 above that point, and its height is the inner border
                // height minus the same 55.25, so its top lies at the base point's Y plus the full
                // inner border height.
                var legendeRect = new Rect(plotBorderBasePoint.X - 187.5, plotBorderBasePoint.Y + 55.25, 187.5, plotInnerBorderHeight);
                // The bounding box's midpoint, width and height are those of the rectangle divided
                // by maximumLegendenbreiteImModell. With a value of 10, the width of 187.5 becomes
                // 18.75.
                var legendeBoundingBox = new BoundingBox(legendeRect.MidPoint().DivideBy(maximumLegendenbreiteImModell), legendeRect.Width / maximumLegendenbreiteImModell, legendeRect.Height / maximumLegendenbreiteImModell);
                
                // The legend is created inside an AllLayersUnlockedSection that is disposed right
                // after creation, just as EraseFormarts wraps its removals.
                using (var lds = new AllLayersUnlockedSection(this.CadDocument.Drawing))
                {
                    _LegendenService.ErzeugeLegende<LegendeEntity>(null, new LegendeItemsFactory().CreateLegendeItems(CadDocument.Drawing), legendeBoundingBox, null, .7);
                }
            }
            return zeichnungsRahmenSymbol.GetInnerBorderRect().MidPoint().AsPointF();
        }
        #endregion
        #region private  members
        /// <summary>
        /// Das Cad-Dokument, das plottet wird.
        /// </summary>
        protected readonly ICadDocument CadDocument;
        /// <summary>
        /// This is the same object as CadDocument, cast with as, so it is null for any other
        /// document type. AssignPrinter reads every printer setting through it and needs it to be
        /// non-null.
        /// </summary>
        protected readonly Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling.VectorDrawDocument VdDocument;
        private readonly IConfigurationDataRepository _configurationDataRepository;

        /// <summary>
        /// Der Skalierungsfaktor im Modell für den Plot
        /// </summary>
        protected readonly double ModelScale;
        /// <summary>
        /// Used both to create the legend in PlotModelBorder and to delete an existing one in
        /// EraseFormarts.
        /// </summary>
        protected readonly ILegendenService _LegendenService;
        #endregion
        #region private 
        /// <summary>
        /// Runs entirely inside one AllLayersUnlockedSection. It deletes an existing legend, then
        /// every ZeichnungsKopfEntity and every ZeichnungsRahmenEntity found in the entity
        /// repository, each together with the block definition its reference points to.
        /// </summary>
        public void EraseFormarts()
        {
            //sicherheitshalber Block und Blockreferenz löschen
            using (var areaUnlockedSection = new AllLayersUnlockedSection(CadDocument.Drawing))
            {
                _LegendenService.LöscheLegendeWennExistiert<LegendeEntity>();
                foreach (ZeichnungsKopfEntity zk in CadDocument.Drawing.GetEntityRepository().GetEntities<ZeichnungsKopfEntity>())
                {
                    // The referenced block name is read before Erase, so the definition can still
                    // be looked up once the reference is gone. The cast with as assumes that the
                    // entity's CAD object is a CadBlockReference.
                    string zkname = (zk.GetCadObject() as CadBlockReference).ReferencedBlockName;
                    zk.Erase();

                    var cadBlock = CadDocument.Drawing.Blocks[zkname];
                    // Only a definition found under that name is removed; when the lookup yields
                    // null, the entity is simply erased.
                    if (cadBlock != null)
                    {
                        CadDocument.Drawing.Blocks.Remove(cadBlock);
                    }
                }
                foreach (ZeichnungsRahmenEntity zr in CadDocument.Drawing.GetEntityRepository().GetEntities<ZeichnungsRahmenEntity>())
                {
                    string zrname = (zr.GetCadObject() as CadBlockReference).ReferencedBlockName;
                    zr.Erase();

                    var cadBlock = CadDocument.Drawing.Blocks[zrname];
                    if (cadBlock != null)
                    {
                        CadDocument.Drawing.Blocks.Remove(cadBlock);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// CadDocument and VdDocument are taken from the PlotModel, so the model must carry its
        /// document before a strategy is built.
        /// </summary>
        protected PlotStrategy(PlotModel plotModel, ILegendenService legendenService, IConfigurationDataRepository configurationDataRepository)
        {
            this.PlotModel = plotModel;
            _LegendenService = legendenService;
            _configurationDataRepository = configurationDataRepository;

            this.CadDocument = PlotModel.CadDocument;
            this.VdDocument = this.CadDocument as VectorDrawDocument;

            // ModelScale = PlotScaleFactor × DrawingScale / 1000. Example: a factor of 100 and a
            // drawing scale of 1000 give 100. It is computed once here, so later changes to
            // PlotModel.PlotScaleFactor do not affect it.
            this.ModelScale = this.PlotModel.PlotScaleFactor * CadDocument.Drawing.DrawingInfo.DrawingScale / 1000;
        }

    }

}
