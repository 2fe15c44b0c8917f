/*
 * Links chart value pairs to pipe sections. WertePaarMitTeilstrecke copies X and Y from a pair and
 * keeps its section in a settable property. DatenReiheMitTeilstrecke adds each item as a value pair
 * with its section to its series in input order.
 */
using System.Collections.Generic;

using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;

public class WertePaarMitTeilstrecke : WertePaar
{
    public WertePaarMitTeilstrecke(KeyValuePair<Teilstrecke, WertePaar> item) : base(item.Value.X, item.Value.Y)
    {
        Teilstrecke = item.Key;
    }

    public Teilstrecke Teilstrecke { get; set; }
}
    
public class DatenReiheMitTeilstrecke : DatenReihe
{
    public DatenReiheMitTeilstrecke(IEnumerable<KeyValuePair<Teilstrecke, WertePaar>> items)
    {
        foreach (var item in items)
        {
            WertePaare.Add(new WertePaarMitTeilstrecke(item));
        }
    }
}
