using System;
using PackageList;

// Lists the packages of MELSAREL_Automation on the server given as the first argument.
// Usage: mono PackageList.Example.exe 127.0.0.1
class Program
{
    /// <summary>
    /// Lists both tables and then one indexed lookup, so a single run shows the standard list, the
    /// extended list and how a single lookup resolves.
    /// </summary>
    static void Main(string[] args)
    {
        // Exactly one argument is required. Any other count prints the usage and exits before a
        // connection string is built.
        if (args.Length != 1)
        {
            Console.WriteLine("usage: PackageList.Example.exe <server address>");
            return;
        }
        var packageList = new PackageList.PackageList(args[0]);

        Console.WriteLine("Packages:");
        foreach (Package p in packageList.GetZedFullPacks())
            Print(p);

        Console.WriteLine("Plus packages:");
        foreach (Package p in packageList.GetZedFullPlusPacks())
            Print(p);

        // Index 1 is matched against GenBitOrder, not list position, and the method returns null
        // when nothing matches.
        Package first = packageList.GetZedFullPackage(1);
        Console.WriteLine("Package with index 1: " + (first == null ? "none" : first.PackageCode));
    }

    static void Print(Package p)
    {
        Console.WriteLine("  {0} {1} byte {2} bit {3} index {4}: {5} {6} {7} credit {8} {9}",
            p.ModuleName, p.PackageCode, p.ByteOrderID, p.BitOrderID, p.OrderID,
            p.Status, p.Enable, p.GroupName, p.Credit, p.CreditDetails);
    }
}
