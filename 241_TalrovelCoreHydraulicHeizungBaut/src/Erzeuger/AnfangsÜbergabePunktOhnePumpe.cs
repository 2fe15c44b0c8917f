/*
 * Abstract base for the IAnfangsÜbergabePunkt contract built on ThermischerErzeuger instead of the
 * pump variant, with no members of its own.
 */
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    [Serializable]
    public abstract class AnfangsÜbergabePunktOhnePumpe : ThermischerErzeuger, IAnfangsÜbergabePunkt
    {
        protected AnfangsÜbergabePunktOhnePumpe()
        {
        }
    }
}
