/*
 * Extension helpers on Teilstrecke. They carry user-entered feature values over from old Merkmale
 * to rebuilt sections, and list the sections' CAD handles. They also find the branch segment or
 * external connection that belongs to a given component. Another helper decides whether a section
 * consists of a single component that is effectively not connected.
 */
namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Bauteile;
    using Bauteile.KomplexeBauteile;
    using Bauteile.Einbauteile;
    using PipeNetwork.Model.Bauteile;
    using Teilstrecken;

    public static class TeilstreckeExtensions
    {
        /// <summary>
        /// Sections whose TeilstreckenId has no entry in the old dictionary keep their new Merkmale
        /// unchanged.
        /// </summary>
        public static void UpdateTeilstreckenMerkmale(
            this IEnumerable<Teilstrecke> teilstrecken,
            IDictionary<string, TeilstreckenMerkmale> alteMerkmaleDictionary)
        {
            // Property lookups are cached only for the previous type. They are recomputed whenever
            // the type changes between matches, so the type sequence A, B, A computes them three
            // times.
            Type previousType = null;
            PropertyInfo[] userValueProperties = null;

            foreach (var teilstrecke in teilstrecken)
            {
                TeilstreckenMerkmale oldMerkmale;
                
                if (alteMerkmaleDictionary.TryGetValue(teilstrecke.Merkmale.TeilstreckenId, out oldMerkmale))
                {
                    var type = oldMerkmale.GetType();
                    if (type != previousType)
                    {
                        previousType = type;
                        userValueProperties = UserValuePropertyAttribute.GetUserValuePropertyInfos(type).ToArray();
                    }

                    var newMerkmale = oldMerkmale.Clone(userValueProperties);
                    // The section number is copied separately, on top of the user-value properties
                    // the clone carries over.
                    newMerkmale.TeilstreckenNummer = oldMerkmale.TeilstreckenNummer;

                    teilstrecke.SetMerkmale(newMerkmale);
                }
            }
        }

        /// <summary>
        /// Components that are null, or whose ObjectId is null, are skipped. The sequence is
        /// evaluated lazily on each enumeration.
        /// </summary>
        public static IEnumerable<string> GetCadHandles(this Teilstrecke teilstrecke)
            => teilstrecke.Bauteile.Select(bauteil => bauteil?.ObjectId).Where(handle => handle != null);

        public static VerzweigungsSegment GetVerzweigungsSegment(this Teilstrecke teilstrecke, IVerzweigungsBauteil verzweigungsBauteil)
        {
            // First throws InvalidOperationException if the section holds no segment of this
            // branch component.
            return teilstrecke.Einbauteile.OfType<VerzweigungsSegment>()
                .First(e => e.ParentBauteil == verzweigungsBauteil);
        }

        public static Anschluss GetExternenAnschluss(this Teilstrecke teilstrecke, IRohrnetzBauteil komplexesBauteil)
        {
            foreach (var bauteil in teilstrecke.Einbauteile)
            {
                if (bauteil.HauptBauteil == komplexesBauteil)
                {
                    // Only the first matching Einbauteil is checked. If it has no external
                    // connection, null is returned without looking at later parts.
                    return bauteil.Anschlüsse.FirstOrDefault(a => a.IstExternerAnschluss);
                }
            }

            return null;
        }

        public static bool IstTeilstreckeVonNichtAngebundenemBauteil(this Teilstrecke teilstrecke)
        {
            // Generated parts are ignored, and exactly one real part must remain; zero or several
            // give false.
            var einbauteile = teilstrecke.Bauteile.Where(b => false == b.IstGeneriertesBauteil).ToArray();
            if (einbauteile.Length != 1)
            {
                return false;
            }

            var bauteil = einbauteile.Single();
            // All is true for an empty list, so a part with no connections at all also counts as
            // unconnected.
            if (bauteil.Anschlüsse.All(a => false == a.IsConnected))
            {
                // Bauteil besitzt keine angeschlossenen Anschlüsse
                return true;
            }

            foreach (var anschluss in bauteil.Anschlüsse)
            {
                if (anschluss.IsConnected)
                {
                    // A connection does not count as binding only if every attached part is a
                    // GrundrissOffsetRohr with at least one open connection. For example, one
                    // offset pipe open at its far end keeps the result true, while a second, fully
                    // connected one makes it false.
                    if (false == anschluss.AngeschlosseneEinbauteile.All(
                            ebBauteil => ebBauteil is GrundrissOffsetRohr && false == ebBauteil.Anschlüsse.All(a => a.IsConnected)))
                    {
                        // Angeschlossen ist ein anderes Bauteil oder ein beidseitig angeschlossenes GrundrissOffsetRohr
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
