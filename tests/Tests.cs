/*
 * Integration test on a local PostgreSQL database that stores every entity kind for two
 * applications, then checks per-application counts and index names.
 */
using GALREVAN.Communication.DB;
using GALREVAN.Communication.Entities;
using Microsoft.EntityFrameworkCore;

[TestClass]
public class Tests
{
    [TestMethod]
    public void StoresAndFindsEachKindPerApplication()
    {
        using var db = new CommunicationDbContext(new DbContextOptionsBuilder<CommunicationDbContext>()
            .UseNpgsql("Host=/run/postgresql;Database=communication_test").Options);
        // Recreating the schema ensures the counts below see only rows inserted here.
        db.Database.EnsureDeleted();
        db.Database.EnsureCreated();
        // "b" appears twice, so each kind gets two b rows.
        foreach (var app in new[] { "a", "b", "b" })
            db.AddRange(new CommentEntity { ApplicationId = app }, new ReactionEntity { ApplicationId = app }, new PollEntity { ApplicationId = app },
                new RateDetailEntity { ApplicationId = app }, new RateSummaryEntity { ApplicationId = app });
        db.SaveChanges();
        foreach (var set in new IQueryable<Entity>[] { db.Comments, db.Reactions, db.Polls, db.RateDetails, db.RateSummary })
            Assert.AreEqual(2, set.Count(e => e.ApplicationId == "b"));
        // The "Value" alias suits scalar SqlQuery mapping, and the interpolated pattern is sent as
        // a parameter.
        Assert.AreEqual(5, db.Database.SqlQuery<int>($"SELECT count(*)::int AS \"Value\" FROM pg_indexes WHERE indexname LIKE {"IX_%"}").Single());
    }
}
