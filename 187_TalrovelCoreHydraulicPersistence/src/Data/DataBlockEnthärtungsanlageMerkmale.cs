/*
 * A typed view over a DataBlock that stores its values under string keys through GetValue and
 * SetValue. The constructor registers all fifteen keys with AddPropertyDefinition. The attribute
 * tags the class with 1 and 0 and the name "EnthärtungsanlageMerkmale". Five leading nullable
 * doubles and ZielWasserhärte are specific to this block. The remaining keys reuse names and types
 * also found in the EinzelVerbraucher and EntnahmeSpülventil blocks.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The name in the attribute differs from the file name's spelling only by the class suffix
    /// _1_0, which the attribute expresses as 1, 0.
    /// </summary>
    [DataBlockDefinition(1, 0, "EnthärtungsanlageMerkmale")]
    public class DataBlockEnthärtungsanlageMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// The five Festgelegte numeric keys from here are double?, so each can be unset as null
        /// independently.
        /// </summary>
        public double? FestgelegterNenndurchfluss
        {
            get { return GetValue<double?>("FestgelegterNenndurchfluss"); }
            set { SetValue("FestgelegterNenndurchfluss", value); }
        }

        public double? FestgelegterMaxDruckverlust
        {
            get { return GetValue<double?>("FestgelegterMaxDruckverlust"); }
            set { SetValue("FestgelegterMaxDruckverlust", value); }
        }

        public double? FestgelegteMaxGeschwindigkeit
        {
            get { return GetValue<double?>("FestgelegteMaxGeschwindigkeit"); }
            set { SetValue("FestgelegteMaxGeschwindigkeit", value); }
        }

        /// <summary>
        /// This key is spelled FestgelegterKvWert in all three places; the literals have to stay
        /// identical.
        /// </summary>
        public double? FestgelegterKvWert
        {
            get { return GetValue<double?>("FestgelegterKvWert"); }
            set { SetValue("FestgelegterKvWert", value); }
        }

        public double? FestgelegteSchaltdruckdifferenz
        {
            get { return GetValue<double?>("FestgelegteSchaltdruckdifferenz"); }
            set { SetValue("FestgelegteSchaltdruckdifferenz", value); }
        }

        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// ZielWasserhärte is a plain double, not double?, and the constructor registers it with
        /// typeof(double) to match. It is the one non-nullable number in the block.
        /// </summary>
        public double ZielWasserhärte
        {
            get { return GetValue<double>("ZielWasserhärte"); }
            set { SetValue("ZielWasserhärte", value); }
        }
        /// <summary>
        /// Unlike the blocks above, AbflusskennzahlId, Anschlusswert and MindestNennweite come
        /// before AusstattungsMusterId here. Only the literals matter for lookup, not the
        /// declaration order.
        /// </summary>
        public string FestgelegteAbflusskennzahlId
        {
            get { return GetValue<string>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }
        public double? FestgelegterAnschlusswert
        {
            get { return GetValue<double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }
        /// <summary>
        /// This is the only integer-typed key, and it is registered below as int?.
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
        }

        public string AusstattungsMusterId
        {
            get { return GetValue<string>("AusstattungsMusterId"); }
            set { SetValue("AusstattungsMusterId", value); }
        }
        public string VorwandSystemId
        {
            get { return GetValue<string>("VorwandSystemId"); }
            set { SetValue("VorwandSystemId", value); }
        }
        /// <summary>
        /// DurchflussBerechnungsTyp is declared last here, while the EinzelVerbraucher blocks
        /// declare it fifth.
        /// </summary>
        public string DurchflussBerechnungsTyp
        {
            get { return GetValue<string>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        /// <summary>
        /// The registrations follow the property order one to one. Any key added above needs its
        /// own line here with the same literal and type.
        /// </summary>
        public DataBlockEnthärtungsanlageMerkmale_1_0() : base()
        {
            AddPropertyDefinition("FestgelegterNenndurchfluss", typeof(double?));
            AddPropertyDefinition("FestgelegterMaxDruckverlust", typeof(double?));
            AddPropertyDefinition("FestgelegteMaxGeschwindigkeit", typeof(double?));
            AddPropertyDefinition("FestgelegterKvWert", typeof(double?));
            AddPropertyDefinition("FestgelegteSchaltdruckdifferenz", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            // typeof(double) matches the non-nullable getter GetValue<double>.
            AddPropertyDefinition("ZielWasserhärte", typeof(double));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
        }
    }
}
