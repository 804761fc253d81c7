/*
 * DomainResponse reports an operation's outcome using HTTP status codes, an optional exception and
 * any affected entities.
 */
using Ixdalin.Events.Domain.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;

namespace Ixdalin.Events.Domain.Models
{
    public class DomainResponse
    {
        public DomainResponse()
        {
            Entities = new List<Entity>();
        }

        /// <summary>
        /// Success needs both a null Exception and a code from 200 to 299. For example, 204 without
        /// an exception is true, and 200 with an exception is false. A new response keeps the
        /// default code 0, so it reads as failed.
        /// </summary>
        public bool Successful
        {
            get { return Exception == null && (ErrorCode >= (int)HttpStatusCode.OK && ErrorCode < (int)HttpStatusCode.MultipleChoices); }
        }

        [Required]
        public int ErrorCode { get; set; }

        public Exception Exception { get; set; }

        public List<Entity> Entities { get; }

        /// <summary>
        /// Each access returns a new instance, so adding to its Entities never affects other
        /// callers.
        /// </summary>
        public static DomainResponse Success
        {
            get
            {
                return new DomainResponse() { ErrorCode = (int)HttpStatusCode.OK, Exception = null };
            }
        }

        /// <summary>
        /// Codes below 400 are rejected. For example, 302 throws ArgumentOutOfRangeException, while
        /// 404 or 500 are accepted.
        /// </summary>
        public static DomainResponse Failed(HttpStatusCode code, Exception exception)
        {
            if (code < HttpStatusCode.BadRequest)
            {
                throw new ArgumentOutOfRangeException(nameof(code));
            }

            return new DomainResponse() { ErrorCode = (int)code, Exception = exception };
        }

        /// <summary>
        /// The message is wrapped in a plain Exception, and the same 400-or-higher check applies.
        /// </summary>
        public static DomainResponse Failed(HttpStatusCode code, string exceptionMessage)
        {
            return Failed(code, new Exception(exceptionMessage));
        }
    }
}
