/*
 * Contract for sizing a fresh-water station on a thermo box from calculated pipe sections; returns
 * whether sizing succeeded.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Contracts;

public interface ITrinkwasserGalnerelAuslegung
{
    bool ExecuteGalnerelAuslegung(IEnumerable<Teilstrecke> teilstrecken, string thermoBoxId, TemperaturDifferenz maximaleSpreizungAusOptionen);
}
