/*
 * Strategy contract that returns a specific demand, in litres per reference unit per day.
 */
namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    public interface ISpezifischeBedarfsErmittlung
    {
        double GetSpezifischenBedarfInLtrProBezugMalTag(double bezugsGroesse);
    }
}
