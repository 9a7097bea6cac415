using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ValsaTor.Tests
{
    /// <summary>
    /// Accounts and journal entries for the ledger and trial balance tests, made as JournalInput
    /// makes them (add_edit_sources, then add_edit_journal), and readers of the reports' files.
    /// </summary>
    internal static class Books
    {
        // A financial year of its own, so that the figures don't move with today's date.
        internal static readonly DateTime FinYear = new DateTime(2024, 4, 1);

        internal static object Scalar(string sql, params object[] args)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                DbParameter p = cmd.CreateParameter(); p.ParameterName = "@p" + i; p.Value = args[i]; cmd.Parameters.Add(p);
            }
            return cmd.ExecuteScalar();
        }

        // A new account under mainHeadId in category catId; its accId.
        internal static int Account(string name, int mainHeadId, int catId = 1)
        {
            Scalar("insert into accounts (account, mainHeadId, subHeadId, balanceType) values (@p0, @p1, 0, 1)", name, mainHeadId);
            int accId = Convert.ToInt32(Scalar("select accId from accounts where account=@p0", name));
            Scalar("insert into accountVsCategory (accId, catId, rpAccount, dp) values (@p0, @p1, 'Y', 0)", accId, catId);
            return accId;
        }

        internal static int Id(string account)
        {
            return Convert.ToInt32(Scalar("select accId from accounts where account=@p0", account));
        }

        // One journal entry: debit / credit account (0 = none), amount, Ref# and particulars.
        internal static void Entry(DateTime date, int debitAccId, int creditAccId, decimal amount, string refNo, string particulars)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "add_edit_sources";
            Add(cmd, "@pSrcId", 0); Add(cmd, "@pEntryNo", refNo); Add(cmd, "@pEntryNo2", particulars);
            Add(cmd, "@pDate", date); Add(cmd, "@pLocationId", 1); Add(cmd, "@pTt", "J");
            int srcId = Convert.ToInt32(cmd.ExecuteScalar());
            cmd = DbModule.con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "add_edit_journal";
            Add(cmd, "@pJournalId", 0); Add(cmd, "@pDebitAccId", debitAccId); Add(cmd, "@pCreditAccId", creditAccId);
            Add(cmd, "@pSrcId", srcId); Add(cmd, "@pAmount", amount); Add(cmd, "@pSlNo", 1); Add(cmd, "@pUsarId", 1);
            Add(cmd, "@pLocationId", 1); Add(cmd, "@pOtherAccId", 1); Add(cmd, "@pLmyDateId", 0); Add(cmd, "@pFirmId", 0);
            Add(cmd, "@pSubFirmId", 0);
            cmd.ExecuteNonQuery();
        }

        private static void Add(DbCommand cmd, string name, object value)
        {
            DbParameter p = cmd.CreateParameter(); p.ParameterName = name; p.Value = value; cmd.Parameters.Add(p);
        }

        // The grid's visible cells, row by row, as "a|b|c|...".
        internal static string[] Rows(DataGridView g, int columns)
        {
            return g.Rows.Cast<DataGridViewRow>().Take(g.RowCount - 1)
                .Select(r => string.Join("|", Enumerable.Range(0, columns).Select(c => r.Cells[c].Value == null ? "" : r.Cells[c].Value.ToString())))
                .ToArray();
        }

        // The text shown on every page of a PDF, from its content streams.
        internal static string PdfText(string path)
        {
            PdfReader reader = new PdfReader(path);
            StringBuilder text = new StringBuilder();
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                text.Append(Encoding.GetEncoding("ISO-8859-1").GetString(reader.GetPageContent(page)));
            }
            reader.Close();
            return text.ToString();
        }

        // The cells of the first sheet of an .xls file, row by row, as "a|b|c|..." (blank rows left out).
        internal static string[] XlsRows(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                    .Select(r => r.RowNum + ":" + string.Join("|", r.Cells.Select(c => c.CellType == CellType.Numeric
                        ? c.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture) : c.StringCellValue)))
                    .ToArray();
            }
        }
    }
}
