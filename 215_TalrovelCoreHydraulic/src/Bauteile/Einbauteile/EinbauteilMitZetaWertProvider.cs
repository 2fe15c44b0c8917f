using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// Die Klasse bietet dem Aufrufer die Möglichkeit gegenüber von der Basisklasse <see cref="EinbauteilMitZetaWert"/>
    /// den <see cref="ZetaWert"/> indirekt zu setzen. In diese Klasse wird anstatt des <see cref="ZetaWert"/> ein 
    /// Callback übermittelt, welches den <see cref="ZetaWert"/> ermittelt. wenn der <see cref="ZetaWert"/> benötigt wird.
    /// </summary>
    [Serializable]
    public abstract class EinbauteilMitZetaWertProvider : EinbauteilMitZetaWert<BauteilMerkmale>
    {
        /// <summary>
        /// The callback is stored as given; GetZetaWert calls it on every request, so the
        /// coefficient can change between calls.
        /// </summary>
        private Func<ZetaWert> _zetaWertProvider;

        //Callback is die allgemeinste Bezeichnung im .Net Universum.
        // ReSharper disable once MemberCanBePrivate.Global verwendet ausschließlich anderes Bauteil in GUI
        // ReSharper disable once UnusedMember.Global
        public void SetZetaWertProvider(Func<ZetaWert> callback)
        {
            // A null callback is accepted here, but GetZetaWert would then fail when invoked.
            _zetaWertProvider = callback;
        }

        /// <summary>
        /// The provider is set before the connections; both come from the caller and the connection
        /// collection is not replaced.
        /// </summary>
        protected EinbauteilMitZetaWertProvider(AnschlussCollection anschlüsse, Func<ZetaWert> zetaWertProvider)
        {
            SetZetaWertProvider(zetaWertProvider);

            Anschlüsse = anschlüsse;
        }

        /// <summary>
        /// The flow direction is ignored; the callback alone decides the coefficient.
        /// </summary>
        public override ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
        {
            return _zetaWertProvider();
        }
    }
}
