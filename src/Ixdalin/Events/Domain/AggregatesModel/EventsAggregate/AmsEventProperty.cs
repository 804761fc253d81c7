/*
 * AmsEventProperty is one key/value pair of an event's JSON payload.
 */
using Ixdalin.Events.Domain.Common;

namespace Ixdalin.Events.Domain.AggregatesModel.EventsAggregate
{
    public class AmsEventProperty
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
