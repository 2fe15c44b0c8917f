/*
 * A registered water-supply variant of Thermotrenner whose overrides return only identifying
 * values: its type name, the PwcThermoTrenner branching type, and the PwcAbgang and PwcDurchgang
 * single-resistance codes for branch and through flow. Connection and segment layout are inherited
 * unchanged from Thermotrenner.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.ThermoTrenner
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Wasserversorgung, componentKind.ThermoTrenner_PWC)]
    public class PwcThermotrenner : Thermotrenner
    {
        public override string[] TypNamen { get { return new[] { Resources.BauteilTyp_Thermotrenner_PWC }; } }
        public override VerzweigungsBauteilTyp VerzweigungsBauteilTyp { get { return VerzweigungsBauteilTyp.PwcThermoTrenner; } }
        public override EinzelwiderstandsKurzzeichen AbgangsEinzelwiderstandsKurzzeichen { get { return EinzelwiderstandsKurzzeichen.PwcAbgang; } }
        public override EinzelwiderstandsKurzzeichen DurchgangsEinzelwiderstandsKurzzeichen { get { return EinzelwiderstandsKurzzeichen.PwcDurchgang; } }
    }
}
