namespace Talrovel.VDI3805.Enums
{
    /// <summary>
    /// Indiziert die Beziehung des übergeordneten Datensatzes zu dessen untergeordneten Datensätzen
    /// </summary>
    public enum RecordRelation
    {
        /// <summary>
        /// Genau einer
        /// </summary>
        One,
        /// <summary>
        /// Bis unendlich
        /// </summary>
        OneOrMore,
        /// <summary>
        /// Null oder einer
        /// </summary>
        NoOrOne,
        /// <summary>
        /// Null bis unendlich
        /// </summary>
        NoOrOneOrMore
    }
}
