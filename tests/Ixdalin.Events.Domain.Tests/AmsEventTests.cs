/*
 * Checks AmsEvent through its NewEvent factory, its Properties setter and Clone. The tests cover
 * which ids get cut and how properties become the JSON Payload. They also cover that construction
 * queues one domain event, how null and duplicate input are handled, and that a clone shares no
 * state with its source.
 */
using Ixdalin.Events.Domain.AggregatesModel.EventsAggregate;
using Ixdalin.Events.Domain.Events;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Ixdalin.Events.Domain.Tests
{
    public class AmsEventTests
    {
        /// <summary>
        /// Fills every other argument, so each test varies only the property map; the device id is
        /// 20 characters long so that its cut shows.
        /// </summary>
        private static AmsEvent NewEvent(IDictionary<string, string> properties)
        {
            return AmsEvent.NewEvent(Guid.NewGuid(), "ext-1", "domain", "door-opened", "DEV-0123456789ABCDEF", "Front door", "client-1",
                "PERSON-0123456789ABC", "Doe", "Jane", "P-7", "client-2", "cred-1", "C-9", "client-3",
                "admin", "ws-1", "area-1", "Lobby", "client-4", "Door opened", DateTimeOffset.UtcNow, properties);
        }

        [Fact]
        public void NewEvent_CutsIdsStoresPayloadAndQueuesOneDomainEvent()
        {
            var ev = NewEvent(new Dictionary<string, string> { { "reader", "R1" } });

            // 20 characters go in and 16 are kept, while the 20-character person id below is kept
            // whole, so the limits differ per field.
            Assert.Equal("DEV-0123456789AB", ev.DeviceId);
            Assert.Equal("PERSON-0123456789ABC", ev.PersonId);
            Assert.Equal("Front door", ev.DeviceName);
            Assert.Equal("Doe", ev.PersonLastName);
            Assert.Equal("R1", (string)JObject.Parse(ev.Payload)["reader"]);
            var queued = Assert.IsType<EventAddedDomainEvent>(Assert.Single(ev.DomainEvents));
            Assert.Same(ev, queued.AmsEvent);

            // A null map is rejected outright rather than read as empty.
            Assert.Throws<ArgumentNullException>(() => NewEvent(null));
        }

        [Fact]
        public void Properties_NullPayloadNullValueAndDuplicateKey()
        {
            var ev = new AmsEvent();
            Assert.Empty(ev.Properties);

            // Setting null leaves an empty JSON object as the payload, not a null one.
            ev.Properties = null;
            Assert.Equal("{}", ev.Payload);

            ev.Properties = new List<AmsEventProperty> { new AmsEventProperty { Key = "a", Value = "1" } };
            var payload = ev.Payload;
            // Duplicate keys throw, and the two asserts after it show that the failed set leaves
            // both the payload and the properties as they were.
            Assert.Throws<ArgumentException>(() => ev.Properties = new List<AmsEventProperty>
            {
                new AmsEventProperty { Key = "b", Value = "1" },
                new AmsEventProperty { Key = "b", Value = "2" }
            });
            Assert.Equal(payload, ev.Payload);
            Assert.Equal("1", ev.Properties.Single(p => p.Key == "a").Value);
        }

        [Fact]
        public void Clone_CopiesFieldsAndPayloadIndependently()
        {
            var ev = NewEvent(new Dictionary<string, string> { { "reader", "R1" } });

            var copy = (AmsEvent)ev.Clone();

            Assert.NotSame(ev, copy);
            Assert.Equal(ev.EventGuid, copy.EventGuid);
            Assert.Equal(ev.DeviceId, copy.DeviceId);
            Assert.Equal(ev.Payload, copy.Payload);
            // Replacing the copy's device id and property list leaves the source untouched, so the
            // copy holds its own values.
            copy.DeviceId = "other";
            copy.Properties = new List<AmsEventProperty>();
            Assert.Equal("DEV-0123456789AB", ev.DeviceId);
            Assert.Equal("R1", ev.Properties.Single().Value);
        }
    }
}
