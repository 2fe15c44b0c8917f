/*
 * Contract for part-list sources tied to a document: whether lists can be read, and enumerating
 * them.
 */
using System.Collections.Generic;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services;

namespace Talrovel.Core.Partslist.Generator.DocumentProvider
{
  public interface IMaterialProvider
  {
    bool CanReadPartListFiles { get; }
    string DocumentFileName { get; }
    IEnumerable<DocumentStücklistenFile> GetStücklisten();
  }
}
