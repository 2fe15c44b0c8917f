/*
 * One entry of the tank-count list. Equality and hash follow Anzahl alone, so selections compare
 * by count, and a null Anzahl stands for the 'wird berechnet...' entry.
 */
namespace Talrovel.KTS.UI.ViewModels.Controls
{
  public class ThermoTankAnzahlViewModel
  {
    protected bool Equals(ThermoTankAnzahlViewModel other)
    {
      return Anzahl == other.Anzahl;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      if (obj.GetType() != GetType())
      {
        return false;
      }

      return Equals((ThermoTankAnzahlViewModel)obj);
    }

    public override int GetHashCode()
    {
      return Anzahl.GetHashCode();
    }

    public int? Anzahl { get; set; }

    public override string ToString()
    {
      // A null count shows the placeholder text; otherwise it shows digits, so 3 gives "3".
      if (Anzahl == null)
        return "wird berechnet...";
      return $"{Anzahl:D}";
    }
  }
}
