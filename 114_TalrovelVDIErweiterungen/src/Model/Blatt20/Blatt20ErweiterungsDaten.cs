using System.Collections.Generic;

namespace Talrovel.VDIErweiterungen.Model.Blatt20
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt20.
    /// </summary>
    public class Blatt20ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<TrinkwasserErwärmer> TrinkwasserErwärmer { get; set; } = new List<TrinkwasserErwärmer>();

        public List<FrischwasserstationDaten> Frischwasserstationen { get; set; } = new List<FrischwasserstationDaten>();

        public List<KaltwasserKühlerDaten> KaltwasserKühlerDaten { get; set; } = new List<KaltwasserKühlerDaten>();

        public List<ThermoTankDaten> ThermoTankDaten { get; set; } = new List<ThermoTankDaten>();

        public List<ThermoBoxDaten> ThermoBoxDaten { get; set; } = new List<ThermoBoxDaten>();
    }

    public class FrischwasserstationDaten : TechnischeDatenErweiterung
    {
    }

    public class KaltwasserKühlerDaten : TechnischeDatenErweiterung
    {
    }

    public class ThermoBoxDaten : TechnischeDatenErweiterung
    {
    }

    public class ThermoTankDaten : TechnischeDatenErweiterung
    {
    }

    public class TrinkwasserErwärmer : TechnischeDatenErweiterung
    {
    }
}
