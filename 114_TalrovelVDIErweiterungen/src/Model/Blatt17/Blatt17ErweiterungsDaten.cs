using System.Collections.Generic;

namespace Talrovel.VDIErweiterungen.Model.Blatt17
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt17.
    /// </summary>
    public class Blatt17ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<AuslegungsBereichArmaturMitAntrieb> AuslegungsBereiche { get; set; } = new List<AuslegungsBereichArmaturMitAntrieb>();

        public List<EntnahmeArmaturErweiterung> EntnahmeArmaturErweiterungen { get; set; } = new List<EntnahmeArmaturErweiterung>();

        public List<RingleitungsArmaturErweiterung> RingleitungsArmaturErweiterungen { get; set; } = new List<RingleitungsArmaturErweiterung>();

        public List<SicherheitsTrennstationErweiterung> SicherheitsTrennstationErweiterungen { get; set; } = new List<SicherheitsTrennstationErweiterung>();

        public List<DruckverlustKennlinienErweiterung> DruckverlustKennlinienErweiterungen { get; set; } = new List<DruckverlustKennlinienErweiterung>();

        public List<DrosselarmaturMitAntriebErweiterung> DrosselarmaturMitAntriebErweiterungen { get; set; } = new List<DrosselarmaturMitAntriebErweiterung>();
    }

    public class DrosselarmaturMitAntriebErweiterung : TechnischeDatenErweiterung
    {
    }

    public class DruckverlustKennlinienErweiterung : TechnischeDatenErweiterung
    {
    }

    public class EntnahmeArmaturErweiterung : TechnischeDatenErweiterung
    {
    }

    public class RingleitungsArmaturErweiterung : TechnischeDatenErweiterung
    {
    }

    public class SicherheitsTrennstationErweiterung : TechnischeDatenErweiterung
    {
    }
}
