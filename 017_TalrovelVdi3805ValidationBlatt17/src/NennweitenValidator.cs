/*
 * Reports every VentilGrunddaten record under the root that has no NennweiteDn value, naming its
 * parent record and its Index.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Blatt17
{
  [Blattnummer(17)]
  public class NennweitenValidator : IValidator
  {
    public string Name => "Nennweiten";
    public bool Active => true;

    public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
    {
      // Where and Select run lazily, so the messages are built only when the caller enumerates the
      // result, and built anew on each enumeration.
      return root.GetFlattenSubRecords().OfType<VentilGrunddaten>().ToArray().Where(g => !g.NennweiteDn.HasValue)
        .Select(r => new Vdi3805Message(
          string.Format($"Armatur hat keine Nennweite: {r.ParentRecord} (Index {r.Index})"),
          r));
    }
  }
}
