/*
 * Connection collection for exactly two connections of one type: the default constructor creates
 * two new ones named "Anschluss1" and "Anschluss2", and the typed accessors read positions 0 and
 * 1.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Anschlüsse
{
    [Serializable]    
    public class ZweiVerbundeneAnschlüsse<TAnschluss> : AnschlussCollection 
        where TAnschluss : Anschluss, new()
    {
        /// <summary>
        /// Explicit cast: it throws InvalidCastException if the entry at this position is not a
        /// TAnschluss.
        /// </summary>
        public TAnschluss Anschluss1 => (TAnschluss)this[0];
        public TAnschluss Anschluss2 => (TAnschluss) this[1];

        public ZweiVerbundeneAnschlüsse() : this(new TAnschluss { Name = "Anschluss1" }, new TAnschluss { Name = "Anschluss2" })
        {
        }

        public ZweiVerbundeneAnschlüsse(TAnschluss anschluss1, TAnschluss anschluss2) : base(anschluss1, anschluss2)
        {     
        }     
    }
}
