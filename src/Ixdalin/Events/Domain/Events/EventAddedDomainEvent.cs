/*
 * EventAddedDomainEvent is a MediatR notification that carries the event just created. A null
 * event is rejected at construction.
 */
using Ixdalin.Events.Domain.AggregatesModel.EventsAggregate;
using MediatR;

namespace Ixdalin.Events.Domain.Events
{
    public class EventAddedDomainEvent : INotification
    {
        public EventAddedDomainEvent(AmsEvent amsEvent)
        {
            AmsEvent = amsEvent ?? throw new System.ArgumentNullException(nameof(amsEvent));
        }

        public AmsEvent AmsEvent { get; }
    }
}
