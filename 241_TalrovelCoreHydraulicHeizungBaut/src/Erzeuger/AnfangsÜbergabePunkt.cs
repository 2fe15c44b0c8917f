/*
 * Abstract base that joins a thermal generator with pump to the IAnfangsÜbergabePunkt contract and
 * adds no members.
 */
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    [Serializable]
    public abstract class AnfangsÜbergabePunkt : ThermischerErzeugerMitPumpe, IAnfangsÜbergabePunkt
    {
        protected AnfangsÜbergabePunkt()
        {
        }
    }
}
