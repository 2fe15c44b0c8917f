/*
 * Registers a further component kind that reuses AutomatischesRegulierVentil unchanged, including
 * its type name and narrowed Produkt. Only the ComponentKind and registration attributes set it
 * apart, so behavioural changes belong in the base class.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [ComponentKind(componentTrade.Trinkwasser,componentKind.TrinkwasserAutomatischesRegulierventilMitAntrieb)]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    public class AutomatischesRegulierVentilMitAntrieb : AutomatischesRegulierVentil
    {
    }
}
