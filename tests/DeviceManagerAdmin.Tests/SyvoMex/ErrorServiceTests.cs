/*
 * Checks the message lookup of ErrorServiceHandlerBase: code 0 gives an empty message, a known
 * code gives its text, an unknown code gives a generic text, and the client's time-out code reads
 * as the base one.
 */
using SyvoMex.Error;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class ErrorServiceTests
    {
        [Theory]
        [InlineData(0u, "")]
        [InlineData(32u, "Time-out was reached before completion")]
        [InlineData(99999u, "An unknown error occured")]
        public void GetErrorMessage_GivesEachCodesMessage_UnknownReadsAsUnknown(uint code, string expected)
        {
            Assert.Equal(expected, ErrorServiceHandlerBase.getErrorMessage(code));
        }

        [Fact]
        public void ClientCodes_ReadAsTheirBaseCode()
        {
            Assert.Equal(ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerBase.ERR_TIME_OUT),
                ErrorServiceHandlerBase.getErrorMessage(ErrorServiceHandlerClient.ERR_TIME_OUT));
        }
    }
}
