/*
 * Describes a supply area by its supply and return sections and the circuits it serves, and links
 * areas into a tree of children. The constructor copies the inputs into lists and derives the
 * combined sections and the distinct built-in parts once. Later edits to those lists do not update
 * Teilstrecken or Einbauteile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Model
{
    [System.Serializable]
    public class VersorgungsBereich
    {
        public VersorgungsBereich(IEnumerable<FluidTeilstrecke> vorlaufTeilstrecken, IEnumerable<FluidTeilstrecke> rücklaufTeilstrecken, IEnumerable<IZirkulationsKreis> versorgteKreise)
        {
            VersorgteKreise = versorgteKreise.ToList();
            VorlaufTeilstrecken = vorlaufTeilstrecken.ToList();
            RücklaufTeilstrecken = rücklaufTeilstrecken.ToList();
            // Supply sections come first, then return sections; a section given in both lists
            // appears twice.
            Teilstrecken = VorlaufTeilstrecken.Concat(RücklaufTeilstrecken).ToList();
            // Built-in parts shared by several sections are kept once, based on the parts' own
            // equality.
            Einbauteile = Teilstrecken.SelectMany(t => t.Einbauteile).Distinct().ToArray();
        }

        readonly List<VersorgungsBereich> _children = new List<VersorgungsBereich>();

        public List<IZirkulationsKreis> VersorgteKreise { get; }

        public List<FluidTeilstrecke> VorlaufTeilstrecken { get; }

        public List<FluidTeilstrecke> RücklaufTeilstrecken { get; }

        public List<FluidTeilstrecke> Teilstrecken { get; }

        public Einbauteil[] Einbauteile { get; }

        public IReadOnlyCollection<VersorgungsBereich> Children => _children;

        public override string ToString()
        {
            return "Kreise: " + string.Join(",", VersorgteKreise.Select(kr => kr.Id)) + ", Vorlauf: " + string.Join(",", VorlaufTeilstrecken.Select(ts => ts.TeilstreckenId)) + ", Rücklauf: " + string.Join(",", RücklaufTeilstrecken.Select(ts => ts.TeilstreckenId));
        }

        /// <summary>
        /// Nothing checks for duplicates or for adding an area below itself, so callers must keep
        /// the structure a tree.
        /// </summary>
        public void AddChild(VersorgungsBereich versorgungsBereich)
        {
            _children.Add(versorgungsBereich);
        }

        public IEnumerable<VersorgungsBereich> GetFlattenChildren()
        {
            // Yields this area first, then each child's subtree in insertion order (pre-order),
            // and it is evaluated lazily.
            return new[] {this}.Concat(Children.SelectMany(vb => vb.GetFlattenChildren()));
        }
    }
}
