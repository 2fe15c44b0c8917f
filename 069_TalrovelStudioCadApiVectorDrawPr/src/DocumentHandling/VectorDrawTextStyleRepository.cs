/*
 * Keeps the CAD layer's text styles in step with the drawing's text style table, looked up by
 * style ID as the table name. Heights are multiplied by the drawing scale when written and divided
 * by it when read. For example, height 2.5 at scale 100 is stored as 250 and read back as 2.5. The
 * table is fetched from the document on each access rather than held.
 */
using System.Linq;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.Geometry;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.CadApi.TeighaExtensions.Internal;
using Talrovel.Studio.CadApi.Repositories;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    public class VectorDrawTextStyleRepository : TextStyleRepository
    {
        public VectorDrawDocument Document => base.Document as VectorDrawDocument;

        private vdTextstyles _vdTextStyles { get { return Document.vdDocument.TextStyles; } }

        public override void ActivateTextStyle(string styleID)
        {
            var vdrawTextStyle = _vdTextStyles.FindName(styleID); // This call is allowed to return null.
            // Unlike TryGetTextStyle, an unknown ID throws here, and the active style is left
            // unchanged.
            if (vdrawTextStyle == null)
                throw new InvalidCadTextStyleException($"Unbekannter Textstyle: {styleID} in Zeichnung '{Document.FileName}'");

            Document.vdDocument.ActiveTextStyle = vdrawTextStyle;
        }

        public override void AddOrUpdate(CadTextStyle newTextStyle)
        {
            // An existing style is updated in place. A new one gets its height and font first and
            // is added to the table only afterwards.
            vdTextstyle vectorTextstyle = _vdTextStyles.FindName(newTextStyle.StyleID);

            bool isNew = vectorTextstyle == null;

            if (isNew)
            {
                vectorTextstyle = new vdTextstyle();
                vectorTextstyle.SetUnRegisterDocument(Document.vdDocument);
                vectorTextstyle.setDocumentDefaults();
                vectorTextstyle.Name = newTextStyle.StyleID;
            }

            vectorTextstyle.Height = newTextStyle.Height * Document.Drawing.DrawingInfo.DrawingScale;
            vectorTextstyle.FontFile = newTextStyle.FontName;

            if (isNew)
                _vdTextStyles.AddItem(vectorTextstyle);
        }

        public override CadTextStyle TryGetTextStyle(string styleID)
        {
            vdTextstyle vectorTextstyle = _vdTextStyles.FindName(styleID);

            if (vectorTextstyle == null)
                return null;

            return new CadTextStyle()
            {
                StyleID = vectorTextstyle.Name,
                FontName = vectorTextstyle.FontFile,
                Height = vectorTextstyle.Height / Document.Drawing.DrawingInfo.DrawingScale
            };
        }

        public override void SyncWithDocument()
        {
            // Replaces TextStyles with one entry per style not marked deleted. Each entry carries
            // only the style ID; font and height are left unset and can be read through
            // TryGetTextStyle.
            TextStyles = _vdTextStyles
                .Cast<vdTextstyle>()
                .Where(item => !item.Deleted)
                .Select(item => new CadTextStyle
                {
                    StyleID = item.Name
                })
                .ToList();
        }

        internal VectorDrawTextStyleRepository(Studio.CadApi.DocumentHandling.CadDocument document) : base(document)
        {
        }

    }
}
