using System;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  /// <summary>
  /// The identity of a drawing document, kept in its object repository; a copy saved under a new
  /// name gets a new one.
  /// </summary>
  public class CadDocumentGuid
  {
    public Guid Guid { get; set; } = Guid.NewGuid();
  }
}
