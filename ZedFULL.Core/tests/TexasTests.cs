using System.Collections.Generic;
using Xunit;
using ZedFULL.Core.Enums.Transponder;
using ZedFULL.Core.Models;

namespace ZedFULL.Core.Tests
{
    public class TexasTests
    {
        [Fact]
        public void Dst4DDataSet_SplicesPagesIntoTheCombinedData()
        {
            var texas = new Texas4D();

            texas.Dst4DDataSet(3, "33333333");
            texas.Dst4DDataSet(1, "11");
            var all = texas.Dst4DDataSet("AA", "BB", "CCCCCCCC", "DDDDDDDDDD");
            var one = texas.Dst4DDataSet(4, "4444444444");

            Assert.True(all.IsSuccess && one.IsSuccess);
            Assert.Equal("AABBCCCCCCCC4444444444", texas.TransponderBaseData);
            Assert.Equal("4444444444", texas.Page4);
        }

        [Fact]
        public void Dst4DLockInfoSet_StoresTheByteAndReportsSuccess()
        {
            var texas = new Texas4D();

            var result = texas.Dst4DLockInfoSet(0x0F);

            Assert.Equal(0x0F, texas.PageLockInfo);
            Assert.True(result.IsSuccess);
            Assert.Equal("4D Lock Info Değiştirildi", result.Message);
        }

        [Fact]
        public void Modes_RaisesEh2ModeChangedOnlyForAChange()
        {
            var texas = new Texas4D();
            var changes = new List<string>();
            texas.Eh2ModeChanged += (s, e) => changes.Add(e.OldMode + ">" + e.NewMode);

            texas.Modes = (TexasModes)1;
            texas.Modes = (TexasModes)1;

            Assert.Equal(new[] { "0>1" }, changes);
        }

        [Fact]
        public void Texas4D80BitDataSet_AllPagesLetPage30DecideTheMode()
        {
            var texas = new Texas4D80Bit();
            var modes = new List<TexasDst80BitMode>();
            texas.ModeChanged += (s, e) => modes.Add(e.Mode80Bit);

            var result = texas.Texas4D80BitDataSet("01", "02", "03030303", "0404040404", "6", "7", "8", "9", "10", "11", "12", "29", "4608");

            Assert.True(result.IsSuccess);
            Assert.Equal(TexasDst80BitMode.Mode80Bit, texas.Mode80Bit);
            Assert.Equal(TexasDst80BitMode.Mode80Bit, Assert.Single(modes));
            Assert.Equal("0102030303030404040404", texas.TransponderBaseData);
            Assert.Equal("03030303", texas.ToString());
        }

        [Fact]
        public void Texas4D80Bit_PageNumbersSetPagesAndPage30IsStoredBeforeModeChanged()
        {
            var texas = new Texas4D80Bit();
            texas.Texas4D80BitDataSet("01", "02", "03030303", "0404040404", "6", "7", "8", "9", "10", "11", "12", "29", "0000");
            var seen = new List<string>();
            texas.ModeChanged += (s, e) => seen.Add(e.Mode80Bit + ":" + ((Texas4D80Bit)s).Page30);

            var page2 = texas.Texas4D80BitDataSet(2, "22");
            var page9 = texas.Texas4D80BitDataSet(9, "99");
            texas.Dst4DDataSet(30, "1234");
            texas.Dst4DDataSet(3, "33333333");

            Assert.True(page2.IsSuccess && page9.IsSuccess);
            Assert.Equal("99", texas.Page9);
            Assert.Equal("0122333333330404040404", texas.TransponderBaseData);
            Assert.Equal(new[] { "Mode80BitBasic:1234" }, seen);
            var shortData = new Texas4D80Bit();
            shortData.TransponderDataSet("01");
            Assert.False(shortData.Texas4D80BitDataSet(3, "33333333").IsSuccess);

            var fresh = new Texas4D80Bit();
            Assert.True(fresh.Dst4DDataSet(4, "4444444444").IsSuccess);
            Assert.Equal("0000000000004444444444", fresh.TransponderBaseData);
        }

        [Fact]
        public void Dst4DLockInfo2And3Set_StoreTheBytesAndReportSuccess()
        {
            var texas = new Texas4D80Bit();

            var second = texas.Dst4DLockInfo2Set(2);
            var third = texas.Dst4DLockInfo3Set(3);

            Assert.Equal(new byte[] { 2, 3 }, new[] { texas.PageLockInfo2, texas.PageLockInfo3 });
            Assert.True(second.IsSuccess && third.IsSuccess);
            Assert.Equal("4D Lock Info Değiştirildi", third.Message);
        }
    }
}
