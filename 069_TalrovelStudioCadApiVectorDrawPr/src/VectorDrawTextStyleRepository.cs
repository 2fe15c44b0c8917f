/*
 * Maps CadTextStyle objects onto the text styles of the VectorDraw document behind the repository,
 * converting in both directions with VectorDrawTextStyleConverter. An update replaces the
 * VectorDraw style instead of editing it, and a lookup matches on the exact style name.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.Repositories;
using TalrovelTextStyleConverter = Talrovel.Studio.CadApi.VectorDrawProvider.Converters.VectorDrawTextStyleConverter;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    public class VectorDrawTextStyleRepository: TextStyleRepository
    {
        /// <summary>
        /// Repräsentiert das zugehörende, VectorDraw Dokument im Hintegrund
        /// </summary>
        public VectorDrawDocument Document
        {
            get { return (VectorDrawDocument)_document; }
        }

        /// <summary>
        /// Reads the document's text style collection afresh on each access.
        /// </summary>
        private vdTextstyles _vdTextStyles
        {
            get { return vdPrimaryDocument.Styles.TextStyles; }
        }

        public override void ActivateTextStyle(string styleID)
        {
            var textStyle = _vdTextStyles.FromName(styleID);
            vdPrimaryDocument.Styles.TextStyles.ActiveTextStyle = textStyle;
        }

        /// <summary>
        /// An existing style with the same ID is removed and a newly converted one is added, so an
        /// update swaps the VectorDraw object instead of changing it.
        /// </summary>
        public override void AddOrUpdate(CadTextStyle newTextStyle)
        {
            vdTextstyle existsTextStyle = _vdTextStyles.FindName(newTextStyle.ID);
            if (existsTextStyle != null)
            {
                _vdTextStyles.Remove(existsTextStyle);
            }
            //Erstellt ein neues TextStyle auf Basis des VAC Style mit Hilfe des VectorDrawTextStyleConverters
            //und übergibt es gleich als Parameter an vdDocument.

            _vdTextStyles.Add(
                TalrovelTextStyleConverter.ToVdTextStyle(newTextStyle)
                );
        }

        public override CadTextStyle TryGetTextStyle(string styleID)
        {
            
            // The query is lazy, so only the first style with an equal name is converted; null is
            // returned when no name matches.
            return _vdTextStyles.ToList()
                .Where(item => item.Name == styleID)
                .Select(item => TalrovelTextStyleConverter.ConvertToCadTextStyle(item)).FirstOrDefault();           
        }

        public override void SyncWithDocument()
        { }
    }
}
