/*
 * Keeps a 512-byte transponder memory image and rebuilds hex text views of it after each write.
 * Both Megamos8EDataSet overloads patch EepromData and hand TransponderDataSet a hex string made
 * from the start of the image. They then decode Id and three banks from fixed byte positions, so
 * the text fields follow the last completed write. Errors raised inside the write and decode come
 * back as a CoreResult message rather than an exception.
 */
using System;

namespace ZedFULL.Core.Models
{
    public sealed class Megamos8E:Transponder
    {
        public string Id { get; set; }
        public string Bank0 { get; set; }
        public string Bank1 { get; set; }
        public string Bank2 { get; set; }
        public byte[] EepromData { get; set; }

        /// <summary>
        /// Rejects count above 512 and a source shorter than sFirst plus count; for example, value
        /// of length 20 with sFirst 8 allows at most 12 bytes. These checks sit outside the try, so
        /// a null value throws to the caller. Destination overruns and negative offsets surface
        /// from Array.Copy and are caught below.
        /// </summary>
        public CoreResult Megamos8EDataSet(byte[] value, int sFirst, int dFirst, int count)
        {
            CoreResult result = new CoreResult { IsSuccess = false, Message = "" };

            if (count > 512)
            {
                result.Message = "Data Uzunluğu Uyuşmazlığı";
                return result;
            }
            if (value.Length - sFirst < count)
            {
                result.Message = "Data Uzunluğu Uyuşmazlığı";
                return result;
            }


            try
            {
                Array.Copy(value, sFirst, EepromData, dFirst, count);
                TransponderDataSet(Casts.ByteArray2HexString(EepromData, 0, 16));

                // Id reads bytes 20 to 23 backwards, as a little-endian 32-bit value: bytes 01 02
                // 03 04 give 04030201.
                Id = EepromData[23].ToString("X2") + EepromData[22].ToString("X2") +
                     EepromData[21].ToString("X2") + EepromData[20].ToString("X2");

                // Bank0 covers bytes 0 to 15 as eight byte pairs, each written second byte first:
                // bytes AA BB CC DD give BBAADDCC, 32 hex digits in all.
                Bank0 = EepromData[1].ToString("X2") + EepromData[0].ToString("X2") +
                        EepromData[3].ToString("X2") + EepromData[2].ToString("X2") +
                        EepromData[5].ToString("X2") + EepromData[4].ToString("X2") +
                        EepromData[7].ToString("X2") + EepromData[6].ToString("X2") +
                        EepromData[9].ToString("X2") + EepromData[8].ToString("X2") +
                        EepromData[11].ToString("X2") + EepromData[10].ToString("X2") +
                        EepromData[13].ToString("X2") + EepromData[12].ToString("X2") +
                        EepromData[15].ToString("X2") + EepromData[14].ToString("X2");

                // Bank1 applies the same pair swap to bytes 24 to 31, giving 16 digits, and Bank2
                // to bytes 32 to 35, giving 8.
                Bank1 = EepromData[25].ToString("X2") + EepromData[24].ToString("X2") +
                        EepromData[27].ToString("X2") + EepromData[26].ToString("X2") +
                        EepromData[29].ToString("X2") + EepromData[28].ToString("X2") +
                        EepromData[31].ToString("X2") + EepromData[30].ToString("X2");

                Bank2 = EepromData[33].ToString("X2") + EepromData[32].ToString("X2") +
                        EepromData[35].ToString("X2") + EepromData[34].ToString("X2");

                result.Message = "Megamos 8E Eeprom Datası Değiştirildi";
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Message = ex.Message; }
            return result;
        }

        /// <summary>
        /// Writes one byte and repeats the full decode. A negative index passes the upper check,
        /// and its array error is caught below.
        /// </summary>
        public CoreResult Megamos8EDataSet(byte value, int index)
        {
            CoreResult result = new CoreResult { IsSuccess = false, Message = "" };

            // Rejects index 512 and above, past the end of the 512-byte image.
            if (index >= 512)
            {
                result.Message = "index Dizi Uzunluğundan Büyük Olamaz";
                return result;
            }

            // Like the range overload, this one refreshes the base transponder data and the decoded
            // fields.
            try
            {
                EepromData[index] = value;
                TransponderDataSet(Casts.ByteArray2HexString(EepromData, 0, 16));
                Id = EepromData[23].ToString("X2") + EepromData[22].ToString("X2") +
                     EepromData[21].ToString("X2") + EepromData[20].ToString("X2");

                Bank0 = EepromData[1].ToString("X2") + EepromData[0].ToString("X2") +
                        EepromData[3].ToString("X2") + EepromData[2].ToString("X2") +
                        EepromData[5].ToString("X2") + EepromData[4].ToString("X2") +
                        EepromData[7].ToString("X2") + EepromData[6].ToString("X2") +
                        EepromData[9].ToString("X2") + EepromData[8].ToString("X2") +
                        EepromData[11].ToString("X2") + EepromData[10].ToString("X2") +
                        EepromData[13].ToString("X2") + EepromData[12].ToString("X2") +
                        EepromData[15].ToString("X2") + EepromData[14].ToString("X2");

                Bank1 = EepromData[25].ToString("X2") + EepromData[24].ToString("X2") +
                        EepromData[27].ToString("X2") + EepromData[26].ToString("X2") +
                        EepromData[29].ToString("X2") + EepromData[28].ToString("X2") +
                        EepromData[31].ToString("X2") + EepromData[30].ToString("X2");

                Bank2 = EepromData[33].ToString("X2") + EepromData[32].ToString("X2") +
                        EepromData[35].ToString("X2") + EepromData[34].ToString("X2");

                result.Message = "Mogamos 8E Eeprom Datası Değiştirildi";
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Message = ex.Message; }

            return result;
        }
        public Megamos8E()
        {
            // The image starts zeroed, and the base data is seeded from bytes 23 to 20 in Id
            // order. Id and the banks stay null until a data-set call decodes them.
            EepromData = new byte[512];
            TransponderDataSet(EepromData[23].ToString("X2") + EepromData[22].ToString("X2") +
                               EepromData[21].ToString("X2") + EepromData[20].ToString("X2"));
        }
    }
}
