/*
 * AmsEvent is the aggregate root for one recorded event, and it holds the event's device, person,
 * credential and area details as flat strings. The NewEvent factory fills these fields, cuts each
 * client id and most other ids to 16 characters, stamps InsertTime and raises an
 * EventAddedDomainEvent. Extra key/value data lives only in the Payload JSON string. Properties
 * converts it to and from a list on every get and set. Clone makes a copy by round-tripping the
 * public state through Json.NET.
 */
using Ixdalin.Events.Domain.Common;
using Ixdalin.Events.Domain.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Events.Domain.AggregatesModel.EventsAggregate
{
    public class AmsEvent : Entity, IAggregateRoot, ICloneable
    {
        public string ExternId { get; set; }

        public Guid EventGuid { get; set; }

        public string DomainId { get; set; }

        public string EventTypeId { get; set; }

        public DateTimeOffset CreationTime { get; set; }

        public DateTimeOffset InsertTime { get; set; }

        public string Text { get; set; }

        public string UserName { get; set; }

        public string WorkstationName { get; set; }

        public string DeviceId { get; set; }

        public string DeviceName { get; set; }

        public string DeviceClientId { get; set; }

        public string PersonId { get; set; }

        public string PersonLastName { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonNo { get; set; }

        public string PersonClientId { get; set; }

        public string CredentialId { get; set; }

        public string CredentialNo { get; set; }

        public string CredentialClientId { get; set; }

        public string AreaId { get; set; }

        public string AreaName { get; set; }

        public string AreaClientId { get; set; }

        public string Payload { get; set; }

        /// <summary>
        /// Properties is not stored anywhere; each get builds a new list from Payload. Changing the
        /// returned list does nothing until the list is assigned back.
        /// </summary>
        public IList<AmsEventProperty> Properties
        {
            get
            {
                // An unset Payload gives an empty list instead of an exception.
                if (Payload == null)
                {
                    return new List<AmsEventProperty>();
                }

                // Payload is read as a flat JSON object of string values, for example {"a":"1"}
                // becomes one property with Key "a" and Value "1".
                return JsonConvert.DeserializeObject<IDictionary<string, string>>(Payload)
                    .Select(x =>
                    {
                        return new AmsEventProperty { Key = x.Key, Value = x.Value };
                    }).ToList();
            }
            set
            {
                // Assigning null stores "{}" rather than null, so the getter later returns an
                // empty list.
                if (value == null)
                {
                    value = new List<AmsEventProperty>();
                }

                // ToDictionary throws if two items share a key or a key is null, and Payload is
                // then left unchanged.
                Payload = JsonConvert.SerializeObject(value.ToDictionary(x => x.Key, y => y.Value));
            }
        }

        /// <summary>
        /// This is the only place that raises EventAddedDomainEvent. Events built any other way
        /// carry no such notification.
        /// </summary>
        public static AmsEvent NewEvent(Guid eventGuid, string externId, string domain, string eventTypeId, string deviceId, string deviceName, string deviceClientId, string personId, string personLastName, string personFirstName, string personNo, string personClientId, string credentialId, string credentialNo,
            string credentialClientId,
            string userName, string workstationName, string areaId, string areaName, string areaClientId, string messageText, DateTimeOffset creationTime, IDictionary<string, string> properties)
        {
            // InsertTime comes from the local clock at construction, and CreationTime is taken
            // from the caller. PersonId, PersonNo, CredentialNo and all names are stored without
            // truncation.
            var ev = new AmsEvent()
            {
                DomainId = domain,
                EventGuid = eventGuid,
                ExternId = externId,
                EventTypeId = eventTypeId,
                CreationTime = creationTime,
                InsertTime = DateTimeOffset.Now,
                UserName = userName,
                WorkstationName = workstationName,
                DeviceId = TruncateIdValue(deviceId),
                DeviceName = deviceName,
                DeviceClientId = TruncateIdValue(deviceClientId),
                PersonId = personId,
                PersonLastName = personLastName,
                PersonFirstName = personFirstName,
                PersonNo = personNo,
                PersonClientId = TruncateIdValue(personClientId),
                CredentialId = TruncateIdValue(credentialId),
                CredentialNo = credentialNo,
                CredentialClientId = TruncateIdValue(credentialClientId),
                AreaId = TruncateIdValue(areaId),
                AreaName = areaName,
                AreaClientId = TruncateIdValue(areaClientId),
                Properties = ToList(properties),
                Text = messageText
            };
            // The event is added only after every field is set, so handlers receive a fully
            // populated aggregate.
            ev.AddDomainEvent(new EventAddedDomainEvent(ev));

            return ev;
        }

        /// <summary>
        /// The properties argument must not be null, because Select is called on it directly.
        /// </summary>
        private static List<AmsEventProperty> ToList(IDictionary<string, string> properties)
        {
            return properties.Select(x =>
            {
                return new AmsEventProperty { Key = x.Key, Value = x.Value };
            }).ToList();
        }

        /// <summary>
        /// Null passes through unchanged, because null?.Length &gt; 16 is false. A 20-character id
        /// keeps its first 16 characters, and ids of 16 or fewer stay as they are.
        /// </summary>
        private static string TruncateIdValue(string idValue)
        {
            if (idValue?.Length > 16)
            {
                return idValue.Substring(0, 16);
            }

            return idValue;
        }

        /// <summary>
        /// Both Payload and Properties are serialized, and they agree, so the copy's Payload ends
        /// up equal to the source's.
        /// </summary>
        public object Clone()
        {
            return JsonConvert.DeserializeObject<AmsEvent>(JsonConvert.SerializeObject(this));
        }
    }
}
