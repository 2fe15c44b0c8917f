using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data
{
    /// <summary>
    /// Beschriftungsengine
    /// </summary>
    public class LabelingEngine
    {
        private readonly ILabelingTemplate _labelingTemplate;
        private readonly ILabelingDataProvider _labelingDataProvider;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="labelingDataProvider">Datenprovider für die Beschriftung</param>
        /// <param name="labelingTemplate">Vorlage für die Beschriftung</param>
        public LabelingEngine(ILabelingDataProvider labelingDataProvider,
            ILabelingTemplate labelingTemplate)
        {
            _labelingDataProvider = labelingDataProvider;
            _labelingTemplate = labelingTemplate;
        }

        /// <summary>
        /// Beschriftung von Autocad oder Revit-Elementen
        /// </summary>
        /// <param name="id">ID des Autocad oder Revit-Elementes</param>
        /// <param name="forceLabeling">Flag, ob Beschriftung auch für per default aus gewissen
        /// Elementen nicht generierte Beschriftung generiert werden soll.</param>
        /// <returns>Array welches den Beschriftungstext beinhaltet.</returns>
        /// <remarks>Es wird immer ein Array zurückgegeben, welches genau so viele Einträge hat,
        /// wie in der Beschriftungszeichnung AnzeigeNamen defininiert sind. Ist der Eintrag null, so wird keine
        /// Beschriftung für diesen Eintrag erzeugt. Ist der Eintrag leer, so wird die Beschriftung vorhandener
        /// Beschriftung gelöscht od. unverändert gelassen.</remarks>
        public string[] GetLabelingText(string id,
            bool forceLabeling)
        {
            var typeName = _labelingDataProvider.TryGetBeschriftungsObjektTypName(id);
            var setting = _labelingTemplate.GetLabelingSetting(typeName);
            var mergedLabelingTexts = _labelingDataProvider.GetBeschriftungsText(id, 
                setting.Merkmale, 
                setting.MerkmalFormat, 
                forceLabeling);
            var labelingTexts = mergedLabelingTexts.Split(';');
            return labelingTexts;
        }
    }
}
