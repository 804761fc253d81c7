/*
 * Checks how DomainResponse turns a status code and an optional exception into Successful, both
 * through its factories and through direct initialisation.
 */
using Ixdalin.Events.Domain.Models;
using System;
using System.Net;
using Xunit;

namespace Ixdalin.Events.Domain.Tests
{
    public class DomainResponseTests
    {
        [Fact]
        public void SuccessAndFailed_ReportOutcome()
        {
            var success = DomainResponse.Success;
            Assert.True(success.Successful);
            Assert.Equal(200, success.ErrorCode);

            var failed = DomainResponse.Failed(HttpStatusCode.NotFound, "message");
            Assert.False(failed.Successful);
            Assert.Equal(404, failed.ErrorCode);
            Assert.Equal("message", failed.Exception.Message);
        }

        [Fact]
        public void Successful_RejectsRedirectsAndExceptions()
        {
            // Failed refuses a 302, and a 302 set directly or a 200 carrying an exception still
            // reads as unsuccessful, so neither the code alone nor a missing exception decides the
            // outcome.
            Assert.Throws<ArgumentOutOfRangeException>(() => DomainResponse.Failed(HttpStatusCode.Found, "moved"));
            Assert.False(new DomainResponse { ErrorCode = 302 }.Successful);
            Assert.False(new DomainResponse { ErrorCode = 200, Exception = new Exception() }.Successful);
        }
    }
}
