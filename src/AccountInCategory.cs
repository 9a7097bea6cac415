/*
 * Lets the user pick an account category and mark which accounts belong to it, then replaces that
 * category's stored assignments in one transaction. On load, the combo box is filled with the
 * categories plus a trailing "-Select One-" entry, and the category named by a registry entry is
 * preselected. The formLoaded flag gates the reload handler, which refills the grid whenever the
 * category or either checkbox changes. The loader, the key filter, the All buttons and the save
 * all rely on the same grid column positions: 0 is numeric (saved as @pDp), 1 is the hidden
 * account id, 2 is display-only, 3 is the include flag and 4 is the receipt/payment flag. Both
 * commands run stored procedures on the shared DbModule connection, which must already be open
 * because neither command opens it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaTor
{
    public class AccountInCategory : System.Windows.Forms.Form
    {
        /// <summary>
        /// cmdR serves the reads and cmdW the writes; both are created in the load handler, so no
        /// other handler may run before Load.
        /// </summary>
        System.Data.SqlClient.SqlCommand cmdW, cmdR;
        /// <summary>
        /// While false, cmbCategory_SelectedIndexChanged only clears the grid, so combo changes
        /// made during setup do not query the database.
        /// </summary>
        bool formLoaded = false;
        int clickedId = 0;
        string fmtStr = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnAllY;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAllN;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblHelpSub;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.CheckBox chkShowAll;
		private System.Windows.Forms.CheckBox chkOrderByAc;
		private System.Windows.Forms.ToolTip toolTip1;

        public AccountInCategory()
        {
            InitializeComponent();
        }

        private void AddServices_Load(object sender, EventArgs e)
        {
            cmdR = new System.Data.SqlClient.SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new System.Data.SqlClient.SqlCommand();
            cmdW.Connection = DbModule.con;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            System.Data.SqlClient.SqlDataReader rdr = null;
            try
            {
                // The category id comes from the registry table and is then turned into a category
                // name, because the combo box holds names rather than ids.
                string catId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='dfA/cCatId'");
                
                cmdR.CommandText = "select_account_catogories_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAll", SqlDbType.Char).Value = "Y";
                rdr = cmdR.ExecuteReader();
                while (rdr.Read())
                {
                    cmbCategory.Items.Add(rdr["fcategory"].ToString());
                }
                rdr.Close();
                // The sentinel is added after the database categories, so it is always the last
                // item; the save and reload handlers treat it as "no category".
                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";
                string category = DbModule.getSingleFieldT("accountCategories", "fcategory", "catId=" + catId);
                // Setting Text on a DropDownList combo changes the selected index and raises
                // SelectedIndexChanged, so formLoaded is raised around this assignment to let the
                // grid load for the preselected category.
                formLoaded = true;
                // A lookup result of "0" falls back to the sentinel, which leaves the grid empty.
                cmbCategory.Text = category == "0" ? "-Select One-" : category;
                formLoaded = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }

            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point,
                ((byte)(0)));
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;

            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

            this.lblHelpSub.Text = "Help: To Give All 'Y', Click on Type[Y/N] Column in the List then Click " +
                " on All[Y] Button. \n\n Rcpt/Pymnt [Y/N] - Appear this Account in Receipt/Payment Page. [Show Al: Show Customer/Suppier]";
            formLoaded = true;
            // The handler is called directly so the grid reflects whatever category ended up
            // selected, even if no index change fired.
            cmbCategory_SelectedIndexChanged(sender, e);

            try
            {
                // If the image file is missing, the exception is swallowed and the form keeps its
                // plain BackColor.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\frntlogo3.jpg");
            }
            catch (Exception exp)
            {
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            int catId = 0;
            if (cmbCategory.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Category/Doctor Missing!", "* Check Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!cmbCategory.Text.Equals("-Select One-"))
            {
                // Single quotes are doubled so that a category name containing an apostrophe still
                // matches in the literal.
                catId = int.Parse(DbModule.getSingleFieldT("accountCategories", "catId", "fcategory='" + cmbCategory.Text.Replace("'", "''") + "'"));
            }

            DataGridViewRow r;

            // The delete and the inserts share one transaction, so a failure in any insert rolls
            // back the delete and the old assignments remain.
            System.Data.SqlClient.SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            try
            {
                //First Delete
                cmdW.CommandText = "delete_accounts_on_category";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar, 50).Value = cmbCategory.Text;
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_AccountVsCategory";
                cmdW.Parameters.Clear();
                // Parameters are filled by position inside the loop: 0 is the account id, 1 is the
                // fixed category id, 2 is the receipt/payment flag and 3 is column 0's number.
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = catId;
                cmdW.Parameters.Add("@pRpAccount", SqlDbType.Char);
				cmdW.Parameters.Add("@pDp", SqlDbType.SmallInt);
				
	            // RowCount - 1 skips the grid's blank new-row line at the bottom.
	            for (int i = 0; i < this.g1.RowCount - 1; i++)
                {
                    r = this.g1.Rows[i];
                    // The check is case-insensitive, so "y" or "Yes" counts. For example, a row of
                    // "", 17, name, "y", "N" inserts account 17 with @pRpAccount "N" and @pDp "0".
                    if (r.Cells[3].Value != null && r.Cells[3].Value.ToString() != "" && r.Cells[3].Value.ToString().ToUpper().StartsWith("Y"))
                    {
	                    cmdW.Parameters[0].Value = r.Cells[1].Value.ToString();
		                cmdW.Parameters[2].Value = (r.Cells[4].Value.ToString().Equals("Y") ? "Y" : "N");
						cmdW.Parameters[3].Value = r.Cells[0].Value.ToString().Equals("") ? "0" : r.Cells[0].Value.ToString();
                        cmdW.ExecuteNonQuery();
                    }
                }
                tran.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception exp)
            {
                tran.Rollback();
                // Any exception whose text mentions "PK" is reported as a duplicate; every other
                // error shows its own message.
                if (exp.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry..", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(exp.Message.ToString());
                }
            }
        }

		/// <summary>
		/// Restores the host MainForm's status text and caption before closing. If the parent is
		/// not a MainForm, the cast throws and only the close runs.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
		    try
		    {
		        ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
		        ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
		        ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
		    }
		    catch (Exception exp)
		    {
		    }
			try
			{
  			Close();
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// Also wired to the Click events of both checkboxes, so changing either option requeries
        /// with the current flags.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlDataAdapter ad = new System.Data.SqlClient.SqlDataAdapter();
            DataSet ds = new DataSet();
            // The grid is cleared before the formLoaded check, so when the sentinel is chosen or
            // during setup it stays empty instead of showing the previous category's rows.
            g1.DataSource = null;

            if (formLoaded)
            {
                try
                {
                    if (!cmbCategory.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "select_accounts_on_category";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                        cmdR.Parameters.Add("@pShowAll", SqlDbType.Char).Value = (chkShowAll.Checked ? "Y" : "N");
                        cmdR.Parameters.Add("@pOrderByAc", SqlDbType.Char).Value = (chkOrderByAc.Checked ? "Y" : "N");
                        ad.SelectCommand = cmdR;
                        ad.Fill(ds);
                        g1.DataSource = ds.Tables[0];
                        ad.Dispose();
						// Column 1 holds the account id that btAdd_Click sends as @pAccId; it is
						// hidden rather than removed so the save can still read it.
						g1.Columns[1].Visible = false;
						g1.Columns[0].Width = 60;
						g1.Columns[2].Width = 270;
						g1.Columns[3].Width = 90;
						g1.Columns[4].Width = 120;
						g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
						g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
						g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message.ToString());
                    // Without the category's accounts in the grid, saving would clear its
                    // assignments, so the selection goes back to "-Select One-".
                    cmbCategory.Text = "-Select One-";
                }
            }
        }

        /// <summary>
        /// Attached to each cell editing control through g1_EditingControlShowing, so it filters
        /// the keys typed while a cell is being edited.
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Upper-casing first means a typed "y" is stored as "Y", which is what column 4's
                // exact "Y" test on save expects.
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if (g1.CurrentCell.ColumnIndex == 0)
                {
                    // Column 0 accepts digits and backspace (char 8) only, which keeps the value
                    // parseable for the SmallInt @pDp parameter.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                    {
                        e.Handled = true;
                    }
                }
                else if (g1.CurrentCell.ColumnIndex == 3 || g1.CurrentCell.ColumnIndex == 4)
                {
                    // Columns 3 and 4 accept Y, N and backspace, and block all keys once the
                    // cell's stored value is longer than one character.
                    if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != (char)8) ||
                        (g1.CurrentCell.Value.ToString().Length > 1))
                    {
                        e.Handled = true;
                    }
                }
                else if (g1.CurrentCell.ColumnIndex == 1 || g1.CurrentCell.ColumnIndex == 2)
                {
                    // Swallowing every key makes columns 1 and 2 effectively read-only while
                    // editing.
                    e.Handled = true;

                }
            }
            catch (Exception exp)
            {
            }
        }

        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (Exception exp)
            {
            }
        }


        /// <summary>
        /// Shared by the All [Y] and All [N] buttons; the sender decides the value. Only column 3
        /// is set, so column 4 keeps its values, and the loop again skips the new-row line.
        /// </summary>
        private void btnAllY_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r;
                string YN = (sender == this.btnAllY) ? "Y" : "N";
                for (int i = 0; i < this.g1.RowCount - 1; i++)
                {
                    r = this.g1.Rows[i];
                    r.Cells[3].Value = YN;
                }
            }
            catch (Exception exp)
            {
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This is the handler the Help button is wired to; it shows the usage steps in a message
        /// box.
        /// </summary>
        private void btnHelp_Click_1(object sender, EventArgs e)
        {
            string str = "I.  How to Add Expense Head Details\n\n(i)   Select A/C Category\n(ii)  Type in Type[Y/N] and " +
                "Rcpt/Pymt[Y/N]\n(iii)  Then Click OK\n\n [CAUTION: Y given in the Rcpt/Pymt is applied only when Y is given\n in the First Column also. The Accounts under A/c Category Receipt/Payment only\n appear in Receipt Payment Page]";
            MessageBox.Show(str, "[Help?]");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btAdd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkShowAll = new System.Windows.Forms.CheckBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnAllY = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAllN = new System.Windows.Forms.Button();
            this.lblHelpSub = new System.Windows.Forms.Label();
            this.chkOrderByAc = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAdd
            // 
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAdd.Location = new System.Drawing.Point(16, 11);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(81, 30);
            this.btAdd.TabIndex = 6;
            this.btAdd.Text = "&OK";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.chkOrderByAc);
            this.groupBox1.Controls.Add(this.chkShowAll);
            this.groupBox1.Controls.Add(this.lblCategory);
            this.groupBox1.Controls.Add(this.cmbCategory);
            this.groupBox1.Location = new System.Drawing.Point(206, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(545, 78);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Location = new System.Drawing.Point(124, 56);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new System.Drawing.Size(167, 17);
            this.chkShowAll.TabIndex = 238;
            this.chkShowAll.Text = "Show All [Customers etc]";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.Click += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(9, 24);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(112, 16);
            this.lblCategory.TabIndex = 237;
            this.lblCategory.Text = " A/c Category";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(123, 23);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(338, 21);
            this.cmbCategory.TabIndex = 236;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(206, 84);
            this.g1.Name = "g1";
            this.g1.RowHeadersWidth = 20;
            this.g1.Size = new System.Drawing.Size(545, 410);
            this.g1.TabIndex = 5;
            this.g1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g1_EditingControlShowing);
            // 
            // btnAllY
            // 
            this.btnAllY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllY.Location = new System.Drawing.Point(126, 11);
            this.btnAllY.Name = "btnAllY";
            this.btnAllY.Size = new System.Drawing.Size(81, 30);
            this.btnAllY.TabIndex = 7;
            this.btnAllY.Text = "All [Y]";
            this.btnAllY.UseVisualStyleBackColor = true;
            this.btnAllY.Click += new System.EventHandler(this.btnAllY_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnAllN);
            this.panel1.Controls.Add(this.btAdd);
            this.panel1.Controls.Add(this.btnAllY);
            this.panel1.Location = new System.Drawing.Point(206, 552);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(545, 53);
            this.panel1.TabIndex = 7;
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(403, 11);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(69, 30);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "&Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click_1);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(472, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 30);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "&X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAllN
            // 
            this.btnAllN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllN.Location = new System.Drawing.Point(236, 11);
            this.btnAllN.Name = "btnAllN";
            this.btnAllN.Size = new System.Drawing.Size(81, 30);
            this.btnAllN.TabIndex = 8;
            this.btnAllN.Text = "All [N]";
            this.btnAllN.UseVisualStyleBackColor = true;
            this.btnAllN.Click += new System.EventHandler(this.btnAllY_Click);
            // 
            // lblHelpSub
            // 
            this.lblHelpSub.AutoSize = true;
            this.lblHelpSub.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpSub.ForeColor = System.Drawing.Color.Blue;
            this.lblHelpSub.Location = new System.Drawing.Point(207, 505);
            this.lblHelpSub.Name = "lblHelpSub";
            this.lblHelpSub.Size = new System.Drawing.Size(29, 13);
            this.lblHelpSub.TabIndex = 9;
            this.lblHelpSub.Text = "Help";
            // 
            // chkOrderByAc
            // 
            this.chkOrderByAc.AutoSize = true;
            this.chkOrderByAc.Checked = true;
            this.chkOrderByAc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderByAc.Location = new System.Drawing.Point(326, 55);
            this.chkOrderByAc.Name = "chkOrderByAc";
            this.chkOrderByAc.Size = new System.Drawing.Size(135, 17);
            this.chkOrderByAc.TabIndex = 239;
            this.chkOrderByAc.Text = "Order by A/c Name";
            this.chkOrderByAc.UseVisualStyleBackColor = true;
            this.chkOrderByAc.Click += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // AccountInCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(855, 645);
            this.Controls.Add(this.lblHelpSub);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AccountInCategory";
            this.Text = "Account In Category";
            this.Load += new System.EventHandler(this.AddServices_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
