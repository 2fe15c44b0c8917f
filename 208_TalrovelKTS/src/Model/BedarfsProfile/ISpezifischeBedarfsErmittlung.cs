namespace Talrovel.KTS.Model.BedarfsProfile
{
  public interface ISpezifischeBedarfsErmittlung
  {
    /// <summary>
    /// Berechnet den spezifischen Bedarf anhand der Bezugsgröße.
    ///</summary>
    double GetSpezifischenBedarfInLtrProBezugMalTag(double bezugsGroesse);
  }
}
