using Talrovel.Common.Utilities;

namespace Talrovel.Material.Articles.Persistence.Serializers.Excel
{
    /// <summary>
    /// Represents a Spreadsheet cell reference of the form X123 where X is a letter and 123 a 1-based row number
    /// </summary>
    public class CellReference : StrongType<string>
    {
        /// <summary>
        /// Holds the text as given; the form X123 is not checked here.
        /// </summary>
        public CellReference(string value) : base(value)
        {
        }
    }
}
