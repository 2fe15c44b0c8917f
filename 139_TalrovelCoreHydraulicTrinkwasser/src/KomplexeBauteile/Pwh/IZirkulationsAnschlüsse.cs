/*
 * Groups the two circulation connections a component exposes, Vorlauf and Rücklauf, as Anschluss
 * values.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;

public interface IZirkulationsAnschlüsse
{
    Anschluss ZirkulationsVorlaufAnschluss { get; }
    Anschluss ZirkulationsRücklaufAnschluss { get; }
}
