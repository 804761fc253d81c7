/*
 * IUnitOfWork commits pending entity changes asynchronously and reports the outcome as a
 * DomainResponse.
 */
using Ixdalin.Events.Domain.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Events.Domain.Common
{
    public interface IUnitOfWork : IDisposable
    {
        Task<DomainResponse> SaveEntitiesAsync(CancellationToken cancellationToken = default(CancellationToken));
    }
}
