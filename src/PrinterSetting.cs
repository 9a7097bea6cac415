using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace ValsaTor
{
    /// <summary>
    /// The printing settings the reports read: the folder they write into (printingMedia) and
    /// the content font's boldness, size and colour. The reports read these from registryTable
    /// and from the program's config file, so OK writes both.
    /// </summary>
    public class PrinterSetting : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblPrintingMedia;
        private TextBox txtPrintingMedia;
        private Label lblReportContentBold;
        private CheckBox chkReportContentBold;
        private Label lblReportContentSize;
        private TextBox txtReportContentSize;
        private Label lblPdfReportContentColor;
        private ComboBox cmbPdfReportContentColor;
        private Button btnOk;
        private Button btnClose;
        private SqlCommand cmdR;
        private SqlCommand cmdW;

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
            this.lblPrintingMedia = new System.Windows.Forms.Label();
            this.txtPrintingMedia = new System.Windows.Forms.TextBox();
            this.lblReportContentBold = new System.Windows.Forms.Label();
            this.chkReportContentBold = new System.Windows.Forms.CheckBox();
            this.lblReportContentSize = new System.Windows.Forms.Label();
            this.txtReportContentSize = new System.Windows.Forms.TextBox();
            this.lblPdfReportContentColor = new System.Windows.Forms.Label();
            this.cmbPdfReportContentColor = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrintingMedia
            // 
            this.lblPrintingMedia.Location = new System.Drawing.Point(12, 23);
            this.lblPrintingMedia.Name = "lblPrintingMedia";
            this.lblPrintingMedia.Size = new System.Drawing.Size(140, 13);
            this.lblPrintingMedia.TabIndex = 0;
            this.lblPrintingMedia.Text = "Printing Media";
            this.lblPrintingMedia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrintingMedia
            // 
            this.txtPrintingMedia.Location = new System.Drawing.Point(158, 20);
            this.txtPrintingMedia.MaxLength = 200;
            this.txtPrintingMedia.Name = "txtPrintingMedia";
            this.txtPrintingMedia.Size = new System.Drawing.Size(250, 20);
            this.txtPrintingMedia.TabIndex = 1;
            // 
            // lblReportContentBold
            // 
            this.lblReportContentBold.Location = new System.Drawing.Point(12, 53);
            this.lblReportContentBold.Name = "lblReportContentBold";
            this.lblReportContentBold.Size = new System.Drawing.Size(140, 13);
            this.lblReportContentBold.TabIndex = 2;
            this.lblReportContentBold.Text = "Report Content Bold";
            this.lblReportContentBold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkReportContentBold
            // 
            this.chkReportContentBold.Location = new System.Drawing.Point(158, 50);
            this.chkReportContentBold.Name = "chkReportContentBold";
            this.chkReportContentBold.Size = new System.Drawing.Size(20, 20);
            this.chkReportContentBold.TabIndex = 3;
            this.chkReportContentBold.UseVisualStyleBackColor = true;
            // 
            // lblReportContentSize
            // 
            this.lblReportContentSize.Location = new System.Drawing.Point(12, 83);
            this.lblReportContentSize.Name = "lblReportContentSize";
            this.lblReportContentSize.Size = new System.Drawing.Size(140, 13);
            this.lblReportContentSize.TabIndex = 4;
            this.lblReportContentSize.Text = "Report Content Size";
            this.lblReportContentSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReportContentSize
            // 
            this.txtReportContentSize.Location = new System.Drawing.Point(158, 80);
            this.txtReportContentSize.MaxLength = 2;
            this.txtReportContentSize.Name = "txtReportContentSize";
            this.txtReportContentSize.Size = new System.Drawing.Size(53, 20);
            this.txtReportContentSize.TabIndex = 5;
            this.txtReportContentSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPdfReportContentColor
            // 
            this.lblPdfReportContentColor.Location = new System.Drawing.Point(12, 113);
            this.lblPdfReportContentColor.Name = "lblPdfReportContentColor";
            this.lblPdfReportContentColor.Size = new System.Drawing.Size(140, 13);
            this.lblPdfReportContentColor.TabIndex = 6;
            this.lblPdfReportContentColor.Text = "Pdf Report Content Color";
            this.lblPdfReportContentColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPdfReportContentColor
            // 
            this.cmbPdfReportContentColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPdfReportContentColor.FormattingEnabled = true;
            // The position of each colour is the number CModule.getForeColor takes.
            this.cmbPdfReportContentColor.Items.AddRange(new object[] {
            "Default (Black)", "Black", "Blue", "Cyan", "Gray", "Green", "Magenta", "Orange", "Pink", "Red", "Yellow"});
            this.cmbPdfReportContentColor.Location = new System.Drawing.Point(158, 110);
            this.cmbPdfReportContentColor.Name = "cmbPdfReportContentColor";
            this.cmbPdfReportContentColor.Size = new System.Drawing.Size(150, 21);
            this.cmbPdfReportContentColor.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(158, 150);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(321, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PrinterSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 190);
            this.Controls.Add(this.lblPrintingMedia);
            this.Controls.Add(this.txtPrintingMedia);
            this.Controls.Add(this.lblReportContentBold);
            this.Controls.Add(this.chkReportContentBold);
            this.Controls.Add(this.lblReportContentSize);
            this.Controls.Add(this.txtReportContentSize);
            this.Controls.Add(this.lblPdfReportContentColor);
            this.Controls.Add(this.cmbPdfReportContentColor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrinterSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRINTER SETTINGS";
            this.Load += new System.EventHandler(this.PrinterSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public PrinterSetting()
        {
            InitializeComponent();
        }

        private void PrinterSetting_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdR.Parameters[0].Value = "printingMedia";
                txtPrintingMedia.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "reportContentBold";
                chkReportContentBold.Checked = cmdR.ExecuteScalar().ToString().Equals("1");
                cmdR.Parameters[0].Value = "reportContentSize";
                txtReportContentSize.Text = cmdR.ExecuteScalar().ToString();
                // The colour is read by the reports from the config file only.
                int color = int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]);
                cmbPdfReportContentColor.SelectedIndex = (color >= 0 && color <= 10) ? color : 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int size;
            string media = txtPrintingMedia.Text.Trim();
            // The reports join a file name straight onto the folder, so it must end with a
            // separator.
            if (!media.Equals("") && !media.EndsWith("\\") && !media.EndsWith("/"))
            {
                media += Path.DirectorySeparatorChar;
            }
            if (media.Equals("") || !Directory.Exists(media))
            {
                MessageBox.Show("Printing Media: no such folder " + media, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPrintingMedia.Focus();
                return;
            }
            if (!int.TryParse(txtReportContentSize.Text.Trim(), out size) || size < 1)
            {
                MessageBox.Show("Enter the Report Content Size..", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtReportContentSize.Focus();
                return;
            }

            string[] keys = { "printingMedia", "reportContentBold", "reportContentSize", "pdfReportContentColor" };
            string[] values = { media, chkReportContentBold.Checked ? "1" : "0", size.ToString(), Math.Max(cmbPdfReportContentColor.SelectedIndex, 0).ToString() };
            int i;

            SqlTransaction trnsctn = DbModule.con.BeginTransaction();
            cmdW.Transaction = trnsctn;
            try
            {
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 200);
                for (i = 0; i < keys.Length; i++)
                {
                    cmdW.Parameters[0].Value = keys[i];
                    cmdW.Parameters[1].Value = values[i];
                    cmdW.ExecuteNonQuery();
                }
                // The config file is written before the commit, so a failure there keeps the
                // registry as it was too.
                for (i = 0; i < keys.Length; i++)
                {
                    DbModule.UpdateAppSettings(keys[i], values[i]);
                }
                trnsctn.Commit();
                txtPrintingMedia.Text = media;
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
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
