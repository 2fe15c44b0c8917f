/*
 * Entity Framework context for demand profiles and their time intervals, with the model taken from
 * existing mapping metadata rather than built by Code First.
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
    public class BedarfsprofileDatabase : DbContext
    {
        public DbSet<TblBedarfsintervall> Bedarfsintervalle { get; set; }
        public DbSet<TblBedarfsprofil> Bedarfsprofile { get; set; }
      

        /// <summary>
        /// The "name=" form needs a connection string with this name in the application
        /// configuration.
        /// </summary>
        public BedarfsprofileDatabase()
            : base("name=BedarfsprofileDatabase")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Reached only if EF tries to build the model from Code First conventions.
            throw new UnintentionalCodeFirstException();
        }
    }
}
