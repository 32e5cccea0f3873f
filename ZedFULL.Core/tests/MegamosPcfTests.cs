using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZedFULL.Core.Models;

namespace ZedFULL.Core.Tests
{
    public class MegamosPcfTests
    {
        static byte[] Image(int length) => Enumerable.Range(0, length).Select(i => (byte)i).ToArray();

        [Fact]
        public void TransponderDataSet_StoresAndRaisesTheChangeWithOldAndNewData()
        {
            var texas = new Texas4C();
            var quiet = texas.TransponderDataSet("AA");
            TransponderDataChangedEventArgs raised = null;
            texas.TransponderDataChanged += (s, e) => raised = e;

            var result = texas.TransponderDataSet("BB");

            Assert.Equal("Transponder Data Set Success, But TransponderDataChanged Event Not Started", quiet.Message);
            Assert.Equal("Transponder Data Set Success", result.Message);
            Assert.Equal("AA>BB", raised.OldData + ">" + raised.NewData);
            Assert.Equal("BB", texas.TransponderBaseData);
        }

        [Fact]
        public void Megamos48_Um1BitSetsLockAndLockFollowsChangeLockStatus()
        {
            var megamos = new Megamos48 { Um1 = "4A000000" };
            Assert.True(megamos.Lock);
            megamos.Um1 = "0A000000";
            Assert.True(megamos.Lock);

            megamos.Lock = false;
            Assert.True(megamos.Lock);
            megamos.ChangeLockStatus = true;
            megamos.Lock = false;
            Assert.False(megamos.Lock);
            Assert.False(megamos.ChangeLockStatus);

            var changes = new List<string>();
            megamos.LockChanged += (s, e) => changes.Add(e.OldValue + ">" + e.NewValue);
            megamos.ChangeLockStatus = true;
            megamos.Lock = true;
            Assert.Equal(new[] { "False>True" }, changes);
            Assert.False(megamos.ChangeLockStatus);
        }

        [Fact]
        public void Megamos8EDataSet_DecodesIdAndBanksFromTheImage()
        {
            var megamos = new Megamos8E();

            var result = megamos.Megamos8EDataSet(Image(512), 0, 0, 512);

            Assert.True(result.IsSuccess, result.Message);
            Assert.Equal("17161514", megamos.Id);
            Assert.Equal("010003020504070609080B0A0D0C0F0E", megamos.Bank0);
            Assert.Equal("19181B1A1D1C1F1E", megamos.Bank1);
            Assert.Equal("21202322", megamos.Bank2);
            Assert.Equal("000102030405060708090A0B0C0D0E0F", megamos.TransponderBaseData);

            var moved = new Megamos8E();
            moved.Megamos8EDataSet(Image(40), 4, 0, 36);
            Assert.Equal("1B1A1918", moved.Id);
            Assert.Equal("25242726", moved.Bank2);
        }

        [Fact]
        public void Megamos8EDataSet_SingleByteRefreshesFieldsAndBaseData()
        {
            var megamos = new Megamos8E();
            megamos.Megamos8EDataSet(Image(512), 0, 0, 512);

            var result = megamos.Megamos8EDataSet(0xAB, 0);
            var past = megamos.Megamos8EDataSet(1, 512);

            Assert.True(result.IsSuccess, result.Message);
            Assert.Equal("01AB03020504070609080B0A0D0C0F0E", megamos.Bank0);
            Assert.Equal("AB0102030405060708090A0B0C0D0E0F", megamos.TransponderBaseData);
            Assert.Equal("index Dizi Uzunluğundan Büyük Olamaz", past.Message);
            Assert.False(past.IsSuccess);
        }

        [Fact]
        public void Megamos8EDataSet_RefusesWrongLengthsAndReportsIndexErrors()
        {
            var megamos = new Megamos8E();

            var tooLong = megamos.Megamos8EDataSet(new byte[600], 0, 0, 513);
            var pastSource = megamos.Megamos8EDataSet(new byte[40], 10, 0, 31);
            var pastImage = megamos.Megamos8EDataSet(new byte[20], 0, 500, 20);

            Assert.Equal("Data Uzunluğu Uyuşmazlığı", tooLong.Message);
            Assert.Equal("Data Uzunluğu Uyuşmazlığı", pastSource.Message);
            Assert.False(tooLong.IsSuccess || pastSource.IsSuccess || pastImage.IsSuccess);
            Assert.NotEqual("", pastImage.Message);
        }

        [Fact]
        public void PcfDataSet_DecodesFieldsFromTheRangeAndFromSingleBytes()
        {
            var pcf = new Pcf7935();

            var range = pcf.PcfDataSet(Image(128), 0, 0, 128);
            var single = pcf.PcfDataSet(0xEE, 30);
            var past = pcf.PcfDataSet(1, 128);

            Assert.True(range.IsSuccess, range.Message);
            Assert.True(single.IsSuccess, single.Message);
            Assert.Equal("Pcf Data Değiştirildi", single.Message);
            Assert.Equal(new byte[] { 7, 8, 0xEE, 31 }, new[] { pcf.Pac, pcf.Bwp, pcf.Rfb, pcf.Rlb });
            Assert.Equal("000102030405060708090A0B0C0D0E0F", pcf.TransponderBaseData);
            Assert.False(past.IsSuccess);

            var moved = new Pcf7935();
            moved.PcfDataSet(Image(40), 4, 0, 32);
            Assert.Equal(new byte[] { 11, 12, 34, 35 }, new[] { moved.Pac, moved.Bwp, moved.Rfb, moved.Rlb });
        }
    }
}
