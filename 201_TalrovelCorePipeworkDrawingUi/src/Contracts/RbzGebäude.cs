/*
 * Building record with get-only id, name and Geschosse, displayed as the name followed by a
 * zero-padded id.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Pipework.Drawing.Ui.Contracts;

public class RbzGebäude
{
    public int Id { get; }

    public string FormattedId => GetFormattedId(Id);

    public string Name { get; }

    public IEnumerable<RbzGeschoss> Geschosse { get; }

    public RbzGebäude(int id, string name, IEnumerable<RbzGeschoss> geschosse)
    {
        Id = id;
        Name = name;
        Geschosse = geschosse.ToArray();
    }

    /// <summary>
    /// Pads to at least two digits: 7 gives "07", 123 stays "123", -7 gives "-7" and 0 gives "00".
    /// </summary>
    public static string GetFormattedId(int id) => string.Format("{0:00;-0;00}", id);

    public override string ToString() => Name + " (" + FormattedId + ")";
}
