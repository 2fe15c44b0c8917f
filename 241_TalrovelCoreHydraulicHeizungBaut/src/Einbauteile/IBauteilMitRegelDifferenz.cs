/*
 * Contract for parts holding a nullable RegelDifferenz and a default-taking setter.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

public interface IBauteilMitRegelDifferenz
{
    double? RegelDifferenz { get; set; }

    void SetRegelDifferenz(double defaultRegelDifferenz);
}
