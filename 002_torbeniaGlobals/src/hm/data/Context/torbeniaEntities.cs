using System.Data.Entity;

namespace hm.data.Context
{
    /// <summary>
    /// The e-invoice database (schema hmeffe). Database-first: the tables exist already, so no
    /// initializer creates or migrates anything. The connection string is the one named
    /// "torbeniaEntities" in the application's config.
    /// </summary>
    public partial class torbeniaEntities : DbContext
    {
        static torbeniaEntities()
        {
            Database.SetInitializer<torbeniaEntities>(null);
        }

        public torbeniaEntities()
            : base("name=torbeniaEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSchema("hmeffe");
            modelBuilder.Entity<gibstatuscodes>().ToTable("gibstatuscodes");
            modelBuilder.Entity<gibefaturauser>().ToTable("gibefaturauser");
            modelBuilder.Entity<gibefaturagbuser>().ToTable("gibefaturagbuser");
            modelBuilder.Entity<imzalamaYontemi>().ToTable("imzalamaYontemi");
            modelBuilder.Entity<countrycode>().ToTable("countrycode");
            modelBuilder.Entity<citycode>().ToTable("citycode");
            modelBuilder.Entity<countycode>().ToTable("countycode");
        }

        public virtual DbSet<gibstatuscodes> gibstatuscodes { get; set; }
        public virtual DbSet<gibefaturauser> gibefaturauser { get; set; }
        public virtual DbSet<gibefaturagbuser> gibefaturagbuser { get; set; }
        public virtual DbSet<imzalamaYontemi> imzalamaYontemi { get; set; }
        public virtual DbSet<countrycode> countrycode { get; set; }
        public virtual DbSet<citycode> citycode { get; set; }
        public virtual DbSet<countycode> countycode { get; set; }
    }
}
