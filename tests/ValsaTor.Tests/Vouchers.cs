using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;

namespace ValsaTor.Tests
{
    /// <summary>
    /// What the journal and summary tests share: accounts and entries put in through the
    /// program's procedures, a grid click and single values.
    /// </summary>
    internal static class Vouchers
    {
        internal static DbCommand Proc(string name, params object[] nameValues)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = name;
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)nameValues[i];
                p.Value = nameValues[i + 1];
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        // A new account under mainHead / subHead ("" for none) in category, as AccountsManagement saves it.
        internal static int Account(string name, string mainHead, string subHead, string category)
        {
            Proc("add_edit_accounts", "@pAccId", 0, "@pAccount", name, "@pMainHead", mainHead, "@pSubHead", subHead,
                "@pBalanceType", 1, "@pCategory", category).ExecuteNonQuery();
            return int.Parse(Scalar("select accId from accounts where account='" + name + "'"));
        }

        // One journal entry as the program writes it (a source of type tt, then its journal row).
        internal static void Entry(DateTime date, int debitAccId, int creditAccId, double amount, string refNo, string tt, int userId = 1)
        {
            string src = Proc("add_edit_sources", "@pSrcId", 0, "@pEntryNo", refNo, "@pEntryNo2", "NA", "@pDate", date,
                "@pLocationId", 1, "@pTt", tt).ExecuteScalar().ToString();
            Proc("add_edit_journal", "@pJournalId", 0, "@pDebitAccId", debitAccId, "@pCreditAccId", creditAccId, "@pSrcId", src,
                "@pAmount", amount, "@pSlNo", 1, "@pUsarId", userId, "@pLocationId", 1, "@pOtherAccId", 1, "@pLmyDateId", 1,
                "@pFirmId", 0, "@pSubFirmId", 0).ExecuteNonQuery();
        }

        internal static string Scalar(string sql)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            return Convert.ToString(cmd.ExecuteScalar());
        }

        // A click on a grid row, through the grid's own CellClick event.
        internal static void Click(DataGridView g, int row, int col = 1)
        {
            g.CurrentCell = g.Rows[row].Cells[col];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(col, row) });
        }
    }
}
