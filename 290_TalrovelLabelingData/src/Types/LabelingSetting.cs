namespace Talrovel.Labeling.Data.Types
{
    /// <summary>
    /// Beschriftungseinstellungen für einen Elementtyp
    /// </summary>
    public class LabelingSetting
    {
        /// <summary>
        /// Id des zu beschriftenden Elementairs
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Kommasession Liste der Merkmale, die in der Beschriftung ausgegeben werden sollen.
        /// </summary>
        [TemplateProperty("Merkmale")]
        public string Merkmale { get; set; }

        /// <summary>
        /// Formatstring, der beim Ausgabe der Merkmale in der Beschriftung verwedent werden soll.
        /// Siehe String.Format().
        /// </summary>
        [TemplateProperty("MerkmalFormat")]
        public string MerkmalFormat { get; set; }

        public virtual void Assign(LabelingSetting other)
        {
            Id = other.Id;
            Merkmale = other.Merkmale;
            MerkmalFormat = other.MerkmalFormat;
        }
    }
}
