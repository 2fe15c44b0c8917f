/*
 * Holds label settings per trade in a dictionary keyed by LabelingTradeId and stores them as XML
 * with DataContractSerializer. The private dictionary is the only data member, so it is all that
 * Load and Save read and write. AddSetting inserts or replaces an entry, and GetSetting never
 * returns null.
 */
using Talrovel.Core.EntityModel;
using Talrovel.Labeling.CalculationResultProvider;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Xml;

namespace Talrovel.Core.Beschriftung.Services
{
    /// <summary>
    /// This namespace must stay the same, or files written earlier no longer match on Load.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Talrovel.Core.Beschriftung.CalculationResultProvider")]
    public class LabellingSettings
    {
        public static LabellingSettings Load(string filename)
        {
            var serializer = CreateSerializer();
            // DTDs are rejected and external resources are not resolved while reading.
            using (var reader = new XmlTextReader(filename) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
            {
                return (LabellingSettings)serializer.ReadObject(reader);
            }
        }

        public static void Save(string filename, LabellingSettings settings)
        {
            var serializer = CreateSerializer();
            // Overwrites the file with indented UTF-8 XML.
            using (var writer = new XmlTextWriter(filename, Encoding.UTF8) { Formatting = Formatting.Indented })
            {
                serializer.WriteObject(writer, settings);
            }
        }

        public void AddSetting(LabelingTradeId labelingTradeId, bool nurUngünstigsterFließweg, bool nurDimensionsSprünge, string selectedTemplate)
        {
            AddSetting(labelingTradeId, new LabelingSettingItem
            {
                HydraulicLabelingParams = new HydraulicLabelingParams()
                {
                    NurDimensionsSprünge = nurDimensionsSprünge,
                    NurUngünstigsterFließweg = nurUngünstigsterFließweg
                },
                SelectedTemplateName = selectedTemplate
            });
        }

        public void AddSetting(LabelingTradeId labelingTradeId, LabelingSettingItem setting)
        {
            if (_tradeLabellingParameter.ContainsKey(labelingTradeId))
            {
                _tradeLabellingParameter[labelingTradeId] = setting;
            }
            else
            {
                _tradeLabellingParameter.Add(labelingTradeId, setting);
            }
        }

        /// <summary>
        /// An unknown trade gets a default entry with an empty template name; the entry is stored,
        /// so a later Save writes it.
        /// </summary>
        public LabelingSettingItem GetSetting(LabelingTradeId labelingTradeId)
        {
            if (!_tradeLabellingParameter.TryGetValue(labelingTradeId, out var result))
            {
                result = new LabelingSettingItem { HydraulicLabelingParams = new HydraulicLabelingParams(), SelectedTemplateName = string.Empty };
                _tradeLabellingParameter[labelingTradeId] = result;
            }

            return result;
        }

        private static DataContractSerializer CreateSerializer()
        {
            return new DataContractSerializer(typeof(LabellingSettings));
        }
        /// <summary>
        /// On Load the serializer fills this field from the XML without running the initializer,
        /// even though the field is readonly.
        /// </summary>
        [DataMember()]
        private readonly IDictionary<LabelingTradeId, LabelingSettingItem> _tradeLabellingParameter = new Dictionary<LabelingTradeId, LabelingSettingItem>();

    }
}
