/*
 * Handlers for the lending form: one searches a working-capital pledge by entry number and fills
 * the second tab, two open master and scheme dialogs, one reloads the ornament list from the
 * user's temporary masters, and one builds KYC print data. The search, the reload and the data
 * behind the ornament list all go through the shared command cmdR. The search also uses the
 * formLoaded flag around its field updates. The KYC print reads a semicolon-separated record kept
 * in btnPrintKYC.Tag and reads the ornament grid g1. Most handlers catch and drop every exception,
 * so a failure shows no message and can leave the form partly updated.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Net.NetworkInformation;
using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Data.SqlClient;
using System.Data.Sql;

namespace ValsaTor
{
    public partial class MoneyLending : Form
    {

        private void btnSearch2_Click(object sender, EventArgs e)
        {
            SqlDataReader rdr = null;
            string ucrNo = "";
            string subScheme = "";

            txtEntryNo2.Tag = "0";
            try
            {
                cmdR.CommandText = "get_PledgeMasterDetails_entryNo";
                // cmdR is shared, so parameters from an earlier call are cleared before this
                // procedure's are added.
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo2.Text.Trim();
                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)DbModule.LoanType.WORKING_CAPITAL;
                rdr = cmdR.ExecuteReader();
                // Filling the fields below raises their change events, and formLoaded stays false
                // until the reader has closed.
                formLoaded = false;
                // Only the first returned row is used. With no row, every field keeps its old
                // value and the tag stays "0".
                if (rdr.Read())
                {
                    txtEntryNo2.Tag = rdr["srcId"].ToString();
                    ucrNo = rdr["ucrNo"].ToString();

                    // float.Parse throws on an empty or null amount. The catch then closes the
                    // reader, but formLoaded is left false and the buttons are not changed.
                    txtAdvance2.Text = string.Format(fmtStr, float.Parse(rdr["amount"].ToString()));
                    txtSvcCharges2.Text = string.Format(fmtStr, float.Parse(rdr["svcCharges"].ToString()));
                    // The match is exact and case-sensitive, so any value other than "Y" leaves
                    // the box unchecked.
                    chkCollectSvcNow2.Checked = rdr["svcCollected"].ToString().Equals("Y");
                    dtpPledgeDate2.Text = rdr["pledgeDate"].ToString();
                    txtRemarks2.Text = rdr["remarks"].ToString();
                    subScheme = rdr["fscheme"].ToString();
                    // As on the personal loan page: the loan's own premium, its scheme's members.
                    cmbScheme2.Tag = rdr["gmRate"].ToString();
                    txtMembers2.Text = rdr["members"].ToString();
                    dtpStartDate2.Text = rdr["colnStartDate"].ToString();
                    cmbDay2.Text = rdr["fday"].ToString();


                }
                rdr.Close();

                // subScheme is still empty when no row was read, so in that case the scheme box is
                // cleared.
                cmbScheme2.Text = subScheme;

                // The handlers are on again. A tag of "0" means no pledge was found, so the edit
                // buttons stay as they were. It is reset at the start so a failed search never
                // leaves the previous pledge's id behind.
                formLoaded = true;
                if (!txtEntryNo2.Tag.ToString().Equals("0"))
                {
                    // Unlike the other fields, the UCR box is set only after formLoaded is true
                    // again, and only when a pledge was found.
                    cmbUcrNo2.Text = ucrNo;
                    // A loaded pledge can be edited or removed but not added again.
                    btnAdd2.Enabled = false;
                    btnEdit2.Enabled = true;
                    btnRemove2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                if (rdr != null && !rdr.IsClosed) rdr.Close();
            }

        }

        /// <summary>
        /// Opens the two-field master dialog modally, then rereads the user's temporary masters and
        /// appends the ornament entries to ornamentList.
        /// </summary>
        private void btnNewOrnaGroup_Click(object sender, EventArgs e)
        {
            // With Maximum 200, the bar goes from 5 to 100, so it never shows more than half full.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            SqlDataReader rdr = null;
            string tableName = "";
            string fiedValue = "";
            try
            {
                // The Tag picks the table the dialog edits: "ornamentGroups" when opened from
                // btnFinsettings, "ornamentMaster" otherwise.
                new Master2FieldFrn() { Tag = sender == btnFinsettings ? "ornamentGroups" : "ornamentMaster" }.ShowDialog();

            }
            catch (Exception ex)
            {
            }

            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                rdr = cmdR.ExecuteReader();
                while (rdr.Read())
                {
                    tableName = rdr["tableName"].ToString();
                    fiedValue = rdr["fdata"].ToString();

                    // Rows for any other table are read and skipped.
                    if (tableName.Equals("ornamentMaster"))
                    {
                        ornamentList.Add(fiedValue);
                    }
                }
                rdr.Close();
                mainPgbar.Value = 100;
            }
            catch (Exception ex)
            {
            }
            // Runs even when the query failed, so the bar never stays visible.
            mainPgbar.Visible = false;
        }

            private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    // The dialog is opened modally with the tag "mcfin".
                    new InterestSchemes() { Tag = "mcfin" }.ShowDialog();

                }
                catch (Exception ex)
                {
                }
            }
            private void btnClear2_Click(object sender, EventArgs e)
            {
                clearControls2(true, true, true);
            }

            /// <summary>
            /// Values 1 to 10 map to iTextSharp colours. Any other value, such as 0, 11 or a
            /// negative number, falls to default and returns Black. For example, 9 gives Red.
            /// </summary>
            private BaseColor getForeColor(int i)
            {
                BaseColor c = BaseColor.Black;

                try
                {
                    switch (i)
                    {
                        case 1:
                            c = BaseColor.Black;
                            break;
                        case 2:
                            c = BaseColor.Blue;
                            break;
                        case 3:
                            c = BaseColor.Cyan;
                            break;
                        case 4:
                            c = BaseColor.Gray;
                            break;
                        case 5:
                            c = BaseColor.Green;
                            break;
                        case 6:
                            c = BaseColor.Magenta;
                            break;
                        case 7:
                            c = BaseColor.Orange;
                            break;
                        case 8:
                            c = BaseColor.Pink;
                            break;
                        case 9:
                            c = BaseColor.Red;
                            break;
                        case 10:
                            c = BaseColor.Yellow;
                            break;
                        default: break;
                    }
                }
                catch (Exception ex)
                {
                }
                return c;
            }

            #region printKYC

            /// <summary>
            /// Splits btnPrintKYC.Tag into at least 20 fields, where "NA" marks a blank. It formats
            /// them, adds the ornament lines from g1 and passes everything to printKYC. Any parse
            /// error or missing field is swallowed, and nothing is printed.
            /// </summary>
            private void btnPrintKYC_Click(object sender, EventArgs e)
            {
                string gender = "";
                string relName = "";
                string dist = "";
                string state = "";
                string mNo = "";
                string guideBy = "";
                string caste = "";
                string mCity = "";
                string mPin = "";
                string cust = "";
                string occ = "";
                string natn = "";
                string religion = "";
                string age = "";
                string houseNo = "";
                string area = "";
                string fingerPrint = "";
                string guarName = "";
                string guarMno = "";
                string ornaDesc = "";
                int totalItems = 0;
                int emptyLines = 0;

                System.Globalization.TextInfo myTxtI = null;
                myTxtI = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                try
                {
                    string[] allArgs = btnPrintKYC.Tag.ToString().Split(';');
                    DataGridViewRow dr1 = null;

                    // The text is lowered before title-casing because ToTitleCase leaves
                    // all-capital words as they are. For example, "RAM KUMAR" only becomes "Ram
                    // Kumar" this way.
                    cust = myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[1]));
                    // Any value other than "M" prints as Female.
                    gender = allArgs[2].Equals("M") ? "Male" : "Female";
                    // Characters 6 to 9 of field 3 must hold a four-digit year. Age is the current
                    // year minus that year, ignoring month and day, so it can be one too high
                    // before the birthday.
                    age = (DateTime.Now.Year - int.Parse(allArgs[3].Substring(6, 4))).ToString();
                    relName = allArgs[4].Equals("NA") ? "" : myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[4]));
                    mNo = allArgs[5].Equals("NA") ? "" : allArgs[5];
                    houseNo = allArgs[6].Equals("NA") ? "" : allArgs[6];
                    area = allArgs[7].Equals("NA") ? "" : allArgs[7];
                    mCity = allArgs[8].Equals("NA") ? "" : allArgs[8];
                    // Unlike its neighbours, the pin is not checked for "NA".
                    mPin = allArgs[9];
                    // Occupation is read at index rd rather than at a fixed position.
                    occ = myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[rd]));
                    natn = myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[11]));
                    religion = myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[12]));
                    fingerPrint = allArgs[13].Equals("NA") ? "" : allArgs[13];
                    dist = allArgs[14].Equals("NA") ? "" : myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[14]));
                    state = allArgs[15].Equals("NA") ? "" : myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[15]));
                    guarName = allArgs[16].Equals("NA") ? "" : allArgs[16];
                    guarMno = allArgs[17].Equals("NA") ? "" : allArgs[17];
                    guideBy = allArgs[18].Equals("NA") ? "" : myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[18]));
                    caste = allArgs[19].Equals("NA") ? "" : myTxtI.ToTitleCase(myTxtI.ToLower(allArgs[19]));

                    totalItems = 0;
                    for (int d = 0; d < g1.RowCount; d++)
                    {
                        dr1 = g1.Rows[d];
                        // A row counts only if column 1 is not blank and column 2 parses to more
                        // than zero. An empty cell makes .Value.ToString() throw, which aborts the
                        // whole print.
                        if (!dr1.Cells[1].Value.ToString().Trim().Equals("") && float.Parse(dr1.Cells[2].Value.ToString()) > 0)
                        {
                            // Each line reads as description, count with "No[s]", then column 3
                            // with "Gm".
                            ornaDesc += (dr1.Cells[1].Value.ToString().Trim() + "     " + dr1.Cells[2].Value.ToString().Trim() + " No[s]    " + dr1.Cells[3].Value.ToString().Trim() + " Gm\n");
                            totalItems++;
                        }
                    }


                    // Pads the ornament text to at least five lines. For example, two items add
                    // three blank lines, while six items add none.
                    for (emptyLines = totalItems; emptyLines < 5; emptyLines++)
                    {
                        ornaDesc += ("\n");
                    }



                    // Field 0 of the tag is passed through unchanged. The pledge reference is
                    // built as the entry number, then " dtd ", then the pledge date text.
                    printKYC(txtUcrNo.Text, allArgs[0], cust, gender, age, relName, mNo, houseNo, area, mCity, mPin, occ, natn, religion, fingerPrint, dist, state, guarName, guarMno, guideBy, caste, txtEntryNo.Text + " dtd " + dtpPledgeDate.Text, ornaDesc);


                }
                catch (Exception ex)
                {
                }
            }

            #endregion printKYC


    }
}
