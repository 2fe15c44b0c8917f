/*
 * Holds six read-only strings that are set once by the constructor; equality and hashing use only
 * Id.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.Contracts
{
  public class RohrfolgeDetails
  {
    public RohrfolgeDetails(string id, string hersteller, string system, string lieferform, string dämmung, string name)
    {
      Id = id;
      Hersteller = hersteller;
      System = system;
      Lieferform = lieferform;
      Dämmung = dämmung;
      Name = name;
    }

    public string Id { get; }
    public string Hersteller { get; }
    public string System { get; }
    public string Lieferform { get; }
    public string Dämmung { get; }
    public string Name { get; }

    public override string ToString()
    {
      return $"{Id}: {Name}";
    }

    public override bool Equals(object obj)
    {
      // Null or any other type yields false, and two instances with the same Id but different Name
      // or Hersteller compare equal.
      if (!(obj is RohrfolgeDetails rohrfolgeDetails)) return false;
      return Id == rohrfolgeDetails.Id;
    }

    public override int GetHashCode()
    {
      // Requires a non-null Id, since calling GetHashCode on a null Id throws here.
      return Id.GetHashCode();
    }
  }
}
