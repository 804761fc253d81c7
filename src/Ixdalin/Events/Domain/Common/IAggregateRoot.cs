namespace Ixdalin.Events.Domain.Common
{
    /// <summary>
    /// Marks an entity as the root of an aggregate, the only kind a repository is written for.
    /// </summary>
    public interface IAggregateRoot
    {
    }
}
