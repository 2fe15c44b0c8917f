/*
 * An object or a point that a message refers to: by ID for an object, by its coordinates for a
 * point, with its selection state. Written from its callers (the pipe-work checkers of DPNI and the
 * heating-load messages, DHCIMsg, which hands a null last argument; HHInstance's counterparts, by link).
 */
namespace Talrovel.Interface.Global
{
    public class TalrovelSelectedObject
    {
        public TalrovelSelectedObject(SelectionType type, string id, double x, double y, double z,
            SelectionState state = SelectionState.Selected, object source = null)
        {
            Type = type;
            ID = id;
            X = x;
            Y = y;
            Z = z;
            State = state;
            Source = source;
        }

        /// <summary>An object of a CAD document by its link (the heat-load program's counterpart selection).</summary>
        public TalrovelSelectedObject(SelectionType type, ObjectLink link, double x, double y, double z,
            SelectionState state = SelectionState.Selected)
            : this(type, link?.ToString(), x, y, z, state, link)
        {
        }

        public SelectionType Type { get; }
        public string ID { get; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public SelectionState State { get; }
        public object Source { get; }
    }
}
