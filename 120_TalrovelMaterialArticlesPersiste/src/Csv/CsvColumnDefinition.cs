namespace Talrovel.Material.Articles.Persistence.Csv
{
    /// <summary>
    /// A column expected in a CSV file; names match case-insensitively. A required column that is
    /// missing from the header makes the read fail.
    /// </summary>
    public class CsvColumnDefinition
    {
        public CsvColumnDefinition(string name, bool required)
        {
            Name = name;
            Required = required;
        }

        public string Name { get; }

        public bool Required { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
