/*
 * Extends IZirkulationsAnlage with a settable thermal generator, its Trinkwasser circulation
 * circuits and a read-only RWert preset.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ITrinkwasserZirkulationsAnlage : IZirkulationsAnlage
    {
        /// <summary>
        /// The generator type must support circulation, not just supply heat.
        /// </summary>
        IThermischeEnergieErzeugerMitZirkulation ThermischerErzeuger { get; set; }

        IEnumerable<ITrinkwasserZirkulationsKreis> ZirkulationsKreise { get; }

        RWert RWertVorgabe { get; }
    }
}
