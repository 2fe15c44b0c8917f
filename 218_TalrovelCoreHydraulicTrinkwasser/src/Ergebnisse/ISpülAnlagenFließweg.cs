/*
 * Models one flushing path as a withdrawal flow path whose pipe sections are split into extraction
 * and collection parts, together with its flush valve A, its extraction flush valve B and its
 * flushing volume flow.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ISpülAnlagenFließweg : IEntnahmeFließweg
    {
        /// <summary>
        /// The sections come as two separate sequences, extraction and collection, each typed as
        /// TrinkwasserTeilstrecke.
        /// </summary>
        IEnumerable<TrinkwasserTeilstrecke> EntnahmeTeilstrecken { get; }
        IEnumerable<TrinkwasserTeilstrecke> SammelTeilstrecken { get; }
        ISpülventil SpülventilA { get; }
        /// <summary>
        /// Same valve type that ISammelSpülAnlage exposes for the whole system.
        /// </summary>
        EntnahmeSpülventilB EntnahmeSpülventilB { get; }

        Volumenstrom SpülVolumenstrom { get; }
    }
}
