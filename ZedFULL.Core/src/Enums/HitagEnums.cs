namespace ZedFULL.Core.Enums
{
    public enum EncryptMode
    {
        Chipper,
        CryptoMode,
        PasswordMode
    }

    public enum HitagTransponderModu
    {
        Biphase,
        Manchester
    }

    public enum Hitag3EncryptMode
    {
    }

    /// <summary>
    /// Raw modulation byte of the reader; the values follow the order HitagEnumHelpers.FindMode lists.
    /// </summary>
    public enum HitagTransponderModTanımlama : byte
    {
        Biphase,
        Manchester
    }

    /// <summary>
    /// Raw encryption byte of the reader; the values follow the order HitagEnumHelpers.HitagEncFind lists.
    /// </summary>
    public enum HitagEncryptrModTanımlama : byte
    {
        Chipper,
        CryptoMode,
        PasswordMode
    }
}
