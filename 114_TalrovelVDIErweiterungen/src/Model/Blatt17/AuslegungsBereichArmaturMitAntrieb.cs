using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.VDIErweiterungen.Model.Blatt17;

public class AuslegungsBereichArmaturMitAntrieb : TechnischeDatenErweiterung
{
    /// <summary>
    /// Der kleinste 1/100 Stellbereich des zu betrachtenden Ventiles
    /// </summary>
    public KvWert? KvWertMin { get; set; }
    /// <summary>
    /// Der größte 99/100 Stellbereich des zu betrachtenden Ventiles
    /// </summary>
    public KvWert KvWertMax { get; set; }
}
