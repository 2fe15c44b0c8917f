/*
 * Fixed-size list of a component's connections with lookup by position, by medium and by name;
 * entries can be replaced by index but none added or removed.
 */
namespace Talrovel.Core.PipeNetwork.Model.Bauteile 
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.PipeNetwork.Model.Exceptions;
    using Talrovel.Messages.Services;

    [Serializable]
    public partial class AnschlussCollection : IEnumerable<Anschluss>
    {
        private readonly List<Anschluss> _anschlüsse;

        public AnschlussCollection()
        {
            this._anschlüsse = new List<Anschluss>();
        }

        public AnschlussCollection(params Anschluss[] anschlüsse)
        {
            this._anschlüsse = new List<Anschluss>(anschlüsse);
        }

        public Anschluss this[int index]
        {
            get => this._anschlüsse[index];
            set => this._anschlüsse[index] = value;
        }

        /// <summary>
        /// Single throws unless exactly one connection has this medium, so components with two of
        /// the same medium need name or index lookup.
        /// </summary>
        public Anschluss this[Medium medium] => this._anschlüsse.Single(a => a.Medium == medium);

        public Anschluss this[string name]
        {
            get
            {
                var anschluss = this._anschlüsse.FirstOrDefault(c => c.Name == name);

                if(anschluss == null)
                    throw new ConnectionNotAllowedException(null, DitaTextFactory.DasBauteilHatDiesenAnschlussNicht(this._anschlüsse.FirstOrDefault()?.Einbauteil.Name, name));

                return anschluss;
            }
        }

        public int Length => this._anschlüsse.Count;

        public IEnumerator<Anschluss> GetEnumerator()
        {
            // Typed enumeration walks a copy, so replacing entries by index while looping does not
            // disturb it; the untyped enumerator walks the live list.
            return this._anschlüsse.ToList().GetEnumerator();
        }

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
        {
            return this._anschlüsse.GetEnumerator();
        }

        public override string ToString()
        {
            return string.Join(";", _anschlüsse);
        }
    }
}
