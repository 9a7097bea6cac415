/*
 * Reads the registration settings out of registryTable into four check boxes, four text boxes and
 * eight drop-down lists, and writes them all back when OK is pressed. Each control is tied to its
 * registry key by position: flagKeys[i] belongs to flags[i], textKeys[i] to texts[i], and
 * listKeys[i] and lists[i] to combos[i]. Load fills the drop-downs from their own tables and keeps
 * each list's ids in the combo's Tag. OK reads those ids back by SelectedIndex and saves all
 * sixteen keys in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValsaTor
{
    /// <summary>
    /// The registration settings (Tag "regn", from CustomerRegistration): what is compulsory, the
    /// defaults of a new customer and the captions of the pin and state fields. They are kept in
    /// registryTable, where CustomerRegistration's Load reads them, so they show from the next
    /// time that form is opened.
    /// </summary>
    public class ImUserSettings2 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkIdProofMust;
        private CheckBox chkJobMust;
        private CheckBox chkMaleCustomers;
        private CheckBox chkMicroFinace;
        private Label lblDfCustomerAge;
        private TextBox txtDfCustomerAge;
        private Label lblDfPin;
        private TextBox txtDfPin;
        private Label lblShowPinOrPbNo;
        private TextBox txtShowPinOrPbNo;
        private Label lblShowStateOrPcNo;
        private TextBox txtShowStateOrPcNo;
        private Label lblNationality;
        private ComboBox cmbNationality;
        private Label lblState;
        private ComboBox cmbState;
        private Label lblCity;
        private ComboBox cmbCity;
        private Label lblPlace;
        private ComboBox cmbPlace;
        private Label lblPostOffice;
        private ComboBox cmbPostOffice;
        private Label lblPob;
        private ComboBox cmbPob;
        private Label lblJob;
        private ComboBox cmbJob;
        private Label lblIncome;
        private ComboBox cmbIncome;
        private Button btnOk;
        private Button btnClose;
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private SqlCommand cmdT;

        // The registry key of each flag, text and default list, in the order of the controls.
        private static readonly string[] flagKeys = { "idProofMust", "jobMust", "maleCustomers", "microFinace" };
        private static readonly string[] textKeys = { "dfCustomerAge", "dfPin", "ShowPinOrPbNo", "ShowStateOrPcNo" };
        /// <summary>
        /// Entries 4 to 6 of lists all read the places table, so Place, Post Office and Place of
        /// Birth choose from the same names. A new list needs an entry at the same index in
        /// listKeys, lists and combos.
        /// </summary>
        private static readonly string[] listKeys = { "dfNationalityId", "dfStateId", "dfCityId", "dfPlaceId", "dfPostOfficeId", "dfPobId", "dfjobId", "dfIncomeId" };
        // The table, id and name of each default list.
        private static readonly string[] lists = { "countries,countryId,country", "states,stateId,fstate", "cities,cityId,city", "places,placeId,place",
            "places,placeId,place", "places,placeId,place", "customerJobs,jobId,job", "incomes,incomeId,income" };
        /// <summary>
        /// These arrays are filled in the constructor, after InitializeComponent. Their order must
        /// match the key arrays above.
        /// </summary>
        private CheckBox[] flags;
        private TextBox[] texts;
        private ComboBox[] combos;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The docking loop runs after every control is in the panel, so it covers the buttons too.
        /// DropDownList keeps each combo to its listed names, so SelectedIndex stays an index into
        /// the id list held in its Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkIdProofMust = new System.Windows.Forms.CheckBox();
            this.chkJobMust = new System.Windows.Forms.CheckBox();
            this.chkMaleCustomers = new System.Windows.Forms.CheckBox();
            this.chkMicroFinace = new System.Windows.Forms.CheckBox();
            this.lblDfCustomerAge = new System.Windows.Forms.Label();
            this.txtDfCustomerAge = new System.Windows.Forms.TextBox();
            this.lblDfPin = new System.Windows.Forms.Label();
            this.txtDfPin = new System.Windows.Forms.TextBox();
            this.lblShowPinOrPbNo = new System.Windows.Forms.Label();
            this.txtShowPinOrPbNo = new System.Windows.Forms.TextBox();
            this.lblShowStateOrPcNo = new System.Windows.Forms.Label();
            this.txtShowStateOrPcNo = new System.Windows.Forms.TextBox();
            this.lblNationality = new System.Windows.Forms.Label();
            this.cmbNationality = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.lblPostOffice = new System.Windows.Forms.Label();
            this.cmbPostOffice = new System.Windows.Forms.ComboBox();
            this.lblPob = new System.Windows.Forms.Label();
            this.cmbPob = new System.Windows.Forms.ComboBox();
            this.lblJob = new System.Windows.Forms.Label();
            this.cmbJob = new System.Windows.Forms.ComboBox();
            this.lblIncome = new System.Windows.Forms.Label();
            this.cmbIncome = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1: the flags, then a label and its input a row
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.chkIdProofMust, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkJobMust, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkMaleCustomers, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkMicroFinace, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDfCustomerAge, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDfCustomerAge, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDfPin, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtDfPin, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblShowPinOrPbNo, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtShowPinOrPbNo, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblShowStateOrPcNo, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtShowStateOrPcNo, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblNationality, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.cmbNationality, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblState, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cmbState, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblCity, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.cmbCity, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblPlace, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.cmbPlace, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblPostOffice, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.cmbPostOffice, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblPob, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.cmbPob, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblJob, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.cmbJob, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblIncome, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.cmbIncome, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 1, 14);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 15;
            for (int r = 0; r < 15; r++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            }
            this.chkIdProofMust.Name = "chkIdProofMust";
            this.chkIdProofMust.Text = "ID Proof Compulsory";
            this.chkJobMust.Name = "chkJobMust";
            this.chkJobMust.Text = "Job Compulsory";
            this.chkMaleCustomers.Name = "chkMaleCustomers";
            this.chkMaleCustomers.Text = "Male by Default";
            this.chkMicroFinace.Name = "chkMicroFinace";
            this.chkMicroFinace.Text = "Shares (Micro Finance)";
            this.lblDfCustomerAge.Name = "lblDfCustomerAge";
            this.lblDfCustomerAge.Text = "Default Age";
            this.txtDfCustomerAge.Name = "txtDfCustomerAge";
            this.txtDfCustomerAge.MaxLength = 3;
            this.lblDfPin.Name = "lblDfPin";
            this.lblDfPin.Text = "Default Pin";
            this.txtDfPin.Name = "txtDfPin";
            this.txtDfPin.MaxLength = 10;
            this.lblShowPinOrPbNo.Name = "lblShowPinOrPbNo";
            this.lblShowPinOrPbNo.Text = "Pin Caption";
            this.txtShowPinOrPbNo.Name = "txtShowPinOrPbNo";
            this.txtShowPinOrPbNo.MaxLength = 20;
            this.lblShowStateOrPcNo.Name = "lblShowStateOrPcNo";
            this.lblShowStateOrPcNo.Text = "State Caption";
            this.txtShowStateOrPcNo.Name = "txtShowStateOrPcNo";
            this.txtShowStateOrPcNo.MaxLength = 20;
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Text = "Default Nationality";
            this.cmbNationality.Name = "cmbNationality";
            this.lblState.Name = "lblState";
            this.lblState.Text = "Default State";
            this.cmbState.Name = "cmbState";
            this.lblCity.Name = "lblCity";
            this.lblCity.Text = "Default City";
            this.cmbCity.Name = "cmbCity";
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Default Place";
            this.cmbPlace.Name = "cmbPlace";
            this.lblPostOffice.Name = "lblPostOffice";
            this.lblPostOffice.Text = "Default Post Office";
            this.cmbPostOffice.Name = "cmbPostOffice";
            this.lblPob.Name = "lblPob";
            this.lblPob.Text = "Default Place of Birth";
            this.cmbPob.Name = "cmbPob";
            this.lblJob.Name = "lblJob";
            this.lblJob.Text = "Default Job";
            this.cmbJob.Name = "cmbJob";
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Text = "Default Income";
            this.cmbIncome.Name = "cmbIncome";
            foreach (Control c in this.tableLayoutPanel1.Controls)
            {
                c.Dock = System.Windows.Forms.DockStyle.Fill;
                if (c is Label)
                {
                    ((Label)c).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                }
                if (c is ComboBox)
                {
                    ((ComboBox)c).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                }
            }
            // 
            // btnOk
            // 
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ImUserSettings2
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 430);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImUserSettings2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "REGISTRATION SETTINGS";
            this.Load += new System.EventHandler(this.ImUserSettings2_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ImUserSettings2()
        {
            InitializeComponent();
            // The arrays are built here because the controls are null until InitializeComponent
            // has run.
            flags = new CheckBox[] { chkIdProofMust, chkJobMust, chkMaleCustomers, chkMicroFinace };
            texts = new TextBox[] { txtDfCustomerAge, txtDfPin, txtShowPinOrPbNo, txtShowStateOrPcNo };
            combos = new ComboBox[] { cmbNationality, cmbState, cmbCity, cmbPlace, cmbPostOffice, cmbPob, cmbJob, cmbIncome };
        }

        private void ImUserSettings2_Load(object sender, EventArgs e)
        {
            // cmdT keeps the default CommandType, Text, for the list queries built below.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            SqlDataReader dr = null;
            int i;
            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                // One parameter is reused for every key. A key with no row makes ExecuteScalar
                // return null, ToString then throws, and the catch ends the load there, leaving
                // later controls unfilled.
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                for (i = 0; i < flags.Length; i++)
                {
                    cmdR.Parameters[0].Value = flagKeys[i];
                    // Only a stored "1" ticks the box; any other value leaves it clear.
                    flags[i].Checked = cmdR.ExecuteScalar().ToString().Equals("1");
                }
                for (i = 0; i < texts.Length; i++)
                {
                    cmdR.Parameters[0].Value = textKeys[i];
                    texts[i].Text = cmdR.ExecuteScalar().ToString();
                }
                // Each list shows its names; the ids, by position, are kept in the combo's Tag.
                // "-Select One-" (id 0) leaves the field without a default.
                for (i = 0; i < combos.Length; i++)
                {
                    cmdR.Parameters[0].Value = listKeys[i];
                    string id = cmdR.ExecuteScalar().ToString();
                    string[] l = lists[i].Split(',');
                    List<string> ids = new List<string> { "0" };
                    combos[i].Items.Add("-Select One-");
                    // For example, "states,stateId,fstate" gives "select stateId,fstate from
                    // states order by fstate".
                    cmdT.CommandText = "select " + l[1] + "," + l[2] + " from " + l[0] + " order by " + l[2];
                    dr = cmdT.ExecuteReader();
                    while (dr.Read())
                    {
                        ids.Add(dr[0].ToString());
                        combos[i].Items.Add(dr[1].ToString());
                    }
                    dr.Close();
                    combos[i].Tag = ids;
                    // IndexOf gives -1 when the saved id is not in the table, and Math.Max turns
                    // that into "-Select One-". For example, a saved "7" with ids {"0","3","7"}
                    // selects index 2.
                    combos[i].SelectedIndex = Math.Max(ids.IndexOf(id), 0);
                }
            }
            catch (Exception ex)
            {
                // The reader is closed here because an open reader would keep DbModule.con busy
                // for later commands.
                if (dr != null)
                {
                    dr.Close();
                }
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int age, i;
            // CustomerRegistration sets the date of birth from this age as it opens.
            if (!int.TryParse(txtDfCustomerAge.Text.Trim(), out age) || age < 0 || age > 150)
            {
                MessageBox.Show("Enter the Default Age in Years..", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDfCustomerAge.Focus();
                return;
            }
            // The age is written back in normal form, so " 045" is saved as "45".
            txtDfCustomerAge.Text = age.ToString();

            // All sixteen updates commit together. The command must be given the connection's open
            // transaction before it can run.
            SqlTransaction trnsctn = DbModule.con.BeginTransaction();
            cmdW.Transaction = trnsctn;
            try
            {
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 200);
                for (i = 0; i < flags.Length; i++)
                {
                    cmdW.Parameters[0].Value = flagKeys[i];
                    cmdW.Parameters[1].Value = flags[i].Checked ? "1" : "0";
                    cmdW.ExecuteNonQuery();
                }
                for (i = 0; i < texts.Length; i++)
                {
                    cmdW.Parameters[0].Value = textKeys[i];
                    cmdW.Parameters[1].Value = texts[i].Text.Trim();
                    cmdW.ExecuteNonQuery();
                }
                for (i = 0; i < combos.Length; i++)
                {
                    cmdW.Parameters[0].Value = listKeys[i];
                    // Math.Max guards against an index of -1 when nothing is selected. "-Select
                    // One-" saves "0".
                    cmdW.Parameters[1].Value = ((List<string>)combos[i].Tag)[Math.Max(combos[i].SelectedIndex, 0)];
                    cmdW.ExecuteNonQuery();
                }
                trnsctn.Commit();
                MessageBox.Show("OK..[Effective from the next opening of Customer Registration]");
            }
            catch (Exception ex)
            {
                // The rollback undoes whatever keys were written before the failing update.
                trnsctn.Rollback();
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
