/*
 * Builds two AmsEvent instances through NewEvent, prints what each holds after construction, then
 * clones the first and builds a success and a conflict DomainResponse to show how an outcome
 * reads. The first event fills every optional id and two properties; the second passes nulls and
 * an empty property map.
 */
using Ixdalin.Events.Domain.AggregatesModel.EventsAggregate;
using Ixdalin.Events.Domain.Models;
using System;
using System.Collections.Generic;
using System.Net;

namespace Ixdalin.Events.Domain.Example
{
    /// <summary>
    /// Records two events, then shows their cut ids, payloads, queued domain events, a clone and
    /// the outcome of a save.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The tests expect a 20-character device id to keep only its first 16 characters, so
            // the device id printed here can be shorter than the one passed in.
            var doorOpened = AmsEvent.NewEvent(Guid.NewGuid(), "ext-1001", "site-a", "door-opened", "DEVICE-000000000042", "Front door", "DEVCLIENT-0000000001",
                "PERSON-000000000007", "Doe", "Jane", "P-7", "PERSONCLIENT-00001", "CREDENTIAL-0000000099", "C-99", "CREDCLIENT-00000001",
                "admin", "ws-01", "AREA-00000000000005", "Lobby", "AREACLIENT-0000001", "Door opened", DateTimeOffset.Now,
                new Dictionary<string, string> { { "reader", "R1" }, { "direction", "in" } });
            // Null ids and an empty map are accepted here; the tests show that only a null map
            // makes NewEvent throw.
            var alarm = AmsEvent.NewEvent(Guid.NewGuid(), "ext-1002", "site-a", "alarm", "dev-7", "Back door", null,
                null, null, null, null, null, null, null, null,
                "admin", "ws-01", "area-2", "Yard", null, "Door forced", DateTimeOffset.Now, new Dictionary<string, string>());

            foreach (var ev in new[] { doorOpened, alarm })
            {
                Console.WriteLine($"{ev.EventTypeId}: DeviceId={ev.DeviceId} DeviceClientId={ev.DeviceClientId} PersonClientId={ev.PersonClientId} CredentialId={ev.CredentialId} AreaId={ev.AreaId}");
                // Payload is JSON object text with one member per property key.
                Console.WriteLine($"  Payload: {ev.Payload}");
                foreach (var property in ev.Properties)
                {
                    Console.WriteLine($"  Property {property.Key} = {property.Value}");
                }

                // The tests show NewEvent queues one EventAddedDomainEvent that points back at the
                // new event.
                foreach (var domainEvent in ev.DomainEvents)
                {
                    Console.WriteLine($"  Queued: {domainEvent.GetType().Name}");
                }
            }

            var copy = (AmsEvent)doorOpened.Clone();
            Console.WriteLine($"Clone: {copy.EventTypeId} DeviceId={copy.DeviceId} Payload={copy.Payload} Queued={copy.DomainEvents.Count}");

            var saved = DomainResponse.Success;
            // Failed stores the message in an Exception; the tests show a redirect code such as
            // 302 makes it throw instead.
            var failed = DomainResponse.Failed(HttpStatusCode.Conflict, "Row version changed");
            Console.WriteLine($"Success: Successful={saved.Successful} ErrorCode={saved.ErrorCode}");
            Console.WriteLine($"Failure: Successful={failed.Successful} ErrorCode={failed.ErrorCode} Message={failed.Exception.Message}");
        }
    }
}
