/*
 * Holds the outcome of creating tables as an int per mapped type; the internal constructor means
 * instances are only created inside this assembly.
 */
namespace SQLite
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the result of a CreateTable call.
    /// </summary>
    public class CreateTablesResult
    {
        #region Constructors and Destructors.

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateTablesResult"/> class.
        /// </summary>
        internal CreateTablesResult()
        {
            // Results starts empty and has a private setter, so callers never see it null.
            this.Results = new Dictionary<Type, int>();
        }

        #endregion

        #region Public Properties.

        /// <summary>
        /// Gets the results.
        /// </summary>
        public Dictionary<Type, int> Results { get; private set; }

        #endregion
    }
}
