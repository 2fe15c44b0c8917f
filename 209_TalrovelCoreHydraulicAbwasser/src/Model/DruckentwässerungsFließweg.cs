/*
 * Represents one siphonic roof drainage flow path and computes its pressures and heights. Pressure
 * losses are summed over its sections from each design case's target or actual data. The flowing
 * pressures subtract those sums from VerfügbarerDruck, which must be set first. Heights start at
 * the roof outlet in the first section: its connection Z plus target ponding height gives the
 * inflow level. That level is compared with the last section's exit Z for the geodetic difference,
 * and with the junction nearest the first downpipe for the run-in height.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    [System.Serializable]
    public class DruckentwässerungsFließweg : AbwassersystemFließweg, IDruckentwässerungsFließweg
    {
        /// <summary>
        /// First throws on a path without sections. SingleOrDefault throws if the first section
        /// holds two roof outlets and yields null if it holds none.
        /// </summary>
        public DachEntwässerungsObjekt DachAblauf => TeilstreckenInFließrichtung.First().Bauteile.OfType<DachEntwässerungsObjekt>().SingleOrDefault();

        /// <summary>
        /// The cast throws once a section that is not a DruckentwässerungsTeilstrecke is reached.
        /// </summary>
        IEnumerable<DruckentwässerungsTeilstrecke> IDruckentwässerungsFließweg.Teilstrecken => Teilstrecken.Cast<DruckentwässerungsTeilstrecke>();

        public Druck? VerfügbarerDruck { get; set; }

        public Druck? AnlaufDruck { get; set; }

        public Länge? AnlaufHöhenDifferenz { get; set; }

        public Druck BerechneSollFließdruck()
        {
            var druckVerlust = GetSollDruckverlust();
            // The null-forgiving operator only silences the compiler; without VerfügbarerDruck,
            // Value throws InvalidOperationException. Example: 100 kPa available minus a 30 kPa
            // loss gives 70 kPa.
            return VerfügbarerDruck!.Value - druckVerlust;
        }

        public Druck BerechneIstFließdruck()
        {
            var druckVerlust = GetIstDruckverlust();
            return VerfügbarerDruck!.Value - druckVerlust;
        }

        public DruckVerlust GetSollDruckverlust()
        {
            // Reads the target data of each section's design case; the next method does the same
            // with the actual data.
            return Teilstrecken
                .Select(teilstrecke => teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().GetDruckVerlust())
                .Sum();
        }

        public DruckVerlust GetIstDruckverlust()
        {
            return Teilstrecken
                .Select(teilstrecke => teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten().GetDruckVerlust())
                .Sum();
        }

        /// <summary>
        /// Only the loss from single resistances with zeta values; the pipe-friction part comes
        /// from GetRohrreibungsDruckverlust.
        /// </summary>
        public DruckVerlust GetZDruckverlust()
        {
            return Teilstrecken
                .Select(teilstrecke => teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten().DruckVerlustAusEinzelwiderständenMitZetaWert)
                .Sum();
        }

        public DruckVerlust GetRohrreibungsDruckverlust()
        {
            return Teilstrecken
                .Select(teilstrecke => teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten().DruckVerlustAusRohrreibung)
                .Sum();
        }

        public DruckentwässerungsFließweg(BasisFließweg fließweg) : base(fließweg)
        {
        }

        public Druck GetGeodätischenDruck()
        {
            var geodätischeHöhendifferenz = GetGeodätischeHöhendifferenz();
            // Converts the geodetic height difference into a pressure through Druck.FromHeight.
            return Druck.FromHeight(geodätischeHöhendifferenz);
        }

        public Länge GetAnlaufHöhenDifferenz()
        {
            // Takes sections in flow order up to, but not including, the first downpipe section.
            // If the path starts with a downpipe, the list stays empty and the run-in height is
            // zero.
            var teilstreckenVorFallleitung = new List<AbwasserTeilstrecke>();
            foreach (var teilstrecke in TeilstreckenInFließrichtung.Cast<AbwasserTeilstrecke>())
            {
                if (teilstrecke.Merkmale.TeilstreckenTyp ==
                    TeilstreckenTyp.Abwasser.Fallleitung)
                {
                    break;
                }

                teilstreckenVorFallleitung.Add(teilstrecke);
            }

            if (!teilstreckenVorFallleitung.Any())
            {
                return Länge.Zero;
            }

            var anlaufHöhenPosition = TryGetAnlaufHöhenPosition(teilstreckenVorFallleitung);
            // Without a junction position, the reference is the exit Z of the last section before
            // the downpipe; Z is read as metres. Example: outlet at 12.00 m plus 35 mm ponding and
            // a junction at 11.40 m give 0.635 m.
            var sollEingangsZ = Länge.FromMeter(anlaufHöhenPosition?.Z ?? teilstreckenVorFallleitung.Last().AusgangsPosition.Z);

            var geodätischeHöhe = BerechneGeodätischeHöheVonDachablauf(DachAblauf);

            return geodätischeHöhe - sollEingangsZ;
        }

        private static Point3D? TryGetAnlaufHöhenPosition(IEnumerable<AbwasserTeilstrecke> teilstreckenVorFallleitung)
        {
            // Walks the sections backwards and, within each, the relevant fittings backwards, so
            // the junction closest to the downpipe is used first.
            foreach (var teilstrecke in teilstreckenVorFallleitung.Reverse())
            {
                // Sections without a branch segment have no junction fittings to check.
                if (!teilstrecke.Einbauteile.OfType<VerzweigungsSegment>().Any())
                {
                    continue;
                }

                foreach (var bauteil in FließwegSplitRegel.GetRelevanteEinbauteile(teilstrecke).Reverse())
                {
                    var bauteilMitOrientierung = new EinbauteilOrientierung(bauteil, teilstrecke.AuslegungsFließrichtung, false);
                    // Only junction segments go on to the position lookup; other parts are
                    // skipped.
                    if (!(bauteil is VerzweigungsSegment))
                    {
                        continue;
                    }

                    var position = TryGetAusgangsAnschlussPosition(bauteilMitOrientierung, teilstrecke.AuslegungsFließrichtung);
                    if (position.HasValue)
                    {
                        return position;
                    }
                }
            }

            return null;
        }

        internal static Point3D? TryGetAusgangsAnschlussPosition(EinbauteilOrientierung einbauteilMitOrientierung, Fließrichtung teilstreckenFließrichtung)
        {
            var einbindung = einbauteilMitOrientierung.Einbauteil;
            var einbindungsStrangAnschluss = einbindung.GetEingangsAnschluss(teilstreckenFließrichtung);

            // Treats the fitting as having two ends. If the inlet for this flow direction is the
            // first connection, the branch is the last one; otherwise it is the first. Middle
            // connections are never picked.
            var einbindungsAbgang =
                einbindungsStrangAnschluss == einbindung.Anschlüsse.FirstOrDefault()
                    ? einbindung.Anschlüsse.LastOrDefault()
                    : einbindung.Anschlüsse.FirstOrDefault();

            var anschlussPosition = einbauteilMitOrientierung.Einbauteil.GetAnschlussPosition(einbindungsAbgang);
            // Falls back to the inlet's position when the branch has none; the result is null only
            // if both are missing.
            return anschlussPosition ?? einbauteilMitOrientierung.Einbauteil.GetAnschlussPosition(einbindungsStrangAnschluss);
        }

        public Länge GetGeodätischeHöhendifferenz()
        {
            var geodätischeHöheDesZulaufs = BerechneGeodätischeHöheVonDachablauf(DachAblauf);

            var geodätischeHöheDesAblaufs = GetGeodätischeHöheVonEntspannungsPunkt();

            // Example: outlet connection at 12.00 m with 35 mm target ponding and a last section
            // ending at 2.00 m give 10.035 m.
            return geodätischeHöheDesZulaufs - geodätischeHöheDesAblaufs;
        }

        public static Länge BerechneGeodätischeHöheVonDachablauf(DachEntwässerungsObjekt dachablauf)
        {
            var anschlussPosition = dachablauf.GetAnschlussPosition(dachablauf.Anschluss1);

            // An outlet without a connection position cannot give a height, so this throws
            // ArgumentException.
            if (!anschlussPosition.HasValue)
            {
                throw new System.ArgumentException("BerechneGeodätischeHöheVonDachablauf: Dachablauf-Anschlussposition darf nicht null sein");
            }

            var geodetischeHöhe = Länge.FromMeter(anschlussPosition.Value.Z);

            var stauhöhe = dachablauf.TryGetSollStauhöhe();

            // A missing target ponding height adds nothing, so the connection Z is used alone.
            var geodätischeHöheDesZulaufs = geodetischeHöhe + (stauhöhe ?? Länge.Zero);
            return geodätischeHöheDesZulaufs;
        }

        private Länge GetGeodätischeHöheVonEntspannungsPunkt()
        {
            // Last throws InvalidOperationException on a path without sections.
            var letzteTeilstrecke = TeilstreckenInFließrichtung.Last();
            return BerechneGeodätischeHöheVonTeilstreckenAusgang(letzteTeilstrecke);
        }

        public static Länge BerechneGeodätischeHöheVonTeilstreckenAusgang(Teilstrecke teilstrecke)
        {
            // The exit Z coordinate is read as metres.
            return Länge.FromMeter(teilstrecke.AusgangsPosition.Z);
        }
    }
}
