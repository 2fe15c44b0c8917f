namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties {
    // The progress text of 209's design preparation (AbwasserDimensionierungsVorbereitungsService), which reads it from here.
    public partial class Resources {

        public static string AbwasserDimensionierungsVorbereitungsService_AbwasserDimensionierungsVorbereitungsService_Auslegung_vorbereiten {
            get {
                return ResourceManager.GetString("AbwasserDimensionierungsVorbereitungsService_AbwasserDimensionierungsVorbereitungsService_Auslegung_vorbereiten", resourceCulture);
            }
        }
    }
}
