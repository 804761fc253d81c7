/*
 * IRepository limits repositories to aggregate roots and exposes their unit of work.
 */
namespace Ixdalin.Events.Domain.Common
{
    public interface IRepository<T> where T : IAggregateRoot
    {
        IUnitOfWork UnitOfWork { get; }
    }
}
