/*
 * Builds the zeta-value row for one component of a pipe section from its installed parts. A branch
 * segment takes its zeta value from the connection situation of the operating case. A multi-part
 * component reports its count and the per-part share, and other parts that carry zeta values are
 * summed into one row. Anything else yields no row.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile
{
    public class FluidTeilstreckenBauteilViewModel : TeilstreckenBauteilViewModel
    {
        public ZetawertItem CreateZetawertItem(ITeilstreckenDatenDesBetriebsFalls teilstreckenDaten)
            => CreateZetawertItem(TeilstreckenEinbauteileVonBauteil, BauteilBezeichnung, teilstreckenDaten, BauteilDetails);

        /// <summary>
        /// Needs at least one installed part, and the first must be a RohrnetzBauteil; First()
        /// throws on an empty sequence and the cast throws otherwise.
        /// </summary>
        static ZetawertItem CreateZetawertItem(IEnumerable<Einbauteil> einbauteileVonBauteil, string bauteilBezeichnung, ITeilstreckenDatenDesBetriebsFalls teilstreckenDaten,
            string bauteilDetails)
        {
            // Materialises the sequence once so that First and OfType do not enumerate it
            // repeatedly.
            var einbauteilArray = einbauteileVonBauteil as Einbauteil[] ?? einbauteileVonBauteil.ToArray();
            var rohrnetzBauteil = ((RohrnetzBauteil)einbauteilArray.First()).HauptBauteil;

            if (einbauteilArray.First() is VerzweigungsSegment verzweigungsSegment)
            {
                var td = teilstreckenDaten.GetVerzweigungsSegmentDaten(verzweigungsSegment);
                // Without a known connection situation no zeta value can be chosen, so the
                // component gets no row.
                if (td.AnschlussSituation == null)
                    return null;
                return new ZetawertItem
                {
                    Anzahl = 1,
                    Bezeichnung = bauteilBezeichnung,
                    Details = bauteilDetails,
                    Zetawert = verzweigungsSegment.GetZetaWert(td.AnschlussSituation.Value).Value,
                    RohrnetzBauteil = rohrnetzBauteil
                };
            }

            var iEinzelWiderstandMitZetaWerte = einbauteilArray.OfType<IEinzelWiderstandMitZetaWert>().ToArray();
            // Only the first zeta-carrying part is tested. Its total is divided by BauteilAnzahl
            // so that Anzahl times Zetawert gives the total back, e.g. a total of 1.5 over 3 parts
            // gives 0.5 per part. Details stays unset in this row.
            if (iEinzelWiderstandMitZetaWerte.FirstOrDefault() is MultiZetaWertBauteil multiEModel)
                return new ZetawertItem
                {
                    Anzahl = multiEModel.Merkmale.BauteilAnzahl,
                    Bezeichnung = bauteilBezeichnung,
                    Zetawert = multiEModel.GetZetaWert(teilstreckenDaten.Fließrichtung).Value / multiEModel.Merkmale.BauteilAnzahl,
                    RohrnetzBauteil = rohrnetzBauteil
                };
            if (iEinzelWiderstandMitZetaWerte.Any())
            {
                // All zeta values for the section's flow direction are added up and reported as a
                // single part.
                var sum = iEinzelWiderstandMitZetaWerte.Sum(e => e.GetZetaWert(teilstreckenDaten.Fließrichtung));
                 return new ZetawertItem
                {
                    Anzahl = 1,
                    Bezeichnung = bauteilBezeichnung,
                    Zetawert = sum.Value,
                    RohrnetzBauteil = rohrnetzBauteil
                };
            }

            return null;
        }
    }
}
