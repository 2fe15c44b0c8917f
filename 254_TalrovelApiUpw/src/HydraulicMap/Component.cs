/*
 * Holds one component's id, manufacturer, article number, two short texts and a read-only bag of
 * extra key/value data, all fixed at construction. The dictionary is kept by reference, so the
 * object behind it can still be changed by whoever created it.
 */
using System.Collections.Generic;

namespace Talrovel.Api.Upw.HydraulicMap
{
    public class Component
    {
        public Component(string id, string manufacturer, string articleNumber, string shortText1, string shortText2, IReadOnlyDictionary<string, string> dynamicData)
        {
            Id = id;
            Manufacturer = manufacturer;
            ArticleNumber = articleNumber;
            ShortText1 = shortText1;
            ShortText2 = shortText2;
            DynamicData = dynamicData;
        }

        public string Id { get; }

        public string Manufacturer { get; }

        public string ArticleNumber { get; }

        public string ShortText1 { get; }

        public string ShortText2 { get; }

        public IReadOnlyDictionary<string, string> DynamicData { get; }
    }
}
