using System.Resources.NetStandard;
using Talrovel.Translation.Model;

namespace Talrovel.Translation.ResX
{
    public static class ResxWriter
    {
        /// <summary>
        /// Schreibt die Einträge in dieser Reihenfolge als .resx-Datei; eine vorhandene Datei wird ersetzt.
        /// </summary>
        public static void Write(string resxFileName, TranslationItem[] items)
        {
            using var writer = new ResXResourceWriter(resxFileName);
            foreach (var item in items)
            {
                writer.AddResource(item.Key, item.Value);
            }
        }
    }
}
