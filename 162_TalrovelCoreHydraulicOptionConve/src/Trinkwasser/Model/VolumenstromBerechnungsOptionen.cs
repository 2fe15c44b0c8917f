/*
 * Peak-flow calculation settings: the id of the default usage type and NutzungsArtenFaktor, which
 * default to the text form of StandardNutzungsart.OhneKlassifikation and to Verhältnis.Eins.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class VolumenstromBerechnungsOptionen : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        private string _defaultNutzungsartId;

        private Verhältnis? _nutzungsArtenFaktor;

        public VolumenstromBerechnungsOptionen()
        {
            DefaultNutzungsartId = StandardNutzungsart.OhneKlassifikation.ToString();
            NutzungsArtenFaktor = Verhältnis.Eins;
        }

        public string DefaultNutzungsartId
        {
            get => _defaultNutzungsartId;
            set => _defaultNutzungsartId = value;
        }

        public Verhältnis NutzungsArtenFaktor
        {
            // Because the backing field is nullable, a missing factor still reads as
            // Verhältnis.Eins, so callers never receive null here.
            get => _nutzungsArtenFaktor ?? Verhältnis.Eins;
            set => _nutzungsArtenFaktor = value;
        }

        /// <inheritdoc/>
        public void OnSettingManufacturerOptions(object oldOptions)
        {

        }
    }
}
