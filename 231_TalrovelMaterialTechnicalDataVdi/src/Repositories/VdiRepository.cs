/*
 * Resolves a Datanorm link for a TGA number. It picks the one header record that matches sheet
 * number, manufacturer name and revision date text, then searches that record's nested TGA numbers
 * with a '?' wildcard match. It takes the Datanorm number of the first article-number entry and
 * pairs it with the manufacturer number the injected mapping holds for that header. A failure at
 * any step returns null.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Repositories
{
  public class VdiRepository : IVdiRepository
  {
    private readonly Vdi3805Library _vdi3805Library;
    private readonly IReadOnlyDictionary<Vorlaufdatensatz, string> _herstellerMapping;

    public VdiRepository(Vdi3805Library vdi3805Library, IReadOnlyDictionary<Vorlaufdatensatz, string> herstellerMapping)
    {
      _vdi3805Library = vdi3805Library;
      _herstellerMapping = herstellerMapping;
    }

    public DatanormLink? TryGetDatanormLink(int blattNummer, string herstellerName, string revisionsDatum, string tgaNummer)
    {
      var vdsRecords = _vdi3805Library.Records.OfType<Vorlaufdatensatz>();
      // SingleOrDefault throws InvalidOperationException if two headers match all three keys.
      var vds = vdsRecords.SingleOrDefault(vds => vds.BlattNummer == blattNummer
                                                      && vds.Herstellername == herstellerName
                                                      && vds.RevisionsdatumDerDatei == revisionsDatum);
      
      if(vds == null)
        return null;

      var tgaNummern = vds.GetFlattenSubRecords().OfType<TgaNummer>();
      var matchingTgaNummern = tgaNummern.Where(tgan => Matches(tgan.Nummer, tgaNummer));
      // Zero matches and several ambiguous matches both give null.
      if (matchingTgaNummern.Count() != 1)
        return null;

      var articleNumber = matchingTgaNummern.Single().SubRecords.OfType<Artikelnummern>().FirstOrDefault()?.DatanormNummer;
      if (articleNumber == null)
        return null;

      // The indexer throws KeyNotFoundException when the header has no mapping entry; only an
      // entry holding null reaches the next check.
      var herstellerNummer = _herstellerMapping[vds];
      if(herstellerNummer == null)
        return null;

      var result = new DatanormLink(herstellerNummer, articleNumber);
      return result;
    }

    /// <summary>
    /// A '?' in either string matches any character, and the lengths must be equal, so the mask
    /// "4?23" matches "4123" but not "41234".
    /// </summary>
    private bool Matches(string tgaNummer, string mask)
    {
      if (tgaNummer.Length != mask.Length)
        return false;

      #region Lookup / Idea
      // tgaNummer "5023" != mask "4023"
      // tgaNummer "5023" == mask "5023"
      // tgaNummer "5023" == mask "50?3"
      // tgaNummer "4023" != mask "40?2"
      #endregion

      for (int i = 0; i < tgaNummer.Length; i++)
      {
        if (tgaNummer[i] == '?')
          continue;
        if (mask[i] == '?')
          continue;

        if (tgaNummer[i] != mask[i])
          return false;
      }

      return true;
    }
  }
}
