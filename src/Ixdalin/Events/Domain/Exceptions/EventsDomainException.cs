/*
 * EventsDomainException is a domain-specific exception with the three standard constructors. Each
 * one only passes its arguments to Exception.
 */
using System;

namespace Ixdalin.Events.Domain.Exceptions
{
    public class EventsDomainException : Exception
    {
        public EventsDomainException()
        { }

        public EventsDomainException(string message)
            : base(message)
        { }

        public EventsDomainException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
