using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Installation
{
  /// <summary>
  /// A product derivative such as "DE-N": the assortment ("DE") and the installation
  /// specification ("N"), joined by '-'. Two derivatives are equal when their ids are.
  /// </summary>
  public sealed partial class Derivat : IEquatable<Derivat>
  {
    public Derivat(string id)
    {
      Id = id ?? throw new ArgumentNullException(nameof(id));
      int separator = id.LastIndexOf('-');
      Sortiment = separator < 0 ? id : id.Substring(0, separator);
      InstallationSpezification = separator < 0 ? string.Empty : id.Substring(separator + 1);
    }

    public string Id { get; }

    public string Sortiment { get; }

    public string InstallationSpezification { get; }

    public bool Equals(Derivat other) => !(other is null) && string.Equals(Id, other.Id, StringComparison.OrdinalIgnoreCase);

    public override bool Equals(object obj) => Equals(obj as Derivat);

    public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Id);

    public static bool operator ==(Derivat left, Derivat right) => Equals(left, right);

    public static bool operator !=(Derivat left, Derivat right) => !Equals(left, right);

    public override string ToString() => Id;

    public static readonly Derivat DE_N = new Derivat("DE-N");
    public static readonly Derivat DE_K = new Derivat("DE-K");
    public static readonly Derivat DE_G = new Derivat("DE-G");
    public static readonly Derivat CH_N = new Derivat("CH-N");
    public static readonly Derivat DE_X = new Derivat("DE-X");

    /// <summary>The derivatives a material configuration can name (see MaterialConfigId).</summary>
    public static IEnumerable<Derivat> VerfügbareDerivate => new[] { DE_N, DE_K, DE_G, CH_N, DE_X };

    /// <summary>The known derivative with this id, or null when the id names none.</summary>
    public static Derivat TryGet(string id) => VerfügbareDerivate.FirstOrDefault(d => d.Id.Equals(id, StringComparison.OrdinalIgnoreCase));
  }
}
