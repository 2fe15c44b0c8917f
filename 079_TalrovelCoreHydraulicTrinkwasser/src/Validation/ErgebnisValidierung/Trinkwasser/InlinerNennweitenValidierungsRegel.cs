/*
 * Warns when two directly adjacent relined pipe sections in a circulation circuit use different
 * pipes. Validate runs the same lazy scan over the supply line (Vorlauf) and the return line
 * (Rücklauf) and merges the results. The scan remembers only the previous section, and
 * IstInlinerTeilstrecke decides which sections take part.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Prüft, ob die Rohrtypen bei Inliner-Teilstrecken übereinstimmen.
    /// </summary>
    class InlinerNennweitenValidierungsRegel : ZirkulationsKreisValidierungsRegel
    {
        #region Construction

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="InlinerNennweitenValidierungsRegel"/> Klasse.
        /// </summary>
        public InlinerNennweitenValidierungsRegel()
            : base("InlinerNennweitenValidierung", "Überprüft, ob zwei aufeinander folgende Inliner-Teilstrecken das gleiche Rohr verwenden.")
        { }

        #endregion Construction

        #region Public

        /// <summary>
        /// Validiert einen hydraulischen Berechnungskreis.
        /// </summary>
        /// <param name="zirkulationskreis">Der hydraulische Berechnungskreis, der validiert werden soll.</param>
        /// <returns>
        /// Eine Aufzählung von <see cref="IMessage">Nachrichten</see> jeglicher Art, welche bei der Validierung erzeugt wurden.
        /// </returns>
        public override IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis)
        {
            // Both scans are lazy, so nothing is checked until the result is enumerated. Union
            // yields the Vorlauf messages first and drops any Rücklauf message equal to one
            // already yielded under the default equality of IMessage.
            return ÜberprüfeTeilstrecken(zirkulationskreis.Vorlauf).Union(ÜberprüfeTeilstrecken(zirkulationskreis.Rücklauf));
        }

        #endregion Public

        #region Helpers

        /// <summary>
        /// Überprüft die Teilstrecken.
        /// </summary>
        /// <param name="teilstrecken">Die Teilstrecken.</param>
        /// <returns>
        /// Eine Aufzählung von <see cref="IMessage">Nachrichten</see> jeglicher Art, welche bei der Validierung erzeugt wurden.
        /// </returns>
        private IEnumerable<IMessage> ÜberprüfeTeilstrecken(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Null marks that no section has been seen yet, so the first section is never
            // compared.
            Teilstrecke vorige = null;

            foreach (var aktuelle in teilstrecken)
            {
                // The null test must come before IstInlinerTeilstrecke(vorige), which would
                // otherwise dereference null on the first section. Example: an InlinerStart with
                // pipe A followed by an InlinerEnd with pipe B gives one warning naming A and B.
                // Pipes that are not unequal under != give none.
                if (IstInlinerTeilstrecke(aktuelle) && vorige != null && IstInlinerTeilstrecke(vorige) && aktuelle.Rohr != vorige.Rohr)
                {
                    yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(new[] { vorige, aktuelle }, DitaTextFactory.InlinerRohreMuessenGleichSein(vorige.Rohr.ToString(), aktuelle.Rohr.ToString())),
                        MessageLevel.Warning);
                }
                // This is updated for every section, inliner or not, so only direct neighbours are
                // compared: InlinerStart(A), then an ordinary section, then InlinerEnd(B) gives no
                // warning.
                vorige = aktuelle;
            }
        }

        /// <summary>
        /// Liefert einen Wert, der angibt, ob es sich bei der übergebenen Teilstrecke um eine Inliner-Teilstrecke handelt.
        /// </summary>
        /// <param name="teilstrecke">Die Teilstrecke.</param>
        /// <returns><c>true</c>, falls es sich bei der Teilstrecke um eine Inliner-Teilstrecke handelt; andernfalls <c>false</c>.</returns>
        private bool IstInlinerTeilstrecke(Teilstrecke teilstrecke)
        {
            // Only the inliner jacket and inner pipe types count; every other TeilstreckenTyp
            // returns false.
            return teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr
                || teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr;
        }

        #endregion Helpers
    }
}
