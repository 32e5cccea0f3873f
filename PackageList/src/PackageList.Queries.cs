/*
 * Reads package definitions from two database tables through a LINQ to SQL data context and maps
 * each row to a Package with text labels for status, enable state and group. The constructor
 * points the shared context at the given server. The list methods then load whole tables, and the
 * lookup methods find one package either by module, byte and bit order or by its general order.
 * Each lookup searches its in-memory list when that list is set and non-empty, and otherwise
 * queries the database directly. GetZedFullPlusPacks fills ZedFullPlusPacks as it returns, while
 * GetZedFullPacks only returns its list, so ZedFullPacks is searched only once something assigns
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace PackageList
{
    public class PackageList
    {
        /// <summary>
        /// These lists are searched by the lookup methods in place of the database whenever they
        /// are non-null and hold at least one item.
        /// </summary>
        public IList<Package> ZedFullPacks { get; set; }
        public IList<Package> ZedFullPlusPacks { get; set; }

        /// <summary>
        /// One data context serves every query of this instance, so all queries use the connection
        /// string set in the constructor.
        /// </summary>
        DataClasses1DataContext dtClass = new DataClasses1DataContext();
        public PackageList(string serverIp)
        {
            // The connection string must be set before the first query, because LINQ to SQL opens
            // the connection only when a query runs. The login comes from the settings; the builder
            // takes serverIp as the data source alone.
            var builder = new SqlConnectionStringBuilder(Properties.Settings.Default.MELSAREL_AutomationConnectionString);
            builder.DataSource = serverIp;
            dtClass.Connection.ConnectionString = builder.ConnectionString;
            dtClass.GetChangeSet();
        }

        public IList<Package> GetZedFullPacks()
        {
            List<Package> Packs = new List<Package>();
            Package item;
            // ToList reads all rows before the loop starts, so the group lookup inside the loop
            // runs its own queries only after this result has been fully read.
            foreach (var form in dtClass.Package_Forms.ToList())
            {
                string status = "CREDIT";
                string groupName = "NOGROUP";
                string enable = "ACTIVE";

                // Status starts as CREDIT, and IsCreditOrLifs false turns it into PACKAGE.
                // IsStandard true then overrides either value, so a row with IsCreditOrLifs false
                // and IsStandard true ends as STANDARD. A null in either flag leaves the status
                // unchanged.
                if (form.IsCreditOrLifs == false) status = "PACKAGE";
                if (form.IsStandard == true) status = "STANDARD";
                // Only an explicit false makes the package PASSIVE; a null flag keeps ACTIVE.
                if (form.Enable == false) enable = "PASSIVE";
                // A null PackageGroupID is not greater than zero, so it keeps NOGROUP. Otherwise
                // hyphens in the group code become underscores, so A-1 becomes A_1. A group id
                // with no matching group yields an empty name.
                if (form.PackageGroupID > 0) groupName = GetNameOfPackageGroup(form.PackageGroupID.GetValueOrDefault()).Replace("-", "_");

                item = new Package();
                // Null orders, code, module name and credit become 0 or an empty string, so every
                // Package field gets a value.
                item.BitOrderID = form.BitOrder ?? 0;
                item.ByteOrderID = form.ByteOrder ?? 0;
                item.OrderID = form.GenBitOrder ?? 0;
                item.PackageCode = form.PackageCode ?? "";
                item.ModuleName = form.ModuleName ?? "";
                item.Status = status;
                item.Enable = enable;
                item.GroupName = groupName;
                item.Credit = form.Credit ?? 0;
                Packs.Add(item);
            }
            return Packs;
        }

        public Package GetZedFullPackage(string moduleName, int byteOrder, int bitOrder)
        {
            Package item = null;
            // Without a non-empty cached list, the database is queried for the first row matching
            // module, byte and bit order, and null is returned when no row matches.
            if (ZedFullPacks == null || ZedFullPacks.Count == 0)
            {
                var packs = dtClass.Package_Forms.Where(u => u.ModuleName == moduleName && u.ByteOrder == byteOrder && u.BitOrder == bitOrder);
                // Count and First each send their own query, so a matching row is read twice.
                if (packs.Count() == 0) return null;
                var form = packs.First();
                if (form == null)
                    return null;
                item = new Package();
                string status = "CREDIT";
                string groupName = "NOGROUP";
                string enable = "ACTIVE";
                if (form.IsCreditOrLifs == false) status = "PACKAGE";
                if (form.IsStandard == true) status = "STANDARD";
                if (form.Enable == false) enable = "PASSIVE";
                if (form.PackageGroupID > 0) groupName = GetNameOfPackageGroup(form.PackageGroupID.GetValueOrDefault()).Replace("-", "_");
                item.BitOrderID = form.BitOrder ?? 0;
                item.ByteOrderID = form.ByteOrder ?? 0;
                item.OrderID = form.GenBitOrder ?? 0;
                item.PackageCode = form.PackageCode ?? "";
                item.ModuleName = form.ModuleName ?? "";
                item.Status = status;
                item.Enable = enable;
                item.GroupName = groupName;
                item.Credit = form.Credit ?? 0;
                return item;
            }
            else
            {
                // The cached list holds mapped values, so a row whose byte or bit order was null
                // is found here under 0. The database branch instead compares against the stored
                // columns.
                var items = ZedFullPacks.Where(u => u.ModuleName == moduleName && u.ByteOrderID == byteOrder && u.BitOrderID == bitOrder);
                if (items.Count() > 0)
                {
                    return items.First();
                }
                else return null;
            }
        }
        /// <summary>
        /// This is the same two-branch lookup, keyed on GenBitOrder in the database and on OrderID,
        /// which holds GenBitOrder, in the cached list.
        /// </summary>
        public Package GetZedFullPackage(int index)
        {
            Package item = null;
            if (ZedFullPacks == null || ZedFullPacks.Count == 0)
            {
                var packs = dtClass.Package_Forms.Where(u => u.GenBitOrder == index);
                if (packs.Count() == 0) return null;
                var form = packs.First();
                if (form == null)
                    return null;
                item = new Package();
                string status = "CREDIT";
                string groupName = "NOGROUP";
                string enable = "ACTIVE";
                if (form.IsCreditOrLifs == false) status = "PACKAGE";
                if (form.IsStandard == true) status = "STANDARD";
                if (form.Enable == false) enable = "PASSIVE";
                if (form.PackageGroupID > 0) groupName = GetNameOfPackageGroup(form.PackageGroupID.GetValueOrDefault()).Replace("-", "_");
                item.BitOrderID = form.BitOrder ?? 0;
                item.ByteOrderID = form.ByteOrder ?? 0;
                item.OrderID = form.GenBitOrder ?? 0;
                item.PackageCode = form.PackageCode ?? "";
                item.ModuleName = form.ModuleName ?? "";
                item.Status = status;
                item.Enable = enable;
                item.GroupName = groupName;
                item.Credit = form.Credit ?? 0;
                return item;
            }
            else
            {
                var items = ZedFullPacks.Where(u => u.OrderID == index);
                if (items.Count() > 0)
                {
                    return items.First();
                }
                else return null;
            }
        }


        public IList<Package> GetZedFullPlusPacks()
        {
            List<Package> Packs = new List<Package>();
            Package item;
            // The mapping matches GetZedFullPacks with two differences: no group is looked up, so
            // GroupName stays NOGROUP, and CreditDetail is copied into CreditDetails.
            foreach (var form in dtClass.Package_Form_Plus.ToList())
            {
                string status = "CREDIT";
                string groupName = "NOGROUP";
                string enable = "ACTIVE";

                if (form.IsCreditOrLifs == false) status = "PACKAGE";
                if (form.IsStandard == true) status = "STANDARD";
                if (form.Enable == false) enable = "PASSIVE";

                item = new Package();
                item.BitOrderID = form.BitOrder ?? 0;
                item.ByteOrderID = form.ByteOrder ?? 0;
                item.OrderID = form.GenBitOrder ?? 0;
                item.PackageCode = form.PackageCode ?? "";
                item.ModuleName = form.ModuleName ?? "";
                item.Status = status;
                item.Enable = enable;
                item.GroupName = groupName;
                item.Credit = form.Credit ?? 0;
                item.CreditDetails = form.CreditDetail ?? "";
                Packs.Add(item);
            }
            // Storing the list here switches both GetZedFullPlusPackage overloads to in-memory
            // search for later calls. Rows added to the table afterwards are not seen until this
            // method runs again.
            ZedFullPlusPacks = Packs;
            return Packs;
        }

        /// <summary>
        /// This is the three-key lookup for the plus table; its database branch also leaves
        /// GroupName as NOGROUP and fills CreditDetails.
        /// </summary>
        public Package GetZedFullPlusPackage(string moduleName, int byteOrder, int bitOrder)
        {
            Package item = null;
            if (ZedFullPlusPacks == null || ZedFullPlusPacks.Count == 0)
            {
                var packs = dtClass.Package_Form_Plus.Where(u => u.ModuleName == moduleName && u.ByteOrder == byteOrder && u.BitOrder == bitOrder);
                if (packs.Count() == 0) return null;
                var form = packs.First();
                if (form == null)
                    return null;
                item = new Package();
                string status = "CREDIT";
                string groupName = "NOGROUP";
                string enable = "ACTIVE";
                if (form.IsCreditOrLifs == false) status = "PACKAGE";
                if (form.IsStandard == true) status = "STANDARD";
                if (form.Enable == false) enable = "PASSIVE";
                item.BitOrderID = form.BitOrder ?? 0;
                item.ByteOrderID = form.ByteOrder ?? 0;
                item.OrderID = form.GenBitOrder ?? 0;
                item.PackageCode = form.PackageCode ?? "";
                item.ModuleName = form.ModuleName ?? "";
                item.Status = status;
                item.Enable = enable;
                item.GroupName = groupName;
                item.Credit = form.Credit ?? 0;
                item.CreditDetails = form.CreditDetail ?? "";
                return item;
            }
            else
            {
                var items = ZedFullPlusPacks.Where(u => u.ModuleName == moduleName && u.ByteOrderID == byteOrder && u.BitOrderID == bitOrder);
                if (items.Count() > 0)
                {
                    return items.First();
                }
                else return null;
            }
        }
        /// <summary>
        /// This looks up a plus-table package by GenBitOrder in the database, or by OrderID in
        /// ZedFullPlusPacks when that list is non-empty.
        /// </summary>
        public Package GetZedFullPlusPackage(int index)
        {
            Package item = null;
            if (ZedFullPlusPacks == null || ZedFullPlusPacks.Count == 0)
            {
                var packs = dtClass.Package_Form_Plus.Where(u => u.GenBitOrder == index);
                if (packs.Count() == 0) return null;
                var form = packs.First();
                if (form == null)
                    return null;
                item = new Package();
                string status = "CREDIT";
                string groupName = "NOGROUP";
                string enable = "ACTIVE";
                if (form.IsCreditOrLifs == false) status = "PACKAGE";
                if (form.IsStandard == true) status = "STANDARD";
                if (form.Enable == false) enable = "PASSIVE";
                item.BitOrderID = form.BitOrder ?? 0;
                item.ByteOrderID = form.ByteOrder ?? 0;
                item.OrderID = form.GenBitOrder ?? 0;
                item.PackageCode = form.PackageCode ?? "";
                item.ModuleName = form.ModuleName ?? "";
                item.Status = status;
                item.Enable = enable;
                item.GroupName = groupName;
                item.Credit = form.Credit ?? 0;
                item.CreditDetails = form.CreditDetail ?? "";
                return item;
            }
            else
            {
                var items = ZedFullPlusPacks.Where(u => u.OrderID == index);
                if (items.Count() > 0)
                {
                    return items.First();
                }
                else return null;
            }
        }
        /// <summary>
        /// Returns the GroupCode of the first group with this id, or an empty string when no group
        /// has it; Count and First each run a separate query.
        /// </summary>
        private string GetNameOfPackageGroup(int groupID)
        {
            var res = dtClass.Package_Groups.Where(p => p.GroupID == groupID);
            if (res.Count() > 0)
                return res.First().GroupCode;
            else
                return "";
        }


    }
}
