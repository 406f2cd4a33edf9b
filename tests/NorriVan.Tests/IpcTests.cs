/*
 * Checks that CommandMapper runs the handler registered for a message code, passing code and value
 * as a Command, and ignores codes with no handler.
 */
using System;
using NorriVan.Core.Ipc;
using Xunit;

namespace NorriVan.Tests
{
    public class IpcTests
    {
        [Fact]
        public void ProcessMessage_RunsKnownCodeWithValueAndIgnoresUnknown()
        {
            Command received = null;
            var mapper = new CommandMapper { { 7, c => received = c } };

            mapper.ProcessMessage((IntPtr)9, (IntPtr)1);
            Assert.Null(received);

            mapper.ProcessMessage((IntPtr)7, (IntPtr)42);
            Assert.Equal(7, received.Code);
            Assert.Equal(42, received.Value);
        }
    }
}
