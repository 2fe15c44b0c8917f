using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// <para>Zustätzliche Merkmale für eine Hausanschlusgruppe.</para>
    /// </summary>
    [DataBlockDefinition(1, 0, "HausanschlussGruppeMerkmale")]
    public class DataBlockHausanschlussGruppeMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// <para>Druckverlust in der Wohnungszentrale der Trinkwasserinstallation.</para>
        /// </summary>
        public double DeltaPWz
        {
            // A plain double, so it reads as 0 when no value was ever stored.
            get => GetValue<double>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Druckverlust der Hausanschlussleitung vom Wasserversorger kommend.</para>
        /// </summary>
        public double DeltaPHal
        {
            get => GetValue<double>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Temperatur des Trinkwasser am Hausanschluss im Sommer.</para>
        /// </summary>
        public double? EintrittsTemperaturImSommer
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Temperatur des Trinkwasser am Hausanschluss im Winter.</para>
        /// </summary>
        public double? EintrittsTemperaturImWinter
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Vom Versorgungsunternehmen gewährleisteter Versorgungsdruck am Hausanschluss</para>
        /// </summary>
        public double? MindestVersorgungsdruck
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Gibt an, ob der Mindestversorgungsdruck nach den Regeln der Druckerhöhung ermittelt wird.</para>
        /// </summary>
        public bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln
        {
            // Null here means the flag was never set. This is not the same as false.
            get => GetValue<bool?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Der berechnete Mindestversorgungsdruck</para>
        /// </summary>
        public double? BerechneterMindestVersorgungsdruck
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Wasserhärte in Grad deutsche Härte</para>
        /// </summary>
        public double? Wasserhärte
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Gibt die geodätische Höhe des Hausanschluss an.</para>
        /// </summary>
        public double? GeodätischeHöhe
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Link auf das, die Hausanschlusleitung charakterisierende Datanorm-Datensatz.</para>
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Identifikation der Verlegevariante, die zur Deklarierung des Rohrs genutzt wird.</para>
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Identifikation des Rohrs, das berücksichtigt werden soll.</para>
        /// </summary>
        public string FestgelegteBauteilId
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// This registers the twelve fields of the house connection block. Each name must stay
        /// identical to its property, and each type must match the GetValue call in that property.
        /// </summary>
        public DataBlockHausanschlussGruppeMerkmale_1_0()
            : base()
        {
            // The two pressure losses are plain double, so an unset loss reads as 0. Every other
            // number in this block is nullable and reads as null when unset.
            AddPropertyDefinition("DeltaPWz", typeof(double));

            AddPropertyDefinition("DeltaPHal", typeof(double));

            AddPropertyDefinition("EintrittsTemperaturImSommer", typeof(double?));

            AddPropertyDefinition("EintrittsTemperaturImWinter", typeof(double?));

            // The supply pressure is kept three ways: a value entered by hand, a nullable flag for
            // how it is found, and a separate computed value. The flag is bool?, so besides true
            // and false it can also be unset.
            AddPropertyDefinition("MindestVersorgungsdruck", typeof(double?));

            AddPropertyDefinition("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", typeof(bool?));

            AddPropertyDefinition("BerechneterMindestVersorgungsdruck", typeof(double?));

            // The comment on the property gives the unit of the water hardness as degrees of
            // German hardness.
            AddPropertyDefinition("Wasserhärte", typeof(double?));

            AddPropertyDefinition("GeodätischeHöhe", typeof(double?));

            // These three product references use the same names and types as the ones in the
            // underfloor heating block.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));

            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));

            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
