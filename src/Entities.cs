/*
 * Declares five entity kinds, all sharing an integer Id and an application identifier from one
 * abstract base.
 */
namespace GALREVAN.Communication.Entities;

public abstract class Entity
{
    public int Id { get; set; }
    public string ApplicationId { get; set; }
}

public class CommentEntity : Entity { }
public class ReactionEntity : Entity { }
public class PollEntity : Entity { }
public class RateDetailEntity : Entity { }
public class RateSummaryEntity : Entity { }
