/*
 * Holds a detected mixing system with its primary circuit and supplied circuits, and nests such
 * results as a tree built through AddChild.
 */
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Model;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Mischer {
    class MischSystemErkennungsErgebnis {
        internal MischSystem MischSystem { get; }
        private readonly List<MischSystemErkennungsErgebnis> _children = new List<MischSystemErkennungsErgebnis>();
        public MischSystemErkennungsErgebnis(IEnumerable<IZirkulationsKreis> versorgteKreise, IZirkulationsKreis primärKreis, MischSystem mischSystem) {
            VersorgteKreise = versorgteKreise;
            PrimärKreis = primärKreis;
            MischSystem = mischSystem;
        }

        public IEnumerable<MischSystemErkennungsErgebnis> Children => _children;
        public IEnumerable<IZirkulationsKreis> VersorgteKreise { get; }
        public IZirkulationsKreis PrimärKreis { get; set; }

        public void AddChild(MischSystemErkennungsErgebnis mischSystemErkennungsErgebnis) {
            _children.Add(mischSystemErkennungsErgebnis);
        }

        public IEnumerable<MischSystemErkennungsErgebnis> GetFlattenChildren() {
            // Yields all descendants depth-first, each child followed by its subtree, without this
            // node; children B (with child C) and D give B, C, D.
            return Children.SelectMany(schaltung => new[] { schaltung }.Concat(schaltung.GetFlattenChildren()));
        }
    }
}
