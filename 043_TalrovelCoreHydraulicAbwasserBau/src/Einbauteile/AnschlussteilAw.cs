/*
 * Models a wastewater connection part whose product is needed for sizing. The user-entered sum
 * flow takes precedence over the inherited calculation. The pump flow is exposed for lifting plant
 * handling through IHatHebeAnlagenVolumenstrom.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserAnschlussteil)]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserAnschlussteilOhneProdukt)]
    public class AnschlussteilAw : EntwässerungsObjekt, IHatHebeAnlagenVolumenstrom
    {
        public AnschlussteilAw()
        {
            Merkmale = new AbwasserAnschlussteilMerkmale();
            Anschluss1.Name = "Anschluss";
        }

        public AbwasserAnschlussteilMerkmale Merkmale
        {
            get => (AbwasserAnschlussteilMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Anschlussteil };

        public override Volumenstrom GetSummenVolumenstrom()
        {
            // Example: with a SummenVolumenstrom of 2 l/s that value is returned. With null, the
            // result of base.GetSummenVolumenstrom is returned instead.
            return Merkmale.SummenVolumenstrom ?? base.GetSummenVolumenstrom();
        }

        public Volumenstrom? PumpenVolumenstrom => Merkmale.PumpenVolumenstrom;
    }
}
