/*
 * Abstract base for hot-water demand profiles with a name, description, temperature and a list of
 * draw-offs. The XmlInclude and KnownType attributes let that list hold ZusätzlicheEntnahme items
 * as well as Entnahme when serialized.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Tabellarisch;
using System.Runtime.Serialization;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung
{
    [XmlInclude(typeof(Entnahme))]
    [XmlInclude(typeof(ZusätzlicheEntnahme))]
    [KnownType(typeof(Entnahme))]
    [KnownType(typeof(ZusätzlicheEntnahme))]
    public abstract class Bedarfsprofil
    {
        protected Bedarfsprofil(Temperatur? warmwasserTemperatur = null)
        {
            // Every derived constructor shown passes no value, so the temperature is the
            // BerechnungsOptionen default, and XmlSerializer skips this get-only property.
            WarmwasserTemperatur = warmwasserTemperatur ?? BerechnungsOptionen.DefaultWarmwasserTemperatur;
        }

        public string Beschreibung { get; set; }
        /// <summary>
        /// This is never null, because a missing name yields an empty string, and subclasses
        /// override it.
        /// </summary>
        public virtual string EindeutigerName => Name ?? "";
        public virtual ObservableCollection<Entnahme> Entnahmen { get; set; } = new ObservableCollection<Entnahme>();
        public string Name { get; set; }
        public Temperatur WarmwasserTemperatur { get; }
        public abstract string TechnischeKurzBeschreibung { get; }
    }
}
