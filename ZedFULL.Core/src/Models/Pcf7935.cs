/*
 * Models a transponder with a 128-byte memory image and four single-byte fields read from fixed
 * positions in it. Each PcfDataSet overload writes into the image, refreshes the base transponder
 * data from its start and re-reads the four fields. Any exception comes back as the CoreResult
 * message.
 */
using System;
using ZedFULL.Core.Models;

namespace ZedFULL.Core.Models
{
    public sealed class Pcf7935 : Transponder
    {
        public Pcf7935()
        {
            PcfData = new byte[128];
        }

        /// <summary>
        /// The constructor does not allocate this, so it stays null until assigned.
        /// </summary>
        public byte[] PasswordBytes { get; set; }
        public byte[] PcfData { get; private set; }
        public byte Pac { get; private set; }
        public byte Bwp { get; private set; }
        public byte Rfb { get; private set; }
        public byte Rlb { get; private set; }

        /// <summary>
        /// Copies count bytes into PcfData, then decodes the fields from PcfData itself, so they
        /// match the stored image. Index or length errors are caught and returned in Message.
        /// </summary>
        public CoreResult PcfDataSet(byte[] value, int sFirst, int dFirst, int count)
        {
            CoreResult result = new CoreResult { IsSuccess = false, Message = "" };

            try
            {
                Array.Copy(value, sFirst, PcfData, dFirst, count);
                TransponderDataSet(Casts.ByteArray2HexString(PcfData, 0, 16));
                // Fixed offsets: byte 7 gives Pac, byte 8 Bwp, byte 30 Rfb and byte 31 Rlb. A
                // write that touches none of these offsets leaves the fields unchanged.
                Pac = PcfData[7];
                Bwp = PcfData[8];
                Rfb = PcfData[30];
                Rlb = PcfData[31];

                result.Message = "Pcf Data Değiştirildi";
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Message = ex.Message; }

            return result;
        }

        public CoreResult PcfDataSet(byte value, int index)
        {
            CoreResult result = new CoreResult { IsSuccess = false, Message = "" };

            try
            {
                // There is no range check. An index outside 0 to 127 throws
                // IndexOutOfRangeException, which the catch turns into the result message.
                PcfData[index] = value;
                TransponderDataSet(Casts.ByteArray2HexString(PcfData, 0, 16));
                Pac = PcfData[7];
                Bwp = PcfData[8];
                Rfb = PcfData[30];
                Rlb = PcfData[31];

                result.Message = "Pcf Data Değiştirildi";
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Message = ex.Message; }

            return result;
        }
    }
}
