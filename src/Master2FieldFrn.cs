/*
 * Adds a name under a chosen parent to one of five two-field master lists, using stored procedures
 * on the shared DbModule.con. On load, the Tag picks a list, and that list's position in
 * tableNames also picks both captions; select_master2FieldParents then fills the parent choices.
 * Each OK click writes one name with add_master2Field inside its own transaction. The commands are
 * built only in the Load handler, so OK depends on the form having loaded, and the dialog stays
 * open for further names until Close.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValsaTor
{
    /// <summary>
    /// Adds names to a two-field master list (a name under its parent), chosen by the Tag the
    /// caller sets before ShowDialog: "states", "places", "ornamentMaster", "ornamentGroups", or
    /// "NA;refresh" for the degree specifics. Each name added is kept in tempMasters, which the
    /// caller reads with select_tempMasters when the dialog has closed.
    /// </summary>
    public class Master2FieldFrn : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblParent;
        private ComboBox cmbParent;
        private Label lblName;
        private TextBox txtName;
        private Button btnOk;
        private Button btnClose;
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private string tableName = "";

        // The lists, the caption of their parent and the caption of the name, by position.
        private static readonly string[] tableNames = { "states", "places", "ornamentMaster", "ornamentGroups", "degreeSpecifics" };
        /// <summary>
        /// Kept in the same order and length as tableNames, because one index from it picks both
        /// captions.
        /// </summary>
        private static readonly string[] parentCaptions = { "Country", "State", "Ornament Group", "Loan Type", "Degree" };
        private static readonly string[] nameCaptions = { "State", "Place", "Ornament", "Ornament Group", "Degree Specific" };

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
            this.lblParent = new System.Windows.Forms.Label();
            this.cmbParent = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblParent
            // 
            this.lblParent.Location = new System.Drawing.Point(12, 23);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(110, 13);
            this.lblParent.TabIndex = 0;
            this.lblParent.Text = "Parent";
            this.lblParent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbParent
            // 
            this.cmbParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParent.FormattingEnabled = true;
            this.cmbParent.Location = new System.Drawing.Point(128, 20);
            this.cmbParent.Name = "cmbParent";
            this.cmbParent.Size = new System.Drawing.Size(220, 21);
            this.cmbParent.TabIndex = 1;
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
            // Master2FieldFrn
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 130);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.cmbParent);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Master2FieldFrn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MASTERS";
            this.Load += new System.EventHandler(this.Master2FieldFrn_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Master2FieldFrn()
        {
            InitializeComponent();
        }

        private void Master2FieldFrn_Load(object sender, EventArgs e)
        {
            // Both commands run stored procedures on the shared DbModule.con, which must already
            // be open.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            SqlDataReader dr = null;
            try
            {
                // The part of the Tag before ';' names the list. EmployeeMaster's degree button
                // passes "NA;refresh": its list is the degree specifics.
                tableName = this.Tag.ToString().Split(';')[0];
                // Example: "NA;refresh" splits to "NA", which becomes degreeSpecifics at index 4,
                // so the labels read "Degree" and "Degree Specific" and the title reads "NEW
                // DEGREE SPECIFIC".
                if (tableName.Equals("NA"))
                {
                    tableName = "degreeSpecifics";
                }
                // A name missing from tableNames gives -1 and the caption lookup throws; the catch
                // shows the message, and the parent list stays empty, as it also does for a null
                // Tag.
                int i = Array.IndexOf(tableNames, tableName);
                lblParent.Text = parentCaptions[i];
                lblName.Text = nameCaptions[i];
                this.Text = "NEW " + nameCaptions[i].ToUpper();

                cmdR.CommandText = "select_master2FieldParents";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pTableName", SqlDbType.VarChar, 50).Value = tableName;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbParent.Items.Add(dr["fdata"].ToString());
                }
                dr.Close();
                // With no parents, the selection stays at -1 and every OK click is refused.
                if (cmbParent.Items.Count > 0)
                {
                    cmbParent.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Closes the reader when the failure came while it was open, so the shared
                // connection is free for the next command.
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                }
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Equals("") || cmbParent.SelectedIndex < 0)
            {
                MessageBox.Show("Select " + lblParent.Text + " and enter " + lblName.Text + "..");
                txtName.Focus();
                return;
            }

            // The name and its tempMasters row are written together or not at all.
            SqlTransaction trnsctn = DbModule.con.BeginTransaction();
            // The command must carry the pending transaction to run on the connection.
            cmdW.Transaction = trnsctn;
            try
            {
                cmdW.CommandText = "add_master2Field";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pTableName", SqlDbType.VarChar, 50).Value = tableName;
                // The parent is sent as its displayed text, not as a key.
                cmdW.Parameters.Add("@pParent", SqlDbType.VarChar, 100).Value = cmbParent.Text;
                cmdW.Parameters.Add("@pName", SqlDbType.VarChar, 100).Value = name;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();
                trnsctn.Commit();
                MessageBox.Show("OK..");
                // The parent stays selected, so several names can be added under it in a row.
                txtName.Text = "";
                txtName.Focus();
            }
            catch (Exception ex)
            {
                trnsctn.Rollback();
                // Any error whose text contains "UNIQUE" is reported as a duplicate name; other
                // errors show their own message.
                MessageBox.Show(ex.Message.Contains("UNIQUE") ? name + " exists already.." : ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
