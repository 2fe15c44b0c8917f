namespace Talrovel.Material.TechnicalData.Exceptions
{
    /// <summary>
    ///     Exception for missing data
    /// </summary>
    public class MissingDataException : ProductDataException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="MissingDataException" /> class.
        /// </summary>
        /// <param name="datensatz">
        ///     The datensatz.
        /// </param>
        /// <param name="propertyName">
        ///     Name of the property.
        /// </param>
        public MissingDataException(string datensatz, string propertyName)
            : base($"Für den Datensatz '{datensatz}' ist kein Wert für die Eigenschaft '{propertyName}' angegeben.")
        {
        }
    }
}
