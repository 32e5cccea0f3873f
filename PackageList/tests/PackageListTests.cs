using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace PackageList.Tests
{
    /// <summary>
    /// Runs PackageList against the SQL Server stand-in on 127.0.0.1 (stubs/SqlServer/start.sh).
    /// Each test starts from tables that hold only the rows loaded here.
    /// </summary>
    public class PackageListTests
    {
        const string Server = "127.0.0.1";

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test and no
        /// test sees rows that another test inserted or deleted.
        /// </summary>
        public PackageListTests()
        {
            Sql("DELETE FROM [dbo].[Package_Form]; DELETE FROM [dbo].[Package_Form_Plus]; DELETE FROM [dbo].[Package_Group]");
            Sql("INSERT INTO [dbo].[Package_Group] ([GroupID], [Modul], [GroupCode]) VALUES (@id, @modul, @code)",
                ("@id", 1), ("@modul", "ENGINE"), ("@code", "IMMO-OFF"));
            const string form = "INSERT INTO [dbo].[Package_Form] ([ModuleName], [ByteOrder], [BitOrder], [GenBitOrder], [PackageCode], " +
                                "[IsCreditOrLifs], [IsStandard], [Enable], [PackageGroupID], [Credit]) VALUES (@m, @by, @bi, @g, @c, @cr, @st, @en, @grp, @credit)";
            Sql(form, ("@m", "ENGINE"), ("@by", 2), ("@bi", 1), ("@g", 1), ("@c", "PC1"), ("@cr", false), ("@st", false), ("@en", false), ("@grp", 1), ("@credit", 5));
            // Group 99 has no Package_Group row. The expected list shows this as an empty group
            // name, unlike NOGROUP for a row with no group at all.
            Sql(form, ("@m", "DASH"), ("@by", 6), ("@bi", 5), ("@g", 3), ("@c", "PC3"), ("@cr", false), ("@st", true), ("@en", true), ("@grp", 99), ("@credit", 7));
            // Leaves code, flags, group and credit unset, which the expected lists map to CREDIT,
            // ACTIVE, NOGROUP and 0.
            Sql("INSERT INTO [dbo].[Package_Form] ([ModuleName], [ByteOrder], [BitOrder], [GenBitOrder]) VALUES (@m, @by, @bi, @g)",
                ("@m", "ENGINE"), ("@by", 4), ("@bi", 3), ("@g", 2));
            Sql("INSERT INTO [dbo].[Package_Form_Plus] ([ModuleName], [ByteOrder], [BitOrder], [GenBitOrder], [PackageCode], [IsCreditOrLifs], " +
                "[Credit], [CreditDetail], [PriceEuro], [RegisterDate]) VALUES (@m, @by, @bi, @g, @c, @cr, @credit, @detail, @price, @date)",
                ("@m", "ENGINE"), ("@by", 2), ("@bi", 1), ("@g", 7), ("@c", "PP1"), ("@cr", false), ("@credit", 3), ("@detail", "3 credits a key"),
                ("@price", 12.5m), ("@date", new System.DateTime(2024, 5, 6, 7, 8, 9)));
            // This row has no byte or bit order, so it reads back as 0|0 and the DASH lookup with
            // 1, 1 finds nothing.
            Sql("INSERT INTO [dbo].[Package_Form_Plus] ([ModuleName], [GenBitOrder]) VALUES (@m, @g)", ("@m", "DASH"), ("@g", 8));
        }

        /// <summary>
        /// Opens a new connection for each statement. AddWithValue takes the SQL type from the CLR
        /// value, so each tuple value must already have the type its column expects.
        /// </summary>
        static void Sql(string text, params (string Name, object Value)[] parameters)
        {
            using (var connection = new SqlConnection("Data Source=" + Server + ";Initial Catalog=MELSAREL_Automation;User ID=sa;Password=<password>"))
            using (var command = new SqlCommand(text, connection))
            {
                foreach (var p in parameters) command.Parameters.AddWithValue(p.Name, p.Value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Joins the mapped fields in a fixed order so one string compares a whole package. A null
        /// field joins as empty text.
        /// </summary>
        static string Describe(Package p) =>
            string.Join("|", p.ModuleName, p.ByteOrderID, p.BitOrderID, p.OrderID, p.PackageCode, p.Status, p.Enable, p.GroupName, p.Credit, p.CreditDetails);

        [Fact]
        public void GetZedFullPacks_MapsEveryRowWithStatusEnableAndGroup()
        {
            // Sorted by OrderID, which comes from GenBitOrder, because the test cannot rely on the
            // order the rows come back in.
            var packs = new PackageList(Server).GetZedFullPacks().OrderBy(p => p.OrderID).Select(Describe);

            Assert.Equal(new[]
            {
                "ENGINE|2|1|1|PC1|PACKAGE|PASSIVE|IMMO_OFF|5|",
                "ENGINE|4|3|2||CREDIT|ACTIVE|NOGROUP|0|",
                "DASH|6|5|3|PC3|STANDARD|ACTIVE||7|",
            }, packs);
        }

        [Fact]
        public void GetZedFullPackage_ReadsTheDatabaseWhileTheListIsEmpty()
        {
            // With an empty list rather than a filled one, the test expects the lookups to read
            // the database.
            var packageList = new PackageList(Server) { ZedFullPacks = new List<Package>() };

            Assert.Equal("ENGINE|2|1|1|PC1|PACKAGE|PASSIVE|IMMO_OFF|5|", Describe(packageList.GetZedFullPackage("ENGINE", 2, 1)));
            // The single-argument overload matches OrderID, so 2 finds the row whose GenBitOrder
            // is 2.
            Assert.Equal("ENGINE|4|3|2||CREDIT|ACTIVE|NOGROUP|0|", Describe(packageList.GetZedFullPackage(2)));
            Assert.Equal("IMMO_OFF", packageList.GetZedFullPackage(1).GroupName);
            Assert.Null(packageList.GetZedFullPackage("ENGINE", 2, 3));
            Assert.Null(packageList.GetZedFullPackage(9));
        }

        [Fact]
        public void GetZedFullPackage_SearchesTheListOnceItHoldsEntries()
        {
            var packageList = new PackageList(Server);
            var listed = new Package { ModuleName = "ENGINE", ByteOrderID = 2, BitOrderID = 1, OrderID = 40 };
            packageList.ZedFullPacks = new List<Package> { listed };

            Assert.Same(listed, packageList.GetZedFullPackage("ENGINE", 2, 1));
            Assert.Same(listed, packageList.GetZedFullPackage(40));
            // GenBitOrder 1 exists in the database, yet null is expected. Once the list has
            // entries, lookups do not fall back to the database.
            Assert.Null(packageList.GetZedFullPackage(1));
        }

        [Fact]
        public void GetZedFullPlusPacks_MapsCreditDetailsAndKeepsTheList()
        {
            var packageList = new PackageList(Server);

            var packs = packageList.GetZedFullPlusPacks();

            Assert.Equal(new[] { "ENGINE|2|1|7|PP1|PACKAGE|ACTIVE|NOGROUP|3|3 credits a key", "DASH|0|0|8||CREDIT|ACTIVE|NOGROUP|0|" },
                packs.OrderBy(p => p.OrderID).Select(Describe));
            // The returned list must be the same instance that is kept in ZedFullPlusPacks.
            Assert.Same(packs, packageList.ZedFullPlusPacks);
        }

        [Fact]
        public void GetZedFullPlusPackage_ReadsTheDatabaseThenTheKeptList()
        {
            var packageList = new PackageList(Server);

            Assert.Equal("ENGINE|2|1|7|PP1|PACKAGE|ACTIVE|NOGROUP|3|3 credits a key", Describe(packageList.GetZedFullPlusPackage("ENGINE", 2, 1)));
            Assert.Equal("ENGINE|2|1|7|PP1|PACKAGE|ACTIVE|NOGROUP|3|3 credits a key", Describe(packageList.GetZedFullPlusPackage(7)));
            Assert.Null(packageList.GetZedFullPlusPackage(9));

            packageList.GetZedFullPlusPacks();
            // Deleting the rows after loading shows that the lookups below are answered from the
            // kept list.
            Sql("DELETE FROM [dbo].[Package_Form_Plus]");

            Assert.Equal("3 credits a key", packageList.GetZedFullPlusPackage("ENGINE", 2, 1).CreditDetails);
            Assert.Equal("PP1", packageList.GetZedFullPlusPackage(7).PackageCode);
            Assert.Null(packageList.GetZedFullPlusPackage("DASH", 1, 1));
        }
    }
}
