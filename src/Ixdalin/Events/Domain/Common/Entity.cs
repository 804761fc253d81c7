using MediatR;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Ixdalin.Events.Domain.Common
{
    /// <summary>
    /// Base of the domain's entities; queues domain events for the unit of work to publish. The
    /// queue is left out of JSON, as its events point back at the entity.
    /// </summary>
    public abstract class Entity
    {
        private readonly List<INotification> _domainEvents = new List<INotification>();

        [JsonIgnore]
        public IReadOnlyCollection<INotification> DomainEvents
        {
            get { return _domainEvents.AsReadOnly(); }
        }

        protected void AddDomainEvent(INotification eventItem)
        {
            _domainEvents.Add(eventItem);
        }
    }
}
