/*
 * A Windows Forms dialog for viewing and saving two display offsets and a default login location,
 * either in a server-side entry table or in the application's local config settings. On load it
 * fills the location list from the database. It then reads values from the server when
 * DbModule.loginLocationId is "0", or from app settings otherwise. Two OK buttons write back to
 * the matching store, and shared KeyPress and Leave handlers keep both offset boxes numeric and
 * never empty. All database work goes through the shared DbModule.con connection, using SqlCommand
 * fields that the Load handler creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;

namespace ValsaTor
{
    public class GeneralSettings : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdOk;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private Label lblHelp;
        private GroupBox groupBox2;
        private TextBox txtLoginPageOffset;
        private Label label1;
        private Button btnOKLocal;
        private ComboBox cmbLocation;
        private Label lblLocationMaster;
        private TextBox txtColumResolutionOffset;
        private Label label2;
        /// <summary>
        /// Read command for stored-procedure lookups (location list, server entry values); created
        /// in the Load handler, so it is null before the form loads.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdRp;
        /// <summary>
        /// Write command for stored-procedure updates; cmdOk_Click binds it to a transaction before
        /// each use.
        /// </summary>
        private SqlCommand cmdW;
        /// <summary>
        /// Left at the default CommandType.Text, unlike the other three, so btnReset_Click can run
        /// multi-statement SQL batches through it.
        /// </summary>
        private SqlCommand cmdT;
        private TextBox txtAccountName;

        /// <summary>
        /// Disposes the designer container, which owns both tooltips, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOKLocal = new System.Windows.Forms.Button();
            this.lblHelp = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtColumResolutionOffset = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.lblLocationMaster = new System.Windows.Forms.Label();
            this.txtLoginPageOffset = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnOKLocal);
            this.groupBox1.Controls.Add(this.lblHelp);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cmdExit);
            this.groupBox1.Controls.Add(this.cmdOk);
            this.groupBox1.Location = new System.Drawing.Point(95, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(715, 584);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnOKLocal
            // 
            this.btnOKLocal.Location = new System.Drawing.Point(284, 547);
            this.btnOKLocal.Name = "btnOKLocal";
            this.btnOKLocal.Size = new System.Drawing.Size(87, 23);
            this.btnOKLocal.TabIndex = 236;
            this.btnOKLocal.Text = "&OK [LOCAL]";
            this.btnOKLocal.UseVisualStyleBackColor = true;
            this.btnOKLocal.Click += new System.EventHandler(this.btnOKLocal_Click_1);
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblHelp.Location = new System.Drawing.Point(11, 474);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(40, 16);
            this.lblHelp.TabIndex = 235;
            this.lblHelp.Text = "Help:";
            this.lblHelp.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtColumResolutionOffset);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbLocation);
            this.groupBox2.Controls.Add(this.lblLocationMaster);
            this.groupBox2.Controls.Add(this.txtLoginPageOffset);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(14, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(453, 219);
            this.groupBox2.TabIndex = 112;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "GENERAL SETTINGS";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // txtColumResolutionOffset
            // 
            this.txtColumResolutionOffset.Location = new System.Drawing.Point(194, 162);
            this.txtColumResolutionOffset.Name = "txtColumResolutionOffset";
            this.txtColumResolutionOffset.Size = new System.Drawing.Size(53, 20);
            this.txtColumResolutionOffset.TabIndex = 244;
            this.txtColumResolutionOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtColumResolutionOffset, "Makes Control Width & Grid Column width  equal [Reccommended: 1024-19, 1280-15, i" +
        "ie., Less 1 for each 60 from 1024-19]");
            this.txtColumResolutionOffset.Leave += new System.EventHandler(this.txtLoginPageOffset_Leave);
            this.txtColumResolutionOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(58, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 13);
            this.label2.TabIndex = 245;
            this.label2.Text = "Column Resolution Offset";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLocation
            // 
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Location = new System.Drawing.Point(194, 128);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(151, 21);
            this.cmbLocation.TabIndex = 243;
            // 
            // lblLocationMaster
            // 
            this.lblLocationMaster.AutoSize = true;
            this.lblLocationMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationMaster.Location = new System.Drawing.Point(137, 132);
            this.lblLocationMaster.Name = "lblLocationMaster";
            this.lblLocationMaster.Size = new System.Drawing.Size(53, 13);
            this.lblLocationMaster.TabIndex = 242;
            this.lblLocationMaster.Text = "Login to";
            // 
            // txtLoginPageOffset
            // 
            this.txtLoginPageOffset.Location = new System.Drawing.Point(194, 99);
            this.txtLoginPageOffset.Name = "txtLoginPageOffset";
            this.txtLoginPageOffset.Size = new System.Drawing.Size(53, 20);
            this.txtLoginPageOffset.TabIndex = 240;
            this.txtLoginPageOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoginPageOffset.Leave += new System.EventHandler(this.txtLoginPageOffset_Leave);
            this.txtLoginPageOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(58, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 241;
            this.label1.Text = "Login Page Offset";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(404, 547);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(86, 23);
            this.cmdExit.TabIndex = 55;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click_1);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(174, 547);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(87, 23);
            this.cmdOk.TabIndex = 36;
            this.cmdOk.Text = "&OK [SERVER]";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // GeneralSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(836, 666);
            this.Controls.Add(this.groupBox1);
            this.Name = "GeneralSettings";
            this.Text = "GENERAL SETTINGS";
            this.Load += new System.EventHandler(this.RateTypesNewArrivalsGreetings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        public GeneralSettings()
        {
            InitializeComponent();
        }

        private void RateTypesNewArrivalsGreetings_Load(object sender, System.EventArgs e)
        {
            // None of these commands opens the connection, so DbModule.con must already be open
            // when the form loads.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdRp = new SqlCommand();
            cmdRp.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdRp.CommandType = CommandType.StoredProcedure;

            // A default tooltip; LoadServerValues replaces it on the server path, so this text
            // remains only when local values are loaded.
            toolTip1.SetToolTip(txtLoginPageOffset, "Recommended Value: 118");

            SqlDataReader dr = null;

            cmdR.CommandText = "select_locationMaster_all";
            cmdR.Parameters.Clear();
            dr = cmdR.ExecuteReader();
            while (dr.Read())
            {
                cmbLocation.Items.Add(dr["location"].ToString());
            }
            // The reader must be closed before any other command runs on the same connection;
            // LoadServerValues and LoadLocalValues both query right after this.
            dr.Close();

            // A login location of "0" selects the server-stored values; any other id selects the
            // local config values.
            if (DbModule.loginLocationId.Equals("0"))
            {
                LoadServerValues();
            }
            else
            {
                LoadLocalValues();
            }

            // A missing or unreadable image file is ignored and the form keeps its plain
            // BackColor.
            try //background
            {
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\frntlogo3.jpg");
            }
            catch (Exception)
            {
            }
        }

        private void LoadServerValues()
        {
            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "loginPageOffset";
                // If the procedure returns no row, ExecuteScalar yields null and ToString throws,
                // which lands in the catch below and shows the error box.
                txtLoginPageOffset.Text = cmdR.ExecuteScalar().ToString();
                toolTip1.SetToolTip(txtLoginPageOffset, "Recommended Value: xp-118, windows 7-121,windows 8-121");
            }
            catch (Exception)
            {
                MessageBox.Show("Error, try again..");
            }
            // Adds a second Click handler to the Exit button alongside cmdExit_Click_1 from the
            // designer; both just close the form.
            cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // lblHelp is created hidden, so this text appears only if something later sets it
            // visible.
            lblHelp.Text = "Caution: [House No follows Ward No], Clearly Specifuy format of Member No.\n Similarly [Member No to Ward && House No], must be Specified Correctly.\n Otherwise, Incorrect Result may occur when Member No is Changed, \n and Member List displayed Sorted on Member No..";

            try //background
            {
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\frntlogo3.jpg");
            }
            catch (Exception)
            {
            }
        }

        private void chkManufacturer_Click(object sender, EventArgs e)
        {
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // While this local transaction is pending, SqlClient requires every command on the
            // connection to carry it, which is why cmdW.Transaction is assigned before executing.
            SqlTransaction trnsctn = DbModule.con.BeginTransaction();
            cmdW.Transaction = trnsctn;
            try
            {
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                cmdW.Parameters[0].Value = "loginPageOffset";
                // Only the login page offset is written to the server; the column offset and
                // location are saved only by the local OK button.
                cmdW.Parameters[1].Value = txtLoginPageOffset.Text;
                cmdW.ExecuteNonQuery();
                trnsctn.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception)
            {
                // Undoes the update on any failure, including a failed Commit, so the server entry
                // is left unchanged.
                trnsctn.Rollback();
                MessageBox.Show("Error, try again..");
            }
        }

        /// <summary>
        /// Fills the form from app settings. The stored location id is turned into a location name
        /// through locationMaster. Any exception is swallowed, leaving the fields as they were.
        /// </summary>
        public void LoadLocalValues()
        {
            try
            {
                String s = "";
                txtLoginPageOffset.Text = ConfigurationManager.AppSettings["loginPageOffset"];
                txtColumResolutionOffset.Text = ConfigurationManager.AppSettings["columResolutionOffset2"];

                s = ConfigurationManager.AppSettings["dfLocationId"];
                s = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + s);
                // A lookup result of "0" is treated as no match and leaves the combo box text
                // unchanged.
                if (!s.Equals("0"))
                {
                    cmbLocation.Text = s;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes both offsets and the chosen location's id into the local app settings. The id is
        /// looked up from the combo box text; the full exception text is shown on failure.
        /// </summary>
        private void btnOKLocal_Click_1(object sender, EventArgs e)
        {
            try
            {
                String x = "";

                x = txtLoginPageOffset.Text;
                DbModule.UpdateAppSettings("loginPageOffset", x);
                x = txtColumResolutionOffset.Text;
                DbModule.UpdateAppSettings("columResolutionOffset2", x);
                
                // Apostrophes are doubled so a name like A'B becomes 'A''B' inside the SQL string
                // literal.
                x = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation.Text.Replace("'", "''") + "'");
                DbModule.UpdateAppSettings("dfLocationId", x);
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txtHospIncomeAc_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lvwAccountNames_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lvwAccountNames_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void lvwAccountNames_Leave(object sender, EventArgs e)
        {
        }

        private void chkMarriageRegnNewHouseNoA2Parent_MouseHover(object sender, EventArgs e)
        {
        }

        private void chkMarriageRegnNewHouseNoA2Parent_MouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Wipes member, marriage, place and accounting data in one transaction. It resets counters
        /// and identity seeds, then inserts a default place, city and district and restores default
        /// registry entries. Any failure rolls everything back with no message.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            SqlTransaction trnsctn = DbModule.con.BeginTransaction();
            cmdT.Transaction = trnsctn;
            try
            {
                cmdT.CommandText = "DELETE FROM memberMaster;" +
                    "DELETE FROM memberSub;" +
                    "delete from memberSlab;" +
                    "DELETE FROM marriageDetails;" +
                    "DELETE FROM places;" +
                    "DELETE FROM districts;" +
                    "DELETE FROM cities;" +
                    "DELETE FROM humanNames;" +
                    "DELETE FROM addresses";
                cmdT.ExecuteNonQuery();
                cmdT.CommandText = "DELETE FROM groomSub;" +
                    "DELETE FROM brideSub;" +
                    "delete from marriageMaster;" +
                    "DELETE FROM villages;" +
                    "DELETE FROM taluks;" +
                    "delete from jamaths;" +
                    "DELETE FROM venues;" +
                    "DELETE FROM pujaris";
                cmdT.ExecuteNonQuery();
                // Rows with specialfees sfId and accounts accId up to 40, and accountcategories
                // catId 1, are kept; only rows above those ids are deleted.
                cmdT.CommandText = "DELETE FROM sources;" +
                    "DELETE FROM journal;" +
                    "DELETE FROM specialfees WHERE sfId>40;" +
                    "DELETE FROM accounts WHERE accId>40;" +
                    "DELETE FROM accountcategories where catId>1;" +
                    "DELETE FROM subscriptionSlab;" +
                    "DELETE FROM feePaymentMaster;" +
                    "DELETE FROM feePaymentSub;" +
                    "DELETE FROM specialFeeSlab;" +
                    "DELETE FROM subscriptions";
                cmdT.ExecuteNonQuery();
                // Sets the voucher, marriage, receipt and registration counters in the locations
                // table back to '0'.
                cmdT.CommandText = "update locations set entryValue='0' where fentry='voucherNo';" +
                    "update locations set entryValue='0' where fentry='marriageNo';" +
                    "update locations set entryValue='0' where fentry='receiptNo';" +
                    "update locations set entryValue='0' where fentry='regnNo'";
                cmdT.ExecuteNonQuery();
                // Reseeds identity columns to 0 after the deletes so numbering in each listed
                // table starts over.
                cmdT.CommandText = "dbcc checkident ('memberMaster', reseed, 0);" +
                   "dbcc checkident ('marriageMaster', reseed, 0);" +
                   "dbcc checkident ('places', reseed, 0);" +
                   "dbcc checkident ('districts', reseed, 0);" +
                   "dbcc checkident ('cities', reseed, 0);" +
                   "dbcc checkident ('humanNames', reseed, 0);" +
                   "dbcc checkident ('addresses', reseed, 0);" +
                   "dbcc checkident ('villages', reseed, 0);" +
                   "dbcc checkident ('taluks', reseed, 0);" +
                   "dbcc checkident ('jamaths', reseed, 0);" +
                   "dbcc checkident ('venues', reseed, 0);" +
                   "dbcc checkident ('pujaris', reseed, 0);" +
                   "dbcc checkident ('journal', reseed, 0);" +
                   "dbcc checkident ('subscriptionSlab', reseed, 0);" +
                   "dbcc checkident ('specialFeeSlab', reseed, 0)";
                cmdT.ExecuteNonQuery();
                // Each of these three tables was just emptied and reseeded, so these inserts
                // become their first rows again.
                cmdT.CommandText = "INSERT INTO places(place) values('KOLLAM');" +
                    "INSERT INTO cities(city) values('KOLLAM');" +
                    "INSERT INTO districts(district) values('KOLLAM')";
                cmdT.ExecuteNonQuery();
                cmdT.CommandText = "update registryTable set entryValue='KOLLAM' where fentry='dfPlace';" +
                   "update registryTable set entryValue='KOLLAM' where fentry='dfCity';" +
                   "update registryTable set entryValue='1' where fentry='printHeader';" +
                   "update registryTable set entryValue='1' where fentry='houseNoFollowsWard'";
                cmdT.ExecuteNonQuery();
                trnsctn.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception)
            {
                // Rolls back all batches together, so a failure part way through leaves no partial
                // reset.
                trnsctn.Rollback();
            }
        }

        private void txtMaxY_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits and backspace (char 8) only; every other key is swallowed by setting
            // Handled.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void cmdExit_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by both offset boxes and told apart by sender. The login offset takes digits
        /// only, while the column offset takes digits plus a single decimal point. For example,
        /// with "1.5" already typed, another "." is rejected.
        /// </summary>
        private void txtLoginPageOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender == txtLoginPageOffset)
            {
                //only digits
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8) //8 abckspce
                    e.Handled = true;
            }
            else if (sender == txtColumResolutionOffset)
            {
                //digits and "."
                if ((!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8)) && (Convert.ToString(e.KeyChar) != "."))
                {
                    e.Handled = true;
                    return;
                }
                
                //accept only one occurance of "."
                if (txtColumResolutionOffset.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Shared Leave handler that puts "0" into whichever offset box was left empty, so an
        /// emptied box is saved as "0" rather than an empty string.
        /// </summary>
        private void txtLoginPageOffset_Leave(object sender, EventArgs e)
        {
            if (sender == txtLoginPageOffset)
            {
                if (txtLoginPageOffset.Text.Equals(""))
                {
                    txtLoginPageOffset.Text = "0";
                    return;
                }
            }
            else if (sender == txtColumResolutionOffset)
            {
                if (txtColumResolutionOffset.Text.Equals(""))
                {
                    txtColumResolutionOffset.Text = "0";
                    return;
                }
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }
    }
}
