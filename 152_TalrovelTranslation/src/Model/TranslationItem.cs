namespace Talrovel.Translation.Model
{
    /// <summary>
    /// Ein Eintrag einer Übersetzungsdatei (.resx): Schlüssel und übersetzter Text.
    /// </summary>
    public class TranslationItem
    {
        public string Key { get; }

        public string Value { get; }

        public TranslationItem(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
