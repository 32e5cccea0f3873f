namespace ZedFULL.Core.Enums.Transponder
{
    /// <summary>
    /// Lists the same chips in the same order as HitagReadType, so equal numeric values name the
    /// same chip.
    /// </summary>
    public enum DetayliOkumaTransponderTypes
    {
        Pcf7936,
        Pcf7941,
        Pcf7942,
        Pcf7943,
        Pcf7944,
        Pcf7945,
        Pcf7946,
        Pcf7947,
        Pcf7952,
        Pcf7953,
        Pcf7961
    }

    /// <summary>
    /// Raw chip type byte of the reader; the values follow the order HitagEnumHelpers.TypeBul lists.
    /// </summary>
    public enum HitagReadType : byte
    {
        /// <summary>
        /// Values run from 0 to 10 in member order. Inserting a chip shifts the raw byte of every
        /// later member.
        /// </summary>
        ChipPcf7936,
        ChipPcf7941,
        ChipPcf7942,
        ChipPcf7943,
        ChipPcf7944,
        ChipPcf7945,
        ChipPcf7946,
        ChipPcf7947,
        ChipPcf7952,
        ChipPcf7953,
        ChipPcf7961
    }

    /// <summary>
    /// This enum and the ones below without members hold only the unnamed value 0.
    /// </summary>
    public enum TransponderWriteTypes
    {
    }

    public enum TransponderReadTypes
    {
    }

    public enum TexasModes
    {
    }

    public enum TexasDstTypes
    {
    }

    public enum Texas4DTypes
    {
    }

    public enum TexasDst80BitMode
    {
        /// <summary>
        /// As the first member it is 0, the value an unset field holds.
        /// </summary>
        ModeUnknow,
        Mode40Bit,
        Mode80Bit,
        Mode80BitBasic
    }
}
