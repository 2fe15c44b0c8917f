/*
 * Sizable product component that begins a ring main, exposing four named connections and the
 * fitting on its through path.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IRingleitungBeginnendesBauteil : IBauteilMitZuDimensionierendemProdukt
    {
        Anschluss Eingang { get; }
        Anschluss Ausgang { get; }
        Anschluss Abgang { get; }
        Anschluss Zugang { get;  }
        Einbauteil DurchgangsEinbauteil { get; }
    }    
}
