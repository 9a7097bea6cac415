/*
 * Fills drop-down lists with account categories and heads when the form opens, then fills grid g1
 * with the stored accounts. Clicking a grid row copies its values into the inputs and records its
 * id in clickedId. OK sends the inputs and that id to one stored procedure inside a transaction,
 * where an id of 0 means a new account. Both command objects share DbModule.con and are created in
 * the Load handler, so every other handler depends on Load having run first. After a save
 * succeeds, the inputs are cleared and the grid is reloaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaTor
{
    /// <summary>
    /// Creates and edits accounts (name, main / sub head, balance type). The account saved is
    /// also put into the chosen A/c category, marked for the Rcpt/Pymnt pages, so that it can be
    /// chosen in the journal of that category at once.
    /// </summary>
    public class AccountsManagement : System.Windows.Forms.Form
    {
        /// <summary>
        /// cmdR runs the reading procedures and cmdW runs the saving one. Both are created in
        /// AccountsManagement_Load and stay null until then.
        /// </summary>
        SqlCommand cmdR, cmdW;
        int clickedId = 0;

        private System.ComponentModel.IContainer components;
        private Label lblCategory;
        private ComboBox cmbCategory;
        private Label lblAccount;
        private TextBox txtAccount;
        private Label lblMainHead;
        private ComboBox cmbMainHead;
        private Label lblSubHead;
        private ComboBox cmbSubHead;
        private Label lblBalanceType;
        private ComboBox cmbBalanceType;
        private DataGridView g1;
        private Button btnOk;
        private Button btnClear;
        private Button btnHelp;
        private Button btnClose;

        public AccountsManagement()
        {
            InitializeComponent();
        }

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
            this.lblCategory = new Label();
            this.cmbCategory = new ComboBox();
            this.lblAccount = new Label();
            this.txtAccount = new TextBox();
            this.lblMainHead = new Label();
            this.cmbMainHead = new ComboBox();
            this.lblSubHead = new Label();
            this.cmbSubHead = new ComboBox();
            this.lblBalanceType = new Label();
            this.cmbBalanceType = new ComboBox();
            this.g1 = new DataGridView();
            this.btnOk = new Button();
            this.btnClear = new Button();
            this.btnHelp = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            Label[] labels = { lblCategory, lblAccount, lblMainHead, lblSubHead, lblBalanceType };
            string[] captions = { "A/c Category", "A/c Name", "Main Head", "Sub Head", "Balance Type" };
            Control[] inputs = { cmbCategory, txtAccount, cmbMainHead, cmbSubHead, cmbBalanceType };
            string[] names = { "cmbCategory", "txtAccount", "cmbMainHead", "cmbSubHead", "cmbBalanceType" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 18 + i * 30);
                labels[i].Name = "lbl" + names[i].Substring(3);
                labels[i].Size = new Size(90, 13);
                labels[i].Text = captions[i];
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                inputs[i].Location = new Point(108, 15 + i * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(230, 21);
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtAccount.MaxLength = 75;
            this.txtAccount.CharacterCasing = CharacterCasing.Upper;
            this.cmbMainHead.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSubHead.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBalanceType.DropDownStyle = ComboBoxStyle.DropDownList;
            // The position is the balanceType stored: 1 debit, 2 credit.
            this.cmbBalanceType.Items.AddRange(new object[] { "Debit", "Credit" });
            // 
            // g1: the accounts; a click loads one for editing
            // 
            this.g1.Location = new Point(350, 15);
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            this.g1.AllowUserToAddRows = false;
            this.g1.RowHeadersVisible = false;
            this.g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.g1.Size = new Size(480, 330);
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            Button[] buttons = { btnOk, btnClear, btnHelp, btnClose };
            string[] texts = { "&OK", "&New", "Help?", "&Close" };
            string[] bnames = { "btnOk", "btnClear", "btnHelp", "btnClose" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(12 + i * 82, 180);
                buttons[i].Name = bnames[i];
                buttons[i].Size = new Size(78, 25);
                buttons[i].Text = texts[i];
                buttons[i].UseVisualStyleBackColor = true;
                this.Controls.Add(buttons[i]);
            }
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // AccountsManagement
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(845, 360);
            this.Controls.Add(this.g1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountsManagement";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ACCOUNTS MANAGEMENT";
            this.Load += new EventHandler(this.AccountsManagement_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AccountsManagement_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            // This placeholder is added as the last item of each list and stands for "nothing
            // chosen". clearControls, g1_CellClick and btnOk_Click compare or set the same
            // literal, so all of them must change together.
            string sel = "-Select One-";

            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            try
            {
                // Looks up the default category id in the registry table; it is used below to
                // preselect the category.
                string catId = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='dfA/cCatId'");
                cmdR.CommandText = "select_account_catogories_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAll", SqlDbType.Char).Value = "Y";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCategory.Items.Add(dr["fcategory"].ToString());
                }
                dr.Close();

                cmdR.CommandText = "select_heads_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Rows with headType "M" become main heads, and every other headType goes to
                    // the sub head list.
                    if (dr["headType"].ToString().Equals("M"))
                        cmbMainHead.Items.Add(dr["head"].ToString());
                    else
                        cmbSubHead.Items.Add(dr["head"].ToString());
                }
                dr.Close();
                // On a DropDownList combo, setting Text selects the item with that text. The
                // placeholder has to be in the list for the "-Select One-" assignments here and in
                // clearControls to select anything.
                cmbCategory.Items.Add(sel);
                cmbMainHead.Items.Add(sel);
                cmbSubHead.Items.Add(sel);
                string category = DbModule.getSingleFieldT("accountCategories", "fcategory", "catId", catId);
                // A lookup result of "0" selects the placeholder instead of a category name.
                cmbCategory.Text = category == "0" ? sel : category;
            }
            catch (Exception exp)
            {
                // Closes a reader left open by a query that threw, so later commands on the shared
                // connection are not blocked by it.
                if (dr != null) dr.Close();
                MessageBox.Show(exp.Message.ToString());
            }
            // Runs even after a failed load, so the form still opens with cleared inputs and tries
            // to list the accounts.
            clearControls();
            showAccounts();
        }

        private void clearControls()
        {
            clickedId = 0;
            txtAccount.Text = "";
            cmbMainHead.Text = "-Select One-";
            cmbSubHead.Text = "-Select One-";
            // Index 0 is Debit, the default for a new account.
            cmbBalanceType.SelectedIndex = 0;
        }

        private void showAccounts()
        {
            SqlDataAdapter ad = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                cmdR.CommandText = "select_accounts_all";
                cmdR.Parameters.Clear();
                ad.SelectCommand = cmdR;
                ad.Fill(ds);
                ad.Dispose();
                g1.DataSource = ds.Tables[0];
                // Column 0 is the accId, read by a click.
                g1.Columns[0].Visible = false;
                // Column 1 is the account name, the same cell g1_CellClick reads into txtAccount.
                g1.Columns[1].Width = 190;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is the header row, which holds no account.
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow r = g1.Rows[e.RowIndex];
                    // Cells are read by position: 0 id, 1 name, 2 main head, 3 sub head, 4 balance
                    // text. An empty head maps to the placeholder, and "Cr" selects Credit while
                    // any other text selects Debit. Any exception is ignored, so the inputs can
                    // end up partly loaded.
                    clickedId = int.Parse(r.Cells[0].Value.ToString());
                    txtAccount.Text = r.Cells[1].Value.ToString();
                    cmbMainHead.Text = r.Cells[2].Value.ToString().Equals("") ? "-Select One-" : r.Cells[2].Value.ToString();
                    cmbSubHead.Text = r.Cells[3].Value.ToString().Equals("") ? "-Select One-" : r.Cells[3].Value.ToString();
                    cmbBalanceType.SelectedIndex = r.Cells[4].Value.ToString().Equals("Cr") ? 1 : 0;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the account (new when none was clicked) and puts it into the chosen category.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the name and the main head are required. A sub head left at the placeholder is
            // sent as that text.
            if (txtAccount.Text.Trim().Equals("") || cmbMainHead.Text.Equals("-Select One-"))
            {
                MessageBox.Show("A/c Name/Main Head Missing!", "* Check Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlTransaction tran = DbModule.con.BeginTransaction();
            // A command on a connection with an open transaction must carry that transaction, or
            // it will not run.
            cmdW.Transaction = tran;
            try
            {
                cmdW.CommandText = "add_edit_accounts";
                cmdW.Parameters.Clear();
                // For example, 0 adds a new account, while 12 (after clicking that row) edits
                // account 12.
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar, 75).Value = txtAccount.Text.Trim();
                cmdW.Parameters.Add("@pMainHead", SqlDbType.VarChar, 75).Value = cmbMainHead.Text;
                cmdW.Parameters.Add("@pSubHead", SqlDbType.VarChar, 75).Value = cmbSubHead.Text;
                // Maps the list position to the stored value: Debit at index 0 sends 1, Credit at
                // index 1 sends 2.
                cmdW.Parameters.Add("@pBalanceType", SqlDbType.SmallInt).Value = cmbBalanceType.SelectedIndex + 1;
                cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar, 75).Value = cmbCategory.Text;
                cmdW.ExecuteNonQuery();
                tran.Commit();
                MessageBox.Show("OK..");
                // Resets clickedId to 0, so the next OK adds an account instead of editing the
                // same one again.
                clearControls();
                showAccounts();
            }
            catch (Exception exp)
            {
                tran.Rollback();
                // Any error whose full text contains "UQ" is shown as a duplicate. The match
                // covers the whole exception string, not only the message.
                if (exp.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Duplicate Entry..", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(exp.Message.ToString());
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string str = "I.  To Add an Income/Expense A/c\n(i)   Select the A/c Category it is used in\n(ii)  Type the A/c Name, select Main Head [Sub Head] and Balance Type\n(iii) Then Click OK" +
                "\n\nII. To Edit an A/c, Click it in the List, make changes and Click OK [New clears the entries]" +
                "\n\n[The A/c is put into the Selected A/c Category, with Y under Rcpt/Pymnt, so it appears in the Journal of that Category]";
            MessageBox.Show(str, "[Help?]");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
