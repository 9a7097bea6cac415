/*
 * Shows a searchable list of customers in a grid and prints that list to a PDF report. On load the
 * form reads display settings and the place list through stored procedures on the shared
 * connection DbModule.con, and sets default dates. The search builds one parameterised SQL query
 * from the filter boxes, binds its result to the grid g1 and renumbers the first column. The print
 * button reads the grid by column position, so it prints whatever the last search put there, then
 * writes a PDF into the folder named by the printingMedia app setting and opens it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Globalization;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace ValsaTor
{
    public partial class CustomersReport : Form
    {
        /// <summary>
        /// Amount format pattern; load replaces it with a two- or three-decimal pattern depending
        /// on a stored setting.
        /// </summary>
        private string fmtStr = "{0:0.000}";
        string currency = "";
        const int srh = 0;
        const int pt = 2;
        const int td = 1;
        const int bl = 5;
        const int dr = 3;
        const int cr = 4;
        const int cdh = 6;

        string oldEntryNo = "";
        string oldCustNo  = "";

        /// <summary>
        /// cmdR runs stored procedures for settings and places; cmdT carries the SQL text that the
        /// search builds.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdJ;
        SqlCommand cmdT;
        /// <summary>
        /// Progress bar borrowed from the main form's status strip during load.
        /// </summary>
        ToolStripProgressBar mainPgbar;

        int clickedId = 0;
        int debitorId = 0;
        int discountRcvdId = 0;
        int loadUnloadPaidId = 0;
        int bankChargesId = 0;
        bool fromCustNo = false;
        bool askB4SavingIm = false;
        
        public CustomersReport()
        {
            InitializeComponent();
        }
        private void PaymentSuppliers_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the open form named "MainForm" and takes the fourth item of its status
                // strip as the progress bar; any failure in this lookup is caught and loading goes
                // on.
                Form frm = Application.OpenForms["MainForm"];
                StatusStrip statusStrip = (StatusStrip)frm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception) { }
            // The bar runs on a 0 to 200 scale; load moves it to 5 here and to 80 once the
            // settings have been read.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;
            SqlDataReader dr = null;
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdJ = new SqlCommand();
            cmdJ.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;
            // cmdR, cmdW and cmdJ call stored procedures by name, while cmdT runs plain query
            // text.
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdJ.CommandType = CommandType.StoredProcedure;

            g1.ReadOnly = true;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // This 9-point bold font replaces the 8-point one set above, so it is the one the
            // column headers show.
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            try
            {
                // select_entryValue returns one setting for the key in @pFEntry; the same
                // parameter is reused for each key below by changing only its Value.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // A stored "1" gives "{0:0.00}", so 12.5 formats as "12.50"; any other value keeps
                // three decimals, giving "12.500".
                fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                
                cmdR.Parameters[0].Value = "askB4SavingIm";
                // Becomes true only when the setting is exactly "1".
                askB4SavingIm = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "dfCustNo";
                cmdR.ExecuteScalar().ToString();
                mainPgbar.Value = 80;
                cmdR.CommandText = "select_places_all";
                cmdR.Parameters.Clear();
                // Each row's place column becomes one dropdown item, in the order the procedure
                // returns them. These calls need DbModule.con to be open already, as nothing here
                // opens it. Any failure in this block is swallowed, so the form still opens with
                // whatever settings and places were read before it.
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbPlace.Items.Add(dr["place"].ToString());
                }
                dr.Close();
            }
            catch (Exception ex1) { } finally { if (dr != null) { dr.Close(); } }
            // The placeholder is added after the places so that it sits last in the list, also
            // when a setting or the places could not be read. Setting Text to it selects it, which
            // btnSearch treats as "no place filter".
            cmbPlace.Items.Add("-Select One-");
            cmbPlace.Text = "-Select One-";
            // The custom format replaces the designer's short format, so both pickers show
            // day-month-year with a numeric month.
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            // To-date defaults to CModule.systemDate and from-date to the same day two years
            // earlier; the long date text is parsed back into each picker's Value.
            dtpToDate.Text = CModule.systemDate.ToLongDateString();
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            dtpFromDate.Text = CModule.systemDate.AddYears(-2).ToLongDateString();
            try
            {
                // The background image is loaded from the Images folder under the start-up path
                // and shared with grpMain; if the file is missing, the exception is caught and the
                // plain back colour stays.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\frntlogo3.jpg");
                this.grpMain.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception e1) { }

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Restores the main form's status text and caption before closing; the cast needs a
            // MainForm as ParentForm, and a failed cast is caught so Close still runs.
            try
            {
                ((MainForm)(ParentForm)).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)(ParentForm)).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)(ParentForm)).Text = DbModule.mainCaption;
            }
            catch (Exception e1) { }
            try { Close(); }
            catch (Exception e1) { }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sCmd = "";
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dr = null;
            int i;
            string g1Fdt      = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            string g1Tdt      = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;
            try
            {
                // Columns in order: 'S#' (always 0 from SQL), accId, Ref#, name, phone, address,
                // place and the account's latest salesDate, which the left join leaves null when
                // it has no sales. Only rows with csb 'C' or 'B' and accId above 1 are listed.
                sCmd = "select 0 'S#',c.accId,custNo 'Ref#'," +
                    "customer 'Name of the Customer',Phone,adress 'Address',Place,sm.salesDate 'Tran Date' " +
                    "from customers c  " +
                    "left join places p on c.placeId=p.placeId   " +
                    "left join (select accId,max(salesDate) 'salesDate' from salesMaster group by accId) sm on c.accId=sm.accId " +
                    "where (c.csb='C' or CSB='B') and c.accId>1";
                // Parameters are cleared first, so each search carries only the filters it adds
                // itself.
                cmdT.Parameters.Clear();
                // An exact customer number overrides every other filter: with Cust No filled in,
                // name, phone and place are ignored even if set.
                if (!(txtCustNo.Text.Equals("")))
                {
                    sCmd = sCmd + " AND c.custNo=@pCustNo";
                    cmdT.Parameters.AddWithValue("@pCustNo", txtCustNo.Text);
                }
                else
                {
                    // Name and phone are prefix matches joined with AND: typing "RAM" gives
                    // customer LIKE 'RAM%', matching "RAMESH" but not "SRIRAM". Typed values go in
                    // as parameters, not spliced text.
                    if (!(txtCustomer.Text.Equals("")))
                    {
                        sCmd = sCmd + " AND c.customer LIKE @pCustomer + '%'";
                        cmdT.Parameters.AddWithValue("@pCustomer", txtCustomer.Text);
                    }
                    if (!(txtPhone.Text.Equals("")))
                    {
                        sCmd = sCmd + " AND c.phone LIKE @pPhone + '%'";
                        cmdT.Parameters.AddWithValue("@pPhone", txtPhone.Text);
                    }
                    // The place filter applies only when a real place is chosen instead of the
                    // "-Select One-" item.
                    if (!(cmbPlace.Text.Equals("-Select One-")))
                    {
                        sCmd = sCmd + " AND p.place=@pPlace";
                        cmdT.Parameters.AddWithValue("@pPlace", cmbPlace.Text);
                    }
                }
                // Sorted by name, which the renumbering below turns into S# order.
                cmdT.CommandText = sCmd + " ORDER BY customer";

                da.SelectCommand = cmdT;
                // Any SQL or connection error is caught below, and the grid then keeps its
                // previous contents.
                da.Fill(ds);

              
                // Columns are generated in query order, and both the widths here and the PDF
                // export address them by index, so changing the select list shifts both.
                g1.DataSource = ds.Tables[0];
                // The grid's trailing new-row placeholder, if any, is skipped. The 'S#' column
                // comes back from the query as 0 and is renumbered here from 1 in display order.
                for (i = 0; i < g1.RowCount; i++)
                {
                    dr = g1.Rows[i];
                    if (dr.IsNewRow) { break; }
                    dr.Cells[0].Value = (i + 1).ToString();
                }
                // accId at index 1 stays in the data but is hidden; widths are in pixels, and the
                // last column, Tran Date, keeps its automatic width.
                g1.Columns[1].Visible = false;
                g1.Columns[0].Width = 50;
                g1.Columns[2].Width = 80;
                g1.Columns[3].Width = 200;
                g1.Columns[4].Width = 100;
                g1.Columns[5].Width = 250;
                g1.Columns[6].Width = 100;
            }
            catch (Exception e1) { }

        }
        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0;
            DataGridViewRow dr;
            string printingMediaCaption = "";
            string printingMedia = "";
            string customerName = "";
            string companyName = "";
            string repContentBold = "0";
            string secondLine = "";
            int repontSizeDelta = 0;
            string locationName = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
            // A4 page with 50-point left, right and top margins and a 35-point bottom margin.
            Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font _fontheader1 = FontFactory.GetFont("Courier-Bold", 20.0f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font _fontqcode = FontFactory.GetFont("Courier-Bold", 0f);
            iTextSharp.text.Font _fontheader2 = FontFactory.GetFont("Courier-Bold", 15.0f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font _fontheader2Normal = FontFactory.GetFont("Courier-Bold", 10.0f, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font _fonttitleBold1 = FontFactory.GetFont("Courier-Bold", 10.0f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font _fonttitleBold2 = FontFactory.GetFont("Courier-Bold", 12.0f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font _fonttitleBold3 = FontFactory.GetFont("Courier-Bold", 9.0f, iTextSharp.text.Font.BOLD);
            try
            {
                // Company name and second line head the report; reportContentBold "1" makes rows
                // bold and reportContentSize gives their point size. int.Parse throws on a
                // non-number, and the outer catch shows that as a message.
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printingMedia = ConfigurationSettings.AppSettings["printingMedia"];
                repContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                repontSizeDelta = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                iTextSharp.text.Font _fonttitleBold4 = FontFactory.GetFont("Courier-Bold", (float)repontSizeDelta, repContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                PdfWriter writer;
                FileStream pdfFile = null;
                try
                {
                    // The PDF is written to printingMedia + "SalesReport.pdf" and overwritten by
                    // FileMode.Create each time; the setting is used as a plain prefix, so
                    // "D:\Reports\" yields "D:\Reports\SalesReport.pdf" only because it ends with
                    // a separator.
                    writer = PdfWriter.GetInstance(document, pdfFile = new FileStream(printingMedia + "SalesReport.pdf", FileMode.Create));
                    TwoColumnHeaderFooter Event = new TwoColumnHeaderFooter();
                    // TwoColumnHeaderFooter is registered as the page event, so iTextSharp calls
                    // it as each page is written.
                    writer.PageEvent = Event;
                    document.Open();
                }
                catch (Exception e11)
                {
                    // If the file cannot be created, an error mentioning privilege gets the drive
                    // advice text, any other error shows its message with the configured folder,
                    // and nothing is printed.
                    printingMediaCaption = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(e11.ToString().Contains("privilege") ? printingMediaCaption : (e11.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The heading table has six columns, but every cell spans all six, so each cell is
                // one full-width line.
                PdfPCell cell; PdfPTable table = new PdfPTable(6);
                table.WidthPercentage = 100;
                cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(companyName, _fontheader1));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(secondLine, _fonttitleBold1));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
                // Two empty full-width cells add vertical space between the heading lines and the
                // caption.
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", _fonttitleBold1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0= Left, 1 = Centre, 2 = Right
                    table.AddCell(cell);
                }
                // The caption comes from txtCaption, which starts as "CUSTOMER REPORT" and can be
                // edited before printing.
                cell = new PdfPCell(new Phrase(txtCaption.Text, _fontheader2));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1; //0= Left, 1 = Centre, 2 = Right
                table.AddCell(cell);
                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", _fonttitleBold1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0= Left, 1 = Centre, 2 = Right
                    table.AddCell(cell);
                }

                System.Globalization.TextInfo ti = null;
                ti = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                customerName = ti.ToTitleCase(ti.ToLower(""));
                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", _fonttitleBold1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0= Left, 1 = Centre, 2 = Right
                    table.AddCell(cell);
                }

                int colCount = 5;
                PdfPTable tab = new PdfPTable(colCount);
                tab.WidthPercentage = 100;
                // Relative widths sum to 15.75, so Address gets 7/15.75, about 44% of the page
                // width, and S# about 5%.
                tab.SetWidths(new float[] { .75f, 1.5f, 4.25f, 7f, 2.25f });
                tab.SpacingBefore = 4;
                string[] iWords = new string[] { "S#", "Cust#", "Customer Name", "Address", "Contact No" };
                for (j = 0; j < colCount; j++)
                {
                    cell = new PdfPCell(new Phrase(iWords[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    tab.AddCell(cell);
                }
                // Repeats the grey header row at the top of each page the table runs onto.
                tab.HeaderRows = 1;

                for (i = 0; i < g1.RowCount; i++)
                {
                    dr = g1.Rows[i];
                    if (dr.IsNewRow) { break; }
                    // Rows are copied until the grid's new-row placeholder or the first row with
                    // an empty name; no row after an empty name is printed.
                    if (dr.Cells[3].Value.ToString().Equals("")) { break; }
                    // Grid indices map to PDF columns as 0 to S#, 2 to Cust#, 3 to name, 5 with 6
                    // to address, 4 to contact; Tran Date is not printed.
                    cell = new PdfPCell(new Phrase(dr.Cells[0].Value.ToString(), _fonttitleBold4));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    cell.VerticalAlignment = 1;
                    tab.AddCell(cell);

                    cell = new PdfPCell(new Phrase(dr.Cells[2].Value.ToString(), _fonttitleBold4));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    cell.VerticalAlignment = 1;
                    tab.AddCell(cell);

                    cell = new PdfPCell(new Phrase(dr.Cells[3].Value.ToString(), _fonttitleBold4));
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    cell.VerticalAlignment = 1;
                    tab.AddCell(cell);

                    // Address and place share one cell, joined by a comma and a space.
                    cell = new PdfPCell(new Phrase(dr.Cells[5].Value.ToString() +", "+ dr.Cells[6].Value.ToString(), _fonttitleBold4));
                    cell.VerticalAlignment = 1;
                    tab.AddCell(cell);

                    cell = new PdfPCell(new Phrase(dr.Cells[4].Value.ToString(), _fonttitleBold4));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    cell.VerticalAlignment = 1;
                    tab.AddCell(cell);
                }
                // Both tables are added only after all rows are built; closing the document writes
                // out the PDF before the file stream is closed and the file opened.
                document.Add(table);
                document.Add(tab);
                document.Close();
                pdfFile.Close(); // iTextSharp.LGPLv2.Core's Close leaves the file open (the next report fails).
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Starts the finished PDF by its path so it opens for viewing and printing.
                System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo(printingMedia + "SalesReport.pdf");
                p.StartInfo = si;
                p.Start();
            }
            catch (Exception e2)
            {
                // A report still open in a viewer makes the next export fail with "used by another
                // process", so the user is asked to close it; access errors get drive advice, and
                // anything else shows the full exception text.
                if (e2.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (e2.ToString().Contains("required privilege") || (e2.ToString().Contains("UnauthorizedAccess"))) 
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else { MessageBox.Show(e2.ToString()); }

                return;
            }
        }
     }
}
