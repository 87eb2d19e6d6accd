/*
 * Entity Framework Core context that exposes comment, reaction, poll and rate tables, and gives
 * each of those five entities an index on ApplicationId so lookups filtered by application can use
 * it.
 */
using Microsoft.EntityFrameworkCore;
using GALREVAN.Communication.Entities;

namespace GALREVAN.Communication.DB;

public class CommunicationDbContext : DbContext
{
    /// <summary>
    /// The database provider and connection come entirely from the supplied options.
    /// </summary>
    public CommunicationDbContext(DbContextOptions<CommunicationDbContext> options)
        : base(options)
    {

    }

    public DbSet<CommentEntity> Comments { get; set; }
    public DbSet<ReactionEntity> Reactions { get; set; }
    public DbSet<PollEntity> Polls { get; set; }
    public DbSet<RateDetailEntity> RateDetails { get; set; }
    public DbSet<RateSummaryEntity> RateSummary { get; set; }

    /// <summary>
    /// HasIndex without IsUnique creates non-unique indexes, so many rows may share one
    /// ApplicationId.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<CommentEntity>().HasIndex(b => b.ApplicationId);
        modelBuilder.Entity<ReactionEntity>().HasIndex(b => b.ApplicationId);
        modelBuilder.Entity<RateDetailEntity>().HasIndex(b => b.ApplicationId);
        modelBuilder.Entity<RateSummaryEntity>().HasIndex(b => b.ApplicationId);
        modelBuilder.Entity<PollEntity>().HasIndex(b => b.ApplicationId);
    }
}
