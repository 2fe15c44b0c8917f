using Talrovel.Common.Utilities;

namespace Talrovel.Material.Articles.Persistence.Serializers.Excel
{
    /// <summary>
    /// Describes a column name of form "A", "B", ..., "AA", "AB", ...
    /// </summary>
    public class ColumnName : StrongType<string>
    {
        /// <summary>
        /// The letter form is not validated here.
        /// </summary>
        public ColumnName(string value) : base(value)
        {
        }
    }
}
