/*
 * Checks DbModule's single-value reads and its numbering of entries over a fresh database.
 * keepEntryNo sets the kept number of an entry for location 1 through the
 * update_entryNo_on_locationId procedure, and the next number is then read back.
 */
using System.Data;
using System.Data.Common;
using Xunit;

namespace ValsaTor.Tests
{
    public class DbModuleTests
    {
        public DbModuleTests()
        {
            Ui.FreshDatabase("dbmodule");
            DbModule.loginLocationId = "1";
        }

        private static void keepEntryNo(string fentry, string value)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "update_entryNo_on_locationId";
            DbParameter p = cmd.CreateParameter(); p.ParameterName = "@pFEntry"; p.Value = fentry; cmd.Parameters.Add(p);
            p = cmd.CreateParameter(); p.ParameterName = "@pLocationId"; p.Value = 1; cmd.Parameters.Add(p);
            p = cmd.CreateParameter(); p.ParameterName = "@pEntryValue"; p.Value = value; cmd.Parameters.Add(p);
            cmd.ExecuteNonQuery();
        }

        [Fact]
        public void SingleFieldGivesSeededValueAndZeroWhenNoRow()
        {
            // A key with no row is expected to read as "0", from both the table read and the
            // procedure read.
            Assert.Equal("118", DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='LOGINPAGEOFFSET'"));
            Assert.Equal("0", DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='noSuchKey'"));
            Assert.Equal("0", DbModule.getSingleFieldP("select_entryValue", "@pFEntry", "noSuchKey"));
        }

        [Fact]
        public void EntryNoIsTheOneAfterTheKeptNumber()
        {
            Assert.Equal("1", DbModule.getEntryNo("receiptNo", "1"));
            keepEntryNo("VoucherNo", "A099");
            // A099 is kept under VoucherNo but read as voucherNo. The next number keeps its letter
            // and its three-digit width.
            Assert.Equal("A100", DbModule.getEntryNo("voucherNo", 1));
            Assert.Equal("", DbModule.getEntryNo("noSuchEntry", "1"));
            Assert.Equal("1001", DbModule.getEntryNo("0;1001"));
            Assert.Equal("", DbModule.getEntryNo("A1;x"));
        }

        [Fact]
        public void EntryNoWithYearCountsWithinTheFinancialYear()
        {
            CModule.beginFinYear = new System.DateTime(2026, 4, 1);
            // With the year beginning 2026-04-01 the suffix is /26, and an entry with nothing kept
            // starts at 1.
            Assert.Equal("1/26", DbModule.getEntryNoWithYear("jRefNo", 1));
            keepEntryNo("jRefNo", "7/26");
            Assert.Equal("8/26", DbModule.getEntryNoWithYear("jRefNo", 1));
            Assert.Equal("9/26", DbModule.getNetRefNoWithYear("8/26"));
            // A number carrying another year's suffix restarts at 1 under the current one: 40/25
            // gives 1/26.
            Assert.Equal("1/26", DbModule.getNetRefNoWithYear("40/25"));
            Assert.Equal("5/26", DbModule.getEntryNoWithYear2("4/26", "1"));
            // With no year suffix, the number is incremented with its prefix and zero padding
            // kept: R009 gives R010.
            Assert.Equal("R010", DbModule.getEntryNoWithYear2("R009", "0"));
        }
    }
}
