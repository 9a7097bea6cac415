using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace ValsaTor
{
    /// <summary>
    /// The program's one database connection, the values read at start and the helpers every
    /// form calls (single values, entry numbers, opening balances, settings).
    /// </summary>
    public static class DbModule
    {
        public enum LoanType { GOLD_LOAN = 1, WORKING_CAPITAL = 11, PAWN = 12 }

        public static SqlConnection con;
        // No login form exists: the administrator (user 1) at location 1 is logged in.
        public static string loginUserId = "1";
        public static string loginLocationId = "1";
        public static string pdfFontName = "Helvetica";
        public static string gCurrency = "Rs";
        public static string companyName = "";
        public static string secondLine = "";
        public static string thirdLine = "";
        public static string zeroLine = "";
        public static string dealsIn = "NA";
        public static string mainCaption = "ValsaTor";
        public static bool rensalin = false;
        public static bool charityAc = false;
        public static string key = "ValsaTor#Users";

        /// <summary>
        /// Opens con from the connection string "ValsaTor" of the config file and reads the
        /// company and registry values the forms use.
        /// </summary>
        public static void openConnection()
        {
            con = new SqlConnection(ConfigurationManager.ConnectionStrings["ValsaTor"].ConnectionString);
            con.Open();
            companyName = getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
            secondLine = getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
            thirdLine = getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
            zeroLine = getSingleFieldT("companyTable", "entryValue", "fentry='zeroLine'");
            dealsIn = getSingleFieldT("companyTable", "entryValue", "fentry='dealsIn'");
            gCurrency = getSingleFieldT("registryTable", "entryValue", "fentry='currency'");
            pdfFontName = getSingleFieldT("registryTable", "entryValue", "fentry='pdfFontName'");
            charityAc = getSingleFieldT("registryTable", "entryValue", "fentry='charity'").Equals("1");
            mainCaption = companyName + " - ValsaTor";
        }

        /// <summary>
        /// First value of field in table under whereClause, "0" when there is no row or it is NULL.
        /// </summary>
        public static string getSingleFieldT(string table, string field, string whereClause)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "select " + field + " from " + table + " where " + whereClause;
            object o = cmd.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? "0" : o.ToString();
        }

        /// <summary>
        /// First value of field in table where column equals value (a parameter), "0" when there
        /// is no row or it is NULL.
        /// </summary>
        public static string getSingleFieldT(string table, string field, string column, object value)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "select " + field + " from " + table + " where " + column + "=@pValue";
            cmd.Parameters.AddWithValue("@pValue", value);
            object o = cmd.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? "0" : o.ToString();
        }

        /// <summary>
        /// Value returned by the procedure procName given one VarChar parameter, "0" when nothing.
        /// </summary>
        public static string getSingleFieldP(string procName, string paramName, string value)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = procName;
            cmd.Parameters.Add(paramName.Trim(), SqlDbType.VarChar).Value = value;
            object o = cmd.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? "0" : o.ToString();
        }

        /// <summary>
        /// The number after the last one issued for fentry at locationId (table locations), "" on
        /// failure.
        /// </summary>
        public static string getEntryNo(string fentry, string locationId)
        {
            try
            {
                object o = keptEntry("entryValue+';'+convert(varchar,slNoStartAt)", fentry, locationId);
                return (o == null || o == DBNull.Value) ? "" : getEntryNo(o.ToString());
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string getEntryNo(string fentry, int locationId)
        {
            return getEntryNo(fentry, locationId.ToString());
        }

        /// <summary>
        /// entryValueAndStart is "lastNumber;slNoStartAt", e.g. "A100;1" gives "A101" and "0;1001"
        /// gives "1001"; "" on failure.
        /// </summary>
        public static string getEntryNo(string entryValueAndStart)
        {
            try
            {
                string[] s = entryValueAndStart.Split(';');
                return nextNo(s[0], s.Length > 1 ? long.Parse(s[1]) : 1);
            }
            catch (Exception)
            {
                return "";
            }
        }

        // Letters kept, the digit tail raised by one (width kept) and never below startAt.
        private static string nextNo(string last, long startAt)
        {
            last = last.Trim();
            int i = last.Length;
            while (i > 0 && char.IsDigit(last[i - 1])) i--;
            string digits = last.Substring(i);
            long n = digits.Equals("") ? startAt : Math.Max(long.Parse(digits) + 1, startAt);
            return last.Substring(0, i) + n.ToString().PadLeft(digits.Length, '0');
        }

        // The value of column (an expression over locations) kept for fentry at locationId.
        private static object keptEntry(string column, string fentry, string locationId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "select " + column + " from locations where fentry=@pFEntry and locationId=@pLocationId";
            cmd.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50).Value = fentry;
            cmd.Parameters.Add("@pLocationId", SqlDbType.Int).Value = locationId;
            return cmd.ExecuteScalar();
        }

        // "serial/yy" step after current, where yy is this financial year (e.g. "26" for April
        // 2026 - March 2027); a number of another year starts the serial again.
        private static string nextWithYear(string current, long step)
        {
            string finYear = (CModule.beginFinYear.Year % 100).ToString("00");
            string[] s = current.Split('/');
            long serial = (s.Length > 1 && s[1].Trim().Equals(finYear)) ? long.Parse(s[0]) : 0;
            return (serial + step) + "/" + finYear;
        }

        /// <summary>
        /// The next journal Ref# "serial/yy" for fentry at the login location, n after the last
        /// one kept; the serial starts again at 1 in a new financial year.
        /// </summary>
        public static string getEntryNoWithYear(string fentry, short n)
        {
            try
            {
                object o = keptEntry("entryValue", fentry, loginLocationId);
                return nextWithYear((o == null || o == DBNull.Value) ? "0" : o.ToString(), n);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// The Ref# after currentRefNo ("serial/yy"), e.g. "5/26" gives "6/26".
        /// </summary>
        public static string getNetRefNoWithYear(string currentRefNo)
        {
            try
            {
                return nextWithYear(currentRefNo, 1);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// The number after x: "serial/yy" when slNoFollowsYear is "1", else the plain next
        /// number ("A100" gives "A101"); "" on failure. x may also be the key of a counter of the
        /// login location (locations), whose kept value is then taken.
        /// </summary>
        public static string getEntryNoWithYear2(string x, string slNoFollowsYear)
        {
            try
            {
                object kept = keptEntry("entryValue", x, loginLocationId);
                x = (kept == null || kept == DBNull.Value) ? x : kept.ToString();
                if (slNoFollowsYear.Trim().Equals("1"))
                {
                    return getNetRefNoWithYear(x);
                }
                return nextNo(x.Equals("") ? "0" : x, 1);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Balance of accId (debits less credits, so positive is a debit balance) of the entries
        /// dated before date in the financial year that holds it, whose first day carries the
        /// year's opening entries (the trial balance's year-end run posts them); firmId and
        /// subFirmId 0 take all firms.
        /// </summary>
        public static decimal getOpeningBalance(int accId, string date, int flag, int firmId, int subFirmId)
        {
            DateTime day = DateTime.Parse(date);
            DateTime finYear = CModule.beginFinYear.AddYears(day.Year - CModule.beginFinYear.Year);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "select sum(case when j.debitAccId=@pAccId then j.amount else 0 end)-sum(case when j.creditAccId=@pAccId then j.amount else 0 end) "
                + "from journal j join sources s on j.srcId=s.srcId where (j.debitAccId=@pAccId or j.creditAccId=@pAccId) and s.fdate<@pDate "
                + "and s.fdate>=@pFinYear and (@pFirmId=0 or j.firmId=@pFirmId) and (@pSubFirmId=0 or j.subFirmId=@pSubFirmId)";
            cmd.Parameters.Add("@pAccId", SqlDbType.Int).Value = accId;
            cmd.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = day;
            cmd.Parameters.Add("@pFinYear", SqlDbType.SmallDateTime).Value = finYear > day ? finYear.AddYears(-1) : finYear;
            cmd.Parameters.Add("@pFirmId", SqlDbType.Int).Value = firmId;
            cmd.Parameters.Add("@pSubFirmId", SqlDbType.Int).Value = subFirmId;
            object o = cmd.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? 0 : Convert.ToDecimal(o);
        }

        /// <summary>
        /// "Y" when the row id of table has no dependent rows, else the kind of those rows.
        /// </summary>
        public static string check4Deletion(string table, string id)
        {
            string sql = "", kind = "";
            if (table.Equals("customerMaster"))
            {
                sql = "select count(*) from pledgeMaster where custId=@pId";
                kind = "Loan";
            }
            else if (table.Equals("employees"))
            {
                sql = "select count(*) from employees where parentId=@pId";
                kind = "Dependent";
            }
            else
            {
                return "Y";
            }
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = sql;
            cmd.Parameters.Add("@pId", SqlDbType.VarChar, 25).Value = id;
            return int.Parse(cmd.ExecuteScalar().ToString()) == 0 ? "Y" : kind;
        }

        /// <summary>
        /// Writes key into the appSettings of the program's config file, adding it when missing,
        /// and reloads the section so the next read sees it.
        /// </summary>
        public static void UpdateAppSettings(string key, string value)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection keeps the file it read first: drop it so the next read loads
            // the saved file.
            BindingFlags hidden = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", hidden);
            object configSystem = system == null ? null : system.GetValue(null);
            FieldInfo cfg = configSystem == null ? null : configSystem.GetType().GetField("cfg", hidden);
            if (cfg != null)
            {
                cfg.SetValue(configSystem, null);
            }
        }

        /// <summary>
        /// The user's password encrypted with key (AES), kept in users as Base64 text.
        /// </summary>
        public static byte[] Encryption(string plain, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
                using (ICryptoTransform t = aes.CreateEncryptor())
                {
                    byte[] b = Encoding.UTF8.GetBytes(plain);
                    return t.TransformFinalBlock(b, 0, b.Length);
                }
            }
        }

        public static string spc(int strLength, int headLength)
        {
            return CModule.spc(strLength, headLength);
        }
    }
}
