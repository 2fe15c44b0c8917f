/*
 * Wraps a global article together with its technical products and gives it value equality. Two
 * instances are equal exactly when their GlobalArticle values are equal. Produkte plays no part in
 * equality or hashing, so articles with different product arrays still compare equal.
 */
using System;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Material.TechnicalData
{
  public class TechnicalArticle : IEquatable<TechnicalArticle>
  {
    public IGlobalArticle GlobalArticle { get; }
    public IProdukt[] Produkte { get; }

    public TechnicalArticle(IGlobalArticle globalArticle, IProdukt[] produkte)
    {
      GlobalArticle = globalArticle;
      Produkte = produkte;
    }

    public bool Equals(TechnicalArticle other)
    {
      if (ReferenceEquals(other, null))
      {
        return false;
      }
      if (ReferenceEquals(this, other))
      {
        return true;
      }

      return Equals(GlobalArticle, other.GlobalArticle);
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // Because of this exact type check, an instance of a derived class never equals a plain
      // TechnicalArticle, even when both have the same GlobalArticle.
      if (obj.GetType() != GetType())
      {
        return false;
      }

      return Equals((TechnicalArticle)obj);
    }

    public override int GetHashCode()
    {
      return GlobalArticle?.GetHashCode() ?? 0;
    }

    public static bool operator ==(TechnicalArticle left, TechnicalArticle right)
    {
      return Equals(left, right);
    }

    public static bool operator !=(TechnicalArticle left, TechnicalArticle right)
    {
      return !Equals(left, right);
    }
  }
}
