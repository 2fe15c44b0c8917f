/*
 * Contract for a thermal generator exposing its flow and return connections, computed output,
 * system volume, fixed fluid id and typed generator Merkmale that replace the inherited Merkmale
 * member.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;

public interface IThermischerErzeuger : IThermischerErzeugerMitZirkulation
{
    Anschluss RücklaufAnschluss { get; }
    Anschluss VorlaufAnschluss { get; }

    /// <summary>
    /// Des Aggregates als ausgerechnete Heizlast
    /// </summary>
    Leistung? AbgabeLeistung { get; }

    Volumen AnlagenVolumen { get; set; }

    string FestgelegteFluidId { get; }

    new ThermischerErzeugerMerkmale Merkmale { get; }
}
