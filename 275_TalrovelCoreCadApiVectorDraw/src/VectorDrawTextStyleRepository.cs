/*
 * Maps CadTextStyle values onto the text styles of a VectorDraw drawing and finds styles by name
 * in the document's text style collection. Heights are stored in the drawing multiplied by the
 * drawing scale and divided by it again when read, so callers work in unscaled units.
 */
using System.Linq;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.CadFormat;
using vdDocument = VectorDraw.Professional.vdObjects.vdDocument;
using vdTextStyle = VectorDraw.Professional.vdPrimaries.vdTextstyle;
using vdTextStyles = VectorDraw.Professional.vdCollections.vdTextstyles;

namespace Talrovel.Core.CadApi.VectorDraw
{

    /// <summary>
    /// Implementiert die <see cref="TextStyleRepository"/> für
    /// VectorDraw Zeichnungen.
    /// </summary>
    public class VectorDrawTextStyleRepository : TextStyleRepository
    {
        internal VectorDrawTextStyleRepository(IDrawing document)
            : base(document)
        {
        }

        /// <summary>
        /// Liefert die VectorDrawDrawing.
        /// </summary>
        public VectorDrawDrawing Document => base.Document as VectorDrawDrawing;

        /// <summary>
        /// The text style collection of the current drawing, read fresh on each access.
        /// </summary>
        private vdTextStyles VdTextStyles => Document.VdDocument.TextStyles;

        /// <inheritdoc />
        public override void ActivateTextStyle(string styleId)
        {
            // An unknown name throws InvalidCadTextStyleException and leaves the active text style
            // unchanged.
            var cadTextStyle = VdTextStyles.FindName(styleId);
            if (cadTextStyle == null)
            {
                throw new InvalidCadTextStyleException("Unbekannter Textstyle: " + styleId + " in Zeichnung.");
            }

            Document.VdDocument.ActiveTextStyle = cadTextStyle;
        }

        /// <inheritdoc />
        public override void AddOrUpdate(CadTextStyle newTextStyle)
        {
            var cadTextStyle = VdTextStyles.FindName(newTextStyle.StyleID);
            // Records whether the style was created here. Only a new style is added to the
            // collection, after its height and font are set; an existing style is updated in
            // place.
            bool newItem = false;
            if (cadTextStyle == null)
            {
                cadTextStyle = new vdTextStyle();
                cadTextStyle.SetUnRegisterDocument(Document.VdDocument);
                cadTextStyle.setDocumentDefaults();
                cadTextStyle.Name = newTextStyle.StyleID;
                newItem = true;
            }

            // For example, a height of 2.5 at drawing scale 100 is stored as 250, and
            // TryGetTextStyle divides it back to 2.5.
            cadTextStyle.Height = newTextStyle.Height * Document.DrawingInfo.DrawingScale;
            cadTextStyle.FontFile = newTextStyle.FontName;

            if (newItem)
            {
                VdTextStyles.AddItem(cadTextStyle);
            }
        }

        /// <inheritdoc />
        public override void SyncWithDocument()
        {
            // Rebuilds the cached list from non-deleted styles with only StyleID filled in; font
            // and height are left at their defaults.
            TextStyles = VdTextStyles.Cast<vdTextStyle>()
                            .Where(item => !item.Deleted)
                            .Select(item => new CadTextStyle { StyleID = item.Name }).ToList();
        }

        /// <inheritdoc />
        public override CadTextStyle TryGetTextStyle(string styleId)
        {
            var cadTextStyle = VdTextStyles.FindName(styleId);
            if (cadTextStyle == null)
            {
                // An unknown name returns null here, whereas ActivateTextStyle throws for one.
                return null;
            }

            return new CadTextStyle
            {
                StyleID = cadTextStyle.Name,
                FontName = cadTextStyle.FontFile,
                Height = cadTextStyle.Height / Document.DrawingInfo.DrawingScale,
            };
        }
    }
}
