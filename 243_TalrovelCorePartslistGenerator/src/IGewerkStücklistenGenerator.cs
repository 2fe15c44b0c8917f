/*
 * Contract for building one trade's part list from a design result while raising progress events,
 * plus a delegate mapping a project directory to source document paths.
 */
using System.Collections.Generic;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Partslist.Generator
{
  public delegate IEnumerable<string> GetStücklistenSourceDocuments(string projectDirectory);


  public interface IGewerkStücklistenGenerator
  {
    Stückliste ErzeugeStückliste(IAuslegungsErgebnis ergebnis, string gewerkId, string documentFileNameWithoutPath);
    event System.EventHandler<ProgressEvent> Progress;
  }
}
