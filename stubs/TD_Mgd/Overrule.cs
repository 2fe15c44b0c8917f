// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespaces Teigha.Runtime and Teigha.GraphicsInterface):
// overrules, by which a plug-in changes how entities are drawn. There is no host display here: the
// registrations and the global switch are kept; Drawable.WorldDraw is the host's display pass, which hands the
// drawable to the first drawable overrule registered for its class while overruling is on. A drawable overrule's
// base draw draws nothing more.
using System.Collections.Generic;

namespace Teigha.Runtime {
    public abstract class Overrule : RXObject {
        internal static readonly List<KeyValuePair<RXClass, Overrule>> Registered = new List<KeyValuePair<RXClass, Overrule>>();

        public static bool Overruling { get; set; }

        public static void AddOverrule(RXClass targetClass, Overrule overrule, bool addAtLast) {
            var entry = new KeyValuePair<RXClass, Overrule>(targetClass, overrule);
            if (addAtLast) Registered.Add(entry); else Registered.Insert(0, entry);
        }
    }
}

namespace Teigha.GraphicsInterface {
    public abstract class Drawable {
        public bool WorldDraw(WorldDraw wd) {
            if (!Runtime.Overrule.Overruling) return true;
            var ownClass = Runtime.RXClass.GetClass(GetType());
            foreach (var entry in Runtime.Overrule.Registered)
                if (entry.Value is DrawableOverrule overrule && ownClass.IsDerivedFrom(entry.Key))
                    return overrule.WorldDraw(this, wd);
            return true;
        }
    }

    public abstract class DrawableOverrule : Runtime.Overrule {
        public virtual bool WorldDraw(Drawable drawable, WorldDraw wd) => true;
    }
}
