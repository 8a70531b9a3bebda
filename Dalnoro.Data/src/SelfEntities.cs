/*
 * Entity Framework context that exposes five entity sets and takes its model from mapping metadata
 * named in the connection string, not from code-first conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;


namespace Dalnoro.Data
{
    public class SelfEntities : DbContext
    {
        /// <summary>
        /// Reads the connection string named SelfEntities from the application config.
        /// </summary>
        public SelfEntities() : this("name=SelfEntities")
        {
        }

        public SelfEntities(string connectionStringName) : base(connectionStringName)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing stops Entity Framework from building a model from these classes, so a
            // connection string without mapping metadata fails on first use.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<SelfShift> SelfShifts { get; set; }
        public virtual DbSet<SelfUser> SelfUsers1 { get; set; }
        public virtual DbSet<SelfSection> SelfSections { get; set; }
        public virtual DbSet<SelfEmployee> SelfEmployees { get; set; }
        public virtual DbSet<SelfEmployeeTemplate> SelfEmployeeTemplates { get; set; }
    }
}
