using System.Collections.Generic;
using Xunit;
using ZedFULL.Core.Enums;
using ZedFULL.Core.Enums.Transponder;
using ZedFULL.Core.Models;

namespace ZedFULL.Core.Tests
{
    public class HitagTests
    {
        [Fact]
        public void Pages_MakeTheSecretKeyAndTheTmcfByte()
        {
            var hitag = new Hitag("11111111", "AABBCCDD", "0000EEFF", "0E000000", "4", "5", "6", "7");
            Assert.Equal("AABBCCDDEEFF", hitag.SecretKey);
            Assert.Equal("4D494B524F4E", new Hitag().SecretKey);

            var keys = new List<string>();
            var tmcf = new List<string>();
            hitag.SecretChanged += (s, e) => keys.Add(e.OldSecret + ">" + e.NewSecret);
            hitag.TmcfCHanged += (s, e) => tmcf.Add(e.OldTmcf + ">" + e.NewTmcf);
            hitag.Page2 = "00001234";
            hitag.Page1 = "01020304";
            hitag.Page3 = "0F000000";
            hitag.Page3 = "0F112233";

            Assert.Equal(new[] { "AABBCCDDEEFF>AABBCCDD1234", "AABBCCDD1234>010203041234" }, keys);
            Assert.Equal(new[] { "14>15" }, tmcf);
        }

        [Fact]
        public void SecretKeySet_RaisesSecretChangedOncePerChange()
        {
            var hitag = new Hitag();
            var keys = new List<string>();
            hitag.SecretChanged += (s, e) => keys.Add(e.OldSecret + ">" + e.NewSecret);

            var result = hitag.SecretKeySet("000000000001");
            hitag.SecretKeySet("000000000001");

            Assert.True(result.IsSuccess);
            Assert.Equal("Secret Set Success", result.Message);
            Assert.Equal(new[] { "4D494B524F4E>000000000001" }, keys);
        }

        [Fact]
        public void HitagEepromDataSet_CopiesIntoANewImageAndRaisesEepromDataChanged()
        {
            var eeprom = new HitagEeprom();
            var source = new byte[] { 1, 2, 3, 4 };
            HitagEepromChangedEventArgs raised = null;
            eeprom.EepromDataChanged += (s, e) => raised = e;

            var result = eeprom.HitagEepromDataSet(source, 1, 510, 2);

            Assert.True(result.IsSuccess, result.Message);
            Assert.Equal(512, eeprom.DataBytes.Length);
            Assert.Equal(new byte[] { 2, 3 }, new[] { eeprom.DataBytes[510], eeprom.DataBytes[511] });
            Assert.Same(eeprom.DataBytes, raised.NewData);
            Assert.Equal(new byte[2], new[] { raised.OldData[510], raised.OldData[511] });
        }

        [Fact]
        public void HitagEepromDataSet_RefusesCountsOver512OrPastTheSource()
        {
            var eeprom = new HitagEeprom(new byte[600]);

            var tooLong = eeprom.HitagEepromDataSet(new byte[600], 0, 0, 513);
            var pastSource = eeprom.HitagEepromDataSet(new byte[4], 2, 0, 3);
            var pastImage = new HitagEeprom().HitagEepromDataSet(new byte[4], 0, 511, 2);

            Assert.Equal("Data Uzunluğu Uyuşmazlığı", tooLong.Message);
            Assert.Equal("Data Uzunluğu Uyuşmazlığı", pastSource.Message);
            Assert.False(tooLong.IsSuccess || pastSource.IsSuccess || pastImage.IsSuccess);
        }

        [Fact]
        public void Hitag3_AllocatesItsFieldsAndBlocksOfEightFourBytePages()
        {
            var hitag3 = new Hitag3();
            var segment = new Hitag3Segment(new Xmacfg(), 0);
            segment.Bloks.Add(new Hitag3Blok());
            hitag3.Hitag3Segments.Add(segment);

            foreach (var field in new[] { hitag3.Ide, hitag3.Isk0, hitag3.Isk1, hitag3.Isk2, hitag3.Tmcf, hitag3.User1, hitag3.User2, hitag3.User3, hitag3.User4 })
                Assert.Equal(4, field.Length);
            Assert.Equal(6, hitag3.SecretKey.Length);
            Assert.Equal(8, hitag3.Hitag3Segments[0].Bloks[0].BlokPages.Length);
            Assert.All(segment.Bloks[0].BlokPages, page => Assert.Equal(4, page.PageBytes.Length));
        }

        [Fact]
        public void EnumHelpers_MapRawReaderBytesWithTheirFallbacks()
        {
            Assert.Equal(DetayliOkumaTransponderTypes.Pcf7953, HitagEnumHelpers.TypeBul((byte)HitagReadType.ChipPcf7953));
            Assert.Equal(DetayliOkumaTransponderTypes.Pcf7936, HitagEnumHelpers.TypeBul(200));
            Assert.Equal(HitagTransponderModu.Manchester, HitagEnumHelpers.FindMode((byte)HitagTransponderModTanımlama.Manchester));
            Assert.Equal(HitagTransponderModu.Biphase, HitagEnumHelpers.FindMode(200));
            Assert.Equal(EncryptMode.PasswordMode, HitagEnumHelpers.HitagEncFind((byte)HitagEncryptrModTanımlama.PasswordMode));
            Assert.Equal(EncryptMode.CryptoMode, HitagEnumHelpers.HitagEncFind(200));
        }
    }
}
