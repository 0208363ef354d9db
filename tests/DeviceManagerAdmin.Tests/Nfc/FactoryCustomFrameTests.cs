/*
 * Checks FactoryCustomFrame.toList, which turns an unwrapped custom frame into list rows: headings
 * that carry a title and no size, and tiles that carry each block's advertising or scan-response
 * byte count.
 */
using System.Linq;
using DeviceManagerAdmin.Factories.CustomFrame;
using ElaTagClassLibrary.ElaTags.CustomFrames.Wrapper;
using Xunit;

namespace DeviceManagerAdmin.Tests.Nfc
{
    public class FactoryCustomFrameTests
    {
        [Theory]
        [InlineData("01 04 06 03 FF 20 21 05 16 01 02 03 04 00 02 09 E1", 13, 3)]
        [InlineData("00 05 00 02 09 E1", 3, 0)]
        public void ToList_counts_the_bytes_of_each_frame(string hex, int adv, int sr)
        {
            var rows = FactoryCustomFrame.getInstance().toList(FramecustomWrapper.unwrap(hex));

            // For the first frame, 3 header bytes + 4 + 6 give 13 advertising bytes, and the
            // scan-response block gives 3.
            Assert.Equal(adv, rows.Sum(r => r.AdvSize));
            Assert.Equal(sr, rows.Sum(r => r.SrSize));
            Assert.All(rows.Where(r => r.Title != null), r => Assert.Equal(0, r.AdvSize + r.SrSize));
        }

        [Fact]
        public void ToList_gives_a_heading_then_a_tile_per_block_named_by_its_codes()
        {
            var rows = FactoryCustomFrame.getInstance().toList(FramecustomWrapper.unwrap("01 04 06 03 FF 20 01 00 02 09 E1")).ToList();

            Assert.Equal(new[] { "Information", "Detail of section", "Scan response" }, rows.Where(r => r.Title != null).Select(r => r.Title));
            // Indices 5 and 7 fix the row layout, so adding or removing rows before a block moves
            // them.
            Assert.Equal(("1 - Manufacturer specific data", "DATA 0, Temperature", 4), (rows[5].Value, rows[5].Details, rows[5].AdvSize));
            Assert.Equal(("1 - Complete local name", "Tag name", 3), (rows[7].Value, rows[7].Details, rows[7].SrSize));
        }
    }
}
