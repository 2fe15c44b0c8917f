/*
 * Wraps one sqlite-net connection to the product database and runs caller-supplied SQL whose rows
 * map to ProductId. Open must be called before GetArtikelId. With no path, Open resolves the
 * database file under the application's ProgramData folder. Dispose closes the connection and
 * clears the field, which returns the object to its unopened state.
 */
namespace Talrovel.KTS.Material.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.KTS.Material.Contracts;
    using Talrovel.Studio.Engine.Resolver;

    using SQLite;

    /// <summary>
    /// The main repository, which deals with the VDI 3805 data.
    /// </summary>
    public class BauteilMerkmaleRepository : IDisposable
    {
        /// <summary>
        /// Defines the DefaultDatabase.
        /// </summary>
        private const string DefaultDatabase = @"Database\KtsData.db";

        /// <summary>
        /// Defines the _connection.
        /// </summary>
        private SQLiteConnection _connection;

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Dispose();
                // Clearing the field makes a second Dispose a no-op. Later queries then fail at
                // the Open check instead of using a disposed connection.
                _connection = null;
            }
        }

        /// <summary>
        /// Gets the artikel id.
        /// </summary>
        /// <param name="sql">The sql<see cref="string"/>.</param>
        /// <param name="sqlParams">The sqlParams<see cref="object[]"/>.</param>
        /// <returns>The <see cref="IEnumerable{ProductId}"/>.</returns>
        public IEnumerable<ProductId> GetArtikelId(string sql, params object[] sqlParams)
        {
            if (_connection == null)
            {
                throw new InvalidOperationException("Open vergessen?");
            }

            // sqlite-net binds sqlParams to the ? placeholders in order and fills ProductId
            // properties from the columns with matching names.
            return _connection.Query<ProductId>(sql, sqlParams);
        }

        /// <summary>
        /// Gets the database file name.
        /// </summary>
        /// <returns>The <see cref="string"/>.</returns>
        public string GetDatabaseFileName()
        {
            var applicationFolders = ServiceLocator.Resolve<IApplicationFolders>();
            // For example, a ProgramData folder of C:\ProgramData yields
            // C:\ProgramData\Database\KtsData.db.
            return Path.Combine(applicationFolders.ProgramData, DefaultDatabase);
        }

        /// <summary>
        /// The Open.
        /// </summary>
        /// <param name="databasePath">The databasePath<see cref="string"/>.</param>
        public void Open(string databasePath = null)
        {
            // The true argument tells sqlite-net to store DateTime values as ticks.
            _connection = new SQLiteConnection(databasePath ?? GetDatabaseFileName(), true);
        }
    }
}
