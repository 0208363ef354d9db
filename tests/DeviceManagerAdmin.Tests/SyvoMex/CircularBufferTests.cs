/*
 * Checks CircularBuffer, which keeps the last pushed items up to its capacity. Each named session,
 * with or without a filter, gets only the items added since its own last read, and the buffer
 * counts a total per session. Dev supplies the ICopy copy that the buffer's item type requires.
 * The tests also cover concurrent push and read, unknown keys and removal of sessions.
 */
using SyvoMex.Error;
using SyvoMex.Interfaces;
using SyvoMex.Tools.Buffer;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class CircularBufferTests
    {
        public class Dev : ICopy<Dev>
        {
            public int Id;
            public Dev Copy() => new Dev { Id = Id };
        }

        private class OddFilter : IFilter<Dev>
        {
            public bool IsMatch(Dev item) => item.Id % 2 == 1;
        }

        private static int[] Ids(LastDataResults<Dev> results) => results.Datas.Select(d => d.Id).ToArray();

        [Fact]
        public void Sessions_GetOnlyNewFilteredData_AcrossWraps_WithTotals()
        {
            var buffer = new CircularBuffer<Dev>(3);
            buffer.AddAcquisitionSession("all", null);
            buffer.AddAcquisitionSession("odd", new OddFilter());

            buffer.Push(new Dev { Id = 1 });
            // A null push is not handed to readers: "all" gets only item 1.
            buffer.Push(null);
            Assert.Equal(new[] { 1 }, Ids(buffer.GetLastData("all")));

            buffer.Push(new Dev { Id = 2 });
            buffer.Push(new Dev { Id = 3 });
            Assert.Equal(new[] { 2, 3 }, Ids(buffer.GetLastData("all")));
            var odd = buffer.GetLastData("odd");
            // The odd session had not read yet, so it gets 1 and 3 from all that was pushed, and
            // its total counts those two.
            Assert.Equal(new[] { 1, 3 }, Ids(odd));
            Assert.Equal(2, odd.TotalAcquiredDevicesCount);

            for (int i = 4; i <= 10; i++)
                buffer.Push(new Dev { Id = i });
            Assert.Equal(3, buffer.Size);
            // Pushing 4 to 10 into capacity 3 leaves only 8, 9 and 10, in no checked order. The
            // total counts what "all" was handed, 1 + 2 + 3 = 6, not the 10 pushed.
            Assert.Equal(new[] { 8, 9, 10 }, Ids(buffer.GetLastData("all")).OrderBy(i => i));
            Assert.Equal(6, buffer.GetSessionTotalAcquiredDevices("all"));
        }

        [Fact]
        public void PushAtEachWrap_WhileAClientReads_BothFinish()
        {
            // Capacity 1 makes every push a wrap; the ten-second wait fails if producer and reader
            // block each other.
            var buffer = new CircularBuffer<Dev>(1);
            buffer.AddAcquisitionSession("s", null);
            var producer = Task.Run(() => { for (int i = 0; i < 100000; i++) { buffer.Push(new Dev { Id = i }); } });
            var client = Task.Run(() => { for (int i = 0; i < 100000; i++) { buffer.GetLastData("s"); } });
            Assert.True(Task.WaitAll(new[] { producer, client }, 10000));
        }

        [Fact]
        public void Sessions_UnknownKeysAndRemovalOfTheLast()
        {
            // A capacity of 0 is rejected.
            Assert.Throws<ArgumentException>(() => new CircularBuffer<Dev>(0));
            var buffer = new CircularBuffer<Dev>(3);
            Assert.Null(buffer.GetLastData("none"));
            Assert.Equal(ErrorServiceHandlerBase.ERR_DATAFLOW_BASE_NO_ACQUISITION_SESSION, buffer.RemoveAcquisitionSession("none"));

            var filter = new OddFilter();
            buffer.AddAcquisitionSession("s", filter);
            Assert.Same(filter, buffer.GetSessionFilter("s"));
            buffer.Push(new Dev { Id = 1 });
            Assert.Equal(ErrorServiceHandlerBase.ERR_OK, buffer.RemoveAcquisitionSession("s"));
            Assert.False(buffer.ClientSessionExists("s"));
            // Removing the last session also empties the buffer: Size drops from 1 to 0.
            Assert.Equal(0, buffer.Size);
        }
    }
}
