/*
 * Entity Framework context for the KTS catalogue tables: Kv values, nominal widths, pipe types,
 * pump curves, thermo boxes and their pumps, piping, accessory sets, tanks and tank cascades, plus
 * one cascade view. ThermoTankMaterialResolver opens it with the default constructor.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Infrastructure;
using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Database
{
    public class KtsDatabase : DbContext
    {
        /// <summary>
        /// Reads the connection string named KtsDatabase from the application configuration.
        /// </summary>
        public KtsDatabase()
            : base("name=KtsDatabase")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Thrown if EF builds the model from Code First conventions instead of from mapping
            // metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<TblKvWert> TblKvWert { get; set; }
        public DbSet<tblNennweite> tblNennweite { get; set; }
        public DbSet<tblPumpenkennlinie> tblPumpenkennlinie { get; set; }
        public DbSet<tblRohrart> tblRohrart { get; set; }
        public DbSet<tblThermoBoxPumpe> tblThermoBoxPumpe { get; set; }
        public DbSet<tblVerrohrung> tblVerrohrung { get; set; }
        public DbSet<tblVerrohrungNennweiten> tblVerrohrungNennweiten { get; set; }
        public DbSet<tblThermoBox> tblThermoBox { get; set; }
        public DbSet<tblZubehoerSet> tblZubehoerSet { get; set; }
        public DbSet<tblZubehoerSetArtikel> tblZubehoerSetArtikel { get; set; }
        public DbSet<tblThermoTank> tblThermoTank { get; set; }
        public DbSet<tblThermoTankKaskade> tblThermoTankKaskade { get; set; }
        public DbSet<viewThermoTankKaskade> viewThermoTankKaskade { get; set; }
    
        /// <summary>
        /// The string must be a configuration name or an entity connection string that carries the
        /// model metadata; a plain provider string leads EF into OnModelCreating.
        /// </summary>
        public KtsDatabase(string connectionString)
            : base(connectionString)
        {
        }
    }
}
