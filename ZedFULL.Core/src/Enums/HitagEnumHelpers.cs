/*
 * Maps raw byte codes to the model's enums for chip type, modulation mode and encryption mode.
 * Each method casts the byte to a read-side enum, switches on it, and maps each case to the target
 * enum value of the same name. Casting a byte to an enum never throws, so a byte that matches no
 * case returns the method's starting default. Callers therefore can't tell an unknown code from
 * the code that maps to that default.
 */
using ZedFULL.Core.Enums.Transponder;
namespace ZedFULL.Core.Enums
{
    public static class HitagEnumHelpers
    {
        /// <summary>
        /// Eleven chip codes are mapped. Any other byte falls back to Pcf7936, so the return value
        /// alone can't tell an unrecognised chip from a real Pcf7936.
        /// </summary>
        public static DetayliOkumaTransponderTypes TypeBul(byte readedType)
        {
            DetayliOkumaTransponderTypes type = DetayliOkumaTransponderTypes.Pcf7936;
            switch ((HitagReadType)readedType)
            {
                case HitagReadType.ChipPcf7936:
                    type = DetayliOkumaTransponderTypes.Pcf7936;
                    break;
                case HitagReadType.ChipPcf7941:
                    type = DetayliOkumaTransponderTypes.Pcf7941;
                    break;
                case HitagReadType.ChipPcf7942:
                    type = DetayliOkumaTransponderTypes.Pcf7942;
                    break;
                case HitagReadType.ChipPcf7943:
                    type = DetayliOkumaTransponderTypes.Pcf7943;
                    break;
                case HitagReadType.ChipPcf7944:
                    type = DetayliOkumaTransponderTypes.Pcf7944;
                    break;
                case HitagReadType.ChipPcf7945:
                    type = DetayliOkumaTransponderTypes.Pcf7945;
                    break;
                case HitagReadType.ChipPcf7946:
                    type = DetayliOkumaTransponderTypes.Pcf7946;
                    break;
                case HitagReadType.ChipPcf7947:
                    type = DetayliOkumaTransponderTypes.Pcf7947;
                    break;
                case HitagReadType.ChipPcf7952:
                    type = DetayliOkumaTransponderTypes.Pcf7952;
                    break;
                case HitagReadType.ChipPcf7953:
                    type = DetayliOkumaTransponderTypes.Pcf7953;
                    break;
                case HitagReadType.ChipPcf7961:
                    type = DetayliOkumaTransponderTypes.Pcf7961;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Only the Biphase and Manchester codes are mapped, and any other byte yields Biphase.
        /// </summary>
        public static HitagTransponderModu FindMode(byte mode)
        {
            HitagTransponderModu transponderMode = HitagTransponderModu.Biphase;
            switch ((HitagTransponderModTanımlama)mode)
            {
                case HitagTransponderModTanımlama.Biphase:
                    transponderMode = HitagTransponderModu.Biphase;
                    break;
                case HitagTransponderModTanımlama.Manchester:
                    transponderMode = HitagTransponderModu.Manchester;
                    break;
            }
            return transponderMode;
        }
        /// <summary>
        /// Three codes are mapped. Any other byte yields CryptoMode, which is the same result the
        /// CryptoMode code itself gives.
        /// </summary>
        public static EncryptMode HitagEncFind(byte enc)
        {
            EncryptMode encType = EncryptMode.CryptoMode;
            switch ((HitagEncryptrModTanımlama)enc)
            {
                case HitagEncryptrModTanımlama.Chipper:
                    encType = EncryptMode.Chipper;
                    break;
                case HitagEncryptrModTanımlama.CryptoMode:
                    encType = EncryptMode.CryptoMode;
                    break;
                case HitagEncryptrModTanımlama.PasswordMode:
                    encType = EncryptMode.PasswordMode;
                    break;
            }
            return encType;
        }
    }
}
