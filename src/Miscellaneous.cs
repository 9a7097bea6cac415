/*
 * Adds a name to one of seven one-field master lists through the add_miscellaneous stored
 * procedure on the shared DbModule.con. On load, the Tag decides which lists cmbList offers, and
 * listTables is filled in the same loop so that each combo position maps to its table. Choosing a
 * list relabels the name field and the title. Each OK click writes one name in its own transaction
 * and leaves the dialog open for more.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValsaTor
{
    /// <summary>
    /// Adds names to a one-field master list, chosen by the Tag the caller sets before
    /// ShowDialog: "idProofs", "customerJobs", "cashCounterCaptions", or "NA" to let the user
    /// choose among the religions, countries, civil status and specialisations lists
    /// (EmployeeMaster). Each name added is kept in tempMasters, which the caller reads with
    /// select_tempMasters when the dialog has closed.
    /// </summary>
    public class Miscellaneous : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblList;
        private ComboBox cmbList;
        private Label lblName;
        private TextBox txtName;
        private Button btnOk;
        private Button btnClose;
        private SqlCommand cmdW;
        // The table of each item of cmbList, by position.
        private List<string> listTables = new List<string>();

        // The lists and their captions, by position; the last four are those offered for "NA".
        private static readonly string[] tableNames = { "idProofs", "customerJobs", "cashCounterCaptions", "religions", "countries", "civilStatus", "specialisations" };
        private static readonly string[] captions = { "Id Proof", "Job", "Particulars Caption", "Religion", "Country", "Civil Status", "Specialisation" };
        private const int firstNA = 3;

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
            this.lblList = new System.Windows.Forms.Label();
            this.cmbList = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblList
            // 
            this.lblList.Location = new System.Drawing.Point(12, 23);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(110, 13);
            this.lblList.TabIndex = 0;
            this.lblList.Text = "List";
            this.lblList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbList
            // 
            this.cmbList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbList.FormattingEnabled = true;
            this.cmbList.Location = new System.Drawing.Point(128, 20);
            this.cmbList.Name = "cmbList";
            this.cmbList.Size = new System.Drawing.Size(220, 21);
            this.cmbList.TabIndex = 1;
            this.cmbList.SelectedIndexChanged += new System.EventHandler(this.cmbList_SelectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(128, 52);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 20);
            this.txtName.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(128, 90);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(261, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Miscellaneous
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 130);
            this.Controls.Add(this.lblList);
            this.Controls.Add(this.cmbList);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Miscellaneous";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MASTERS";
            this.Load += new System.EventHandler(this.Miscellaneous_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Miscellaneous()
        {
            InitializeComponent();
        }

        private void Miscellaneous_Load(object sender, EventArgs e)
        {
            // Built only when the form loads, so OK relies on Load having run; the shared
            // connection must already be open.
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            try
            {
                // "NA" offers the lists EmployeeMaster reloads afterwards; any other Tag is the
                // one list the caller edits, and cannot be changed here.
                string tag = this.Tag.ToString();
                for (int i = 0; i < tableNames.Length; i++)
                {
                    // Example: "NA" adds indexes 3 to 6, four lists, while "customerJobs" adds
                    // only index 1, "Job". A Tag that matches no list adds nothing, and the
                    // selection two lines below then throws, which the catch reports.
                    if (tag.Equals("NA") ? i >= firstNA : tag.Equals(tableNames[i]))
                    {
                        cmbList.Items.Add(captions[i]);
                        listTables.Add(tableNames[i]);
                    }
                }
                // Only the "NA" choice lets the user switch lists.
                cmbList.Enabled = tag.Equals("NA");
                // Selecting raises SelectedIndexChanged, which sets the name caption and the
                // title; without it they keep their designer text.
                cmbList.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The caption also names the field in OK's empty-name message.
            lblName.Text = cmbList.Text;
            this.Text = "NEW " + cmbList.Text.ToUpper();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // SelectedIndex is -1 only when Load added no list.
            if (name.Equals("") || cmbList.SelectedIndex < 0)
            {
                MessageBox.Show("Enter " + lblName.Text + "..");
                txtName.Focus();
                return;
            }

            // The name and its tempMasters row are written together or not at all.
            SqlTransaction trnsctn = DbModule.con.BeginTransaction();
            cmdW.Transaction = trnsctn;
            try
            {
                cmdW.CommandText = "add_miscellaneous";
                cmdW.Parameters.Clear();
                // Valid because cmbList items and listTables were appended together, so position i
                // holds the same list in both.
                cmdW.Parameters.Add("@pTableName", SqlDbType.VarChar, 50).Value = listTables[cmbList.SelectedIndex];
                cmdW.Parameters.Add("@pName", SqlDbType.VarChar, 100).Value = name;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();
                trnsctn.Commit();
                MessageBox.Show("OK..");
                // The chosen list is kept for the next name.
                txtName.Text = "";
                txtName.Focus();
            }
            catch (Exception ex)
            {
                trnsctn.Rollback();
                // Any error text containing "UNIQUE" is shown as a duplicate name.
                MessageBox.Show(ex.Message.Contains("UNIQUE") ? name + " exists already.." : ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
