/*
 * IEventRepository adds event storage to the base repository: add, delete by id with a row
 * version, query all, plus a shared semaphore.
 */
using Ixdalin.Events.Domain.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Events.Domain.AggregatesModel.EventsAggregate
{
    public interface IEventRepository : IRepository<AmsEvent>
    {
        SemaphoreSlim Lock { get; }

        AmsEvent Add(AmsEvent ev);

        Task DeleteAsync(long evId, byte[] rowVersion);

        IQueryable<AmsEvent> GetAll();
    }
}
