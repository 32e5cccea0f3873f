using System;
using System.Globalization;
using ZedFULL.Core.Models;

// Decodes a transponder image given as hex (at least 36 bytes) with the ZedFULL.Core models.
// Usage: mono ZedFULL.Core.Example.exe 4D494B52...
class Program
{
    static void Main(string[] args)
    {
        string hex = args.Length == 1 ? args[0] : "";
        // Each byte takes two hex chars, so 72 chars is the 36-byte minimum. An odd length would
        // leave half a byte.
        if (hex.Length < 72 || hex.Length % 2 != 0)
        {
            Console.WriteLine("usage: ZedFULL.Core.Example.exe <image as hex, at least 36 bytes>");
            return;
        }
        var image = new byte[hex.Length / 2];
        for (int i = 0; i < image.Length; i++)
            image[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

        var megamos = new Megamos8E();
        // Passes at most 512 bytes. For example, a 600-byte image sends only its first 512.
        var result = megamos.Megamos8EDataSet(image, 0, 0, Math.Min(image.Length, 512));
        Console.WriteLine("Megamos 8E: {0} Id {1} Bank0 {2} Bank1 {3} Bank2 {4}",
            result.Message, megamos.Id, megamos.Bank0, megamos.Bank1, megamos.Bank2);

        var pcf = new Pcf7935();
        result = pcf.PcfDataSet(image, 0, 0, Math.Min(image.Length, 128));
        Console.WriteLine("PCF7935: {0} Pac {1:X2} Bwp {2:X2} Rfb {3:X2} Rlb {4:X2}",
            result.Message, pcf.Pac, pcf.Bwp, pcf.Rfb, pcf.Rlb);

        // Eight 8-char pages use the first 64 hex chars, which the 72-char minimum guarantees.
        var pages = new string[8];
        for (int i = 0; i < pages.Length; i++)
            pages[i] = hex.Substring(8 * i, 8).ToUpperInvariant();
        var hitag = new Hitag(pages[0], pages[1], pages[2], pages[3], pages[4], pages[5], pages[6], pages[7]);
        Console.WriteLine("Hitag: SecretKey {0} Page3 {1}", hitag.SecretKey, hitag.Page3);
    }
}
