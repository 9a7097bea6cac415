/*
 * Works the customer registration and customer group forms as a user would, through named
 * controls, and checks the results in the database tables, the message log, the grids and the
 * written PDF. Every test body runs inside Ui.Run. Forms are opened from the main menu by their
 * captions. Register and Find chain these steps: Register saves a customer, and Find opens a new
 * form with that customer loaded by number. Raise calls protected On* handlers by reflection where
 * a control has no PerformClick. Dialogs that a form opens are answered by actions added to
 * Ui.OnShown for that form type, so each action must be added before the click that shows the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class CustomerRegistrationTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test starts on its own fresh
        /// database, with location 1 as the login location whose counters and settings the forms
        /// read.
        /// </summary>
        public CustomerRegistrationTests()
        {
            Ui.FreshDatabase("customers-registration");
            DbModule.loginLocationId = "1";
        }

        /// <summary>
        /// Short form of Ui.Find: it looks up a control of form f by its Name and returns it as T.
        /// </summary>
        internal static T C<T>(Control f, string name) where T : Control
        {
            return Ui.Find<T>(f, name);
        }

        // Raises a control's event as the user's click would (LinkLabel, PictureBox and grid
        // cells have no PerformClick).
        internal static void Raise(object target, string onEvent, EventArgs e)
        {
            // GetMethod matches the parameter list exactly on e's runtime type, so e must be the
            // very type the On* method declares (LinkLabelLinkClickedEventArgs for OnLinkClicked,
            // EventArgs for OnClick). If there is no match, GetMethod returns null and Invoke
            // throws. NonPublic covers the protected handlers that controls inherit from Control.
            target.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        internal static string Scalar(string sql)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            object o = cmd.ExecuteScalar();
            // Null when the query returns no row. Counts come back as text ("0", "1"), so the
            // assertions compare strings.
            return o == null ? null : o.ToString();
        }

        // A customer registered through the form, as job 1 does it; the form closes on success.
        internal static void Register(string name, string mobile, string phone)
        {
            // Fills only the name, guardian, mobile and phone, and leaves every other field at the
            // form's defaults. Nothing is asserted here: a refused add leaves its message last in
            // Ui.Messages and no new customerMaster row, which the validation tests rely on.
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, "Customers");
            C<TextBox>(f, "txtName").Text = name;
            C<TextBox>(f, "txtGuardian").Text = "GUARDIAN OF " + name;
            C<TextBox>(f, "txtMobileNo").Text = mobile;
            C<TextBox>(f, "txtPhoneNo").Text = phone;
            C<Button>(f, "btnAdd").PerformClick();
        }

        // The form of "Customers" with the customer ucrNo loaded by its number.
        internal static Form Find(string ucrNo)
        {
            // Each call opens a new "Customers" form, so a form from an earlier Register or Find
            // is not reused.
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, "Customers");
            C<TextBox>(f, "txtUcrNo").Text = ucrNo;
            C<Button>(f, "btnSearch").PerformClick();
            return f;
        }

        [Fact]
        public void AddSavesTheCustomerUnderTheNextNumberWithThePhotoFile()
        {
            // A 40x50 JPEG in the temp folder plays the part of the photo file the user picks.
            string jpg = Path.Combine(Path.GetTempPath(), "valsator-customer.jpg");
            using (Bitmap b = new Bitmap(40, 50))
            {
                b.Save(jpg, ImageFormat.Jpeg);
            }
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                // On a fresh database the first customer number offered is 1001.
                Assert.Equal("1001", C<TextBox>(f, "txtUcrNo").Text);
                C<TextBox>(f, "txtName").Text = "RAMAN NAIR";
                C<TextBox>(f, "txtGuardian").Text = "KRISHNAN NAIR";
                C<TextBox>(f, "txtMobileNo").Text = "9847000001";
                C<TextBox>(f, "txtAddress").Text = "KOCHUVEETTIL";
                // What btnPhoto does with the file the user picks.
                ((OpenFileDialog)f.GetType().GetField("opnPhotoFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).FileName = jpg;
                // The form stores the bytes of the file named in the dialog, not the picture box's
                // image, so the assertion further on compares them with the file on disk.
                C<PictureBox>(f, "picPhoto").Image = Image.FromFile(jpg);
                C<Button>(f, "btnAdd").PerformClick();

                Assert.Contains("|OK..[Note down Ref#: 1001]", Ui.Messages);
                Assert.True(f.IsDisposed);
                // Fields the test never types come back as the defaults of a fresh database: phone
                // NA, city ERNAKULAM, place and post office KOCHI, state KERALA, country INDIA,
                // status Regd Only, sex M.
                Assert.Equal("RAMAN NAIR|KRISHNAN NAIR|9847000001|NA|KOCHUVEETTIL|ERNAKULAM|KOCHI|KOCHI|KERALA|INDIA|Regd Only|M",
                    Scalar("select fname+'|'+guardian+'|'+mobileNo+'|'+phoneNo+'|'+adress+'|'+c.city+'|'+p.place+'|'+po.place+'|'+s.fstate+'|'+co.country+'|'+st.fstatus+'|'+sex "
                    + "from customerMaster cm join cities c on cm.cityId=c.cityId join places p on cm.placeId=p.placeId join places po on cm.poId=po.placeId "
                    + "join states s on cm.stateId=s.stateId join countries co on cm.countryId=co.countryId join customerStatus st on cm.statusId=st.statusId where ucrNo='1001'"));
                DbCommand cmd = DbModule.con.CreateCommand();
                cmd.CommandText = "select photofile from customerPhotoSub p join customerMaster cm on p.custId=cm.custId where cm.ucrNo='1001'";
                Assert.Equal(File.ReadAllBytes(jpg), (byte[])cmd.ExecuteScalar());
                // The location's ucrNo counter holds the last number issued, so the next
                // registration gets 1002.
                Assert.Equal("1001", Scalar("select entryValue from locations where fentry='ucrNo' and locationId=1"));
            });
        }

        // A second state with a city and a place, for the lists that follow the state.
        internal static void SecondState()
        {
            // The fresh database holds a single state, so TAMIL NADU becomes stateId 2. Its city
            // and place are tied to stateId 2, and later updates and joins assume these ids.
            Scalar("insert into states (fstate, countryId) values ('TAMIL NADU', 1); insert into cities (city, stateId) values ('CHENNAI', 2); "
                + "insert into places (place, stateId) values ('ADYAR', 2)");
        }

        [Theory]
        [InlineData("btnSearch", "txtUcrNo", "1001")]
        [InlineData("btnPhoneNo", "txtPhoneNo", "0484222333")]
        [InlineData("btnMobile", "txtMobileNo", "9847000002")]
        public void SearchByNumberPhoneOrMobileLoadsTheCustomerForEditing(string button, string box, string value)
        {
            Ui.Run(() =>
            {
                // Both a phone and a mobile number are registered, so each of the three search
                // buttons has a value to find.
                Register("SITA DEVI", "9847000002", "0484222333");
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                C<TextBox>(f, box).Text = value;
                C<Button>(f, button).PerformClick();
                Assert.Equal("1001", C<TextBox>(f, "txtUcrNo").Text);
                Assert.Equal("SITA DEVI", C<TextBox>(f, "txtName").Text);
                Assert.Equal("GUARDIAN OF SITA DEVI", C<TextBox>(f, "txtGuardian").Text);
                Assert.Equal("9847000002|0484222333|ERNAKULAM|KOCHI", C<TextBox>(f, "txtMobileNo").Text + "|" + C<TextBox>(f, "txtPhoneNo").Text
                    + "|" + C<ComboBox>(f, "cmbCity").Text + "|" + C<ComboBox>(f, "cmbPlace").Text);
                // A loaded customer can be edited or removed but not added again, and its number
                // is locked.
                Assert.True(C<Button>(f, "btnEdit").Enabled && C<Button>(f, "btnRemove").Enabled && !C<Button>(f, "btnAdd").Enabled);
                Assert.True(C<TextBox>(f, "txtUcrNo").ReadOnly);
            });
        }

        [Fact]
        public void EditSavesTheChangesAndKeepsTheCityOfAnotherState()
        {
            Ui.Run(() =>
            {
                SecondState();
                Register("SITA DEVI", "9847000002", "");
                Form f = Find("1001");
                // Setting the state's text reloads the city, place and post office lists from that
                // state.
                C<ComboBox>(f, "cmbState").Text = "TAMIL NADU";
                Assert.Contains("CHENNAI", C<ComboBox>(f, "cmbCity").Items.Cast<string>());
                C<ComboBox>(f, "cmbCity").Text = "CHENNAI";
                C<ComboBox>(f, "cmbPlace").Text = "ADYAR";
                C<ComboBox>(f, "cmbPostOffice").Text = "ADYAR";
                C<TextBox>(f, "txtName").Text = "SITA LAKSHMI";
                C<Button>(f, "btnEdit").PerformClick();
                Assert.Contains("|OK..Customer Details modified..", Ui.Messages);

                // Loaded again, the lists are those of the customer's state, and an edit with no
                // change keeps the city.
                f = Find("1001");
                Assert.Equal("CHENNAI", C<ComboBox>(f, "cmbCity").Text);
                Assert.Contains("ADYAR", C<ComboBox>(f, "cmbPlace").Items.Cast<string>());
                C<Button>(f, "btnEdit").PerformClick();
                // A count of 1 shows that Edit updated the existing row and did not insert a
                // second customer.
                Assert.Equal("1|SITA LAKSHMI|TAMIL NADU|CHENNAI|ADYAR|ADYAR", Scalar("select count(*) from customerMaster") + "|" + Scalar(
                    "select fname+'|'+s.fstate+'|'+c.city+'|'+p.place+'|'+po.place from customerMaster cm join states s on cm.stateId=s.stateId "
                    + "join cities c on cm.cityId=c.cityId join places p on cm.placeId=p.placeId join places po on cm.poId=po.placeId"));
            });
        }

        [Theory]
        [InlineData(false, "[Customer Removal]|OK.. Customer No: 1001 deleted..", "0")]
        [InlineData(true, "Customer No: 1001|One/more Loan entries exist[s], Cannot be removed..", "1")]
        public void RemoveAsksTwiceAndIsRefusedWhileLoansExist(bool loan, string message, string left)
        {
            Ui.Run(() =>
            {
                Register("SITA DEVI", "9847000002", "");
                if (loan)
                {
                    // One pledge row pointing at the only customer's custId, which is enough to
                    // block the removal.
                    Scalar("insert into pledgeMaster (srcId, entryNo, typeId, pledgeDate, amount, lmyUserId, locationId, custId) select 1, 'GL1', 1, '2026-04-01', 100, 1, 1, custId from customerMaster");
                }
                Form f = Find("1001");
                C<Button>(f, "btnRemove").PerformClick();
                // The last three messages: the two confirmations, then either the deletion or the
                // refusal.
                Assert.Equal(new[] { "Customer No: 1001|Delete Customer Details?", "Customer No: 1001|Are you Sure?", message }, Ui.Messages.Skip(Ui.Messages.Count - 3));
                Assert.Equal(left, Scalar("select count(*) from customerMaster"));
            });
        }

        [Fact]
        public void AgeAndDateOfBirthFollowEachOtherAndTheListsFollowTheState()
        {
            Ui.Run(() =>
            {
                SecondState();
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                DateTimePicker dob = C<DateTimePicker>(f, "dtpDOB");
                // A new form offers an age of 18 by default.
                Assert.Equal(18, (int)C<NumericUpDown>(f, "nudAgeYear").Value);
                // Days are set to zero first, so the date of birth moves back exactly the years
                // and months that follow (30 years, then 2 months).
                C<NumericUpDown>(f, "nudAgeDays").Value = 0;
                C<NumericUpDown>(f, "nudAgeYear").Value = 30;
                C<NumericUpDown>(f, "nudAgeMonth").Value = 2;
                Assert.Equal(CModule.systemDate.Date.AddYears(-30).AddMonths(-2), dob.Value.Date);
                dob.Value = CModule.systemDate.Date.AddDays(-400);
                // The age boxes are recomputed from the date of birth, so the three values follow
                // any date that is set.
                Assert.Equal("1 1 5", C<NumericUpDown>(f, "nudAgeYear").Value + " " + C<NumericUpDown>(f, "nudAgeMonth").Value + " " + C<NumericUpDown>(f, "nudAgeDays").Value);

                C<ComboBox>(f, "cmbState").Text = "TAMIL NADU";
                // A state's list holds its own names, with the "-Select One-" entry last.
                Assert.Equal(new[] { "CHENNAI", "-Select One-" }, C<ComboBox>(f, "cmbCity").Items.Cast<string>());
                foreach (string list in new[] { "cmbPlace", "cmbPostOffice", "cmbPob" })
                {
                    Assert.Equal(new[] { "ADYAR", "-Select One-" }, C<ComboBox>(f, list).Items.Cast<string>());
                }
                // Going back to KERALA restores the default city, place and post office.
                C<ComboBox>(f, "cmbState").Text = "KERALA";
                Assert.Equal("ERNAKULAM|KOCHI|KOCHI", C<ComboBox>(f, "cmbCity").Text + "|" + C<ComboBox>(f, "cmbPlace").Text + "|" + C<ComboBox>(f, "cmbPostOffice").Text);
                // The search page has its own state list, which drives its own city and post
                // office lists.
                C<ComboBox>(f, "cmbState2").Text = "TAMIL NADU";
                Assert.Equal(new[] { "CHENNAI", "-Select One-" }, C<ComboBox>(f, "cmbCity2").Items.Cast<string>());
                Assert.Equal(new[] { "ADYAR", "-Select One-" }, C<ComboBox>(f, "cmbPostOffice2").Items.Cast<string>());
            });
        }

        [Theory]
        [InlineData("btnState", "KERALA", "GOA", "cmbState", "states where fstate")]
        [InlineData("linkLabel2", "KERALA", "ALUVA", "cmbPlace,cmbPob,cmbPostOffice", "places where place")]
        [InlineData("lnkIdProof", null, "PASSPORT", "cmbProof", "idProofs where proof")]
        [InlineData("lnkJob", null, "TEACHER", "cmbJob", "customerJobs where job")]
        public void ANameAddedInTheMasterDialogJoinsItsLists(string opener, string parent, string name, string lists, string stored)
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                // State and place names go through Master2FieldFrn, which needs a parent chosen.
                // ID proofs and jobs go through Miscellaneous, which has no parent.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(parent == null ? typeof(Miscellaneous) : typeof(Master2FieldFrn), d =>
                {
                    if (parent != null)
                    {
                        // A state's parent is a country, so INDIA is chosen for GOA. A place's
                        // parent is the state KERALA.
                        C<ComboBox>(d, "cmbParent").Text = parent == "KERALA" && name == "GOA" ? "INDIA" : parent;
                    }
                    C<TextBox>(d, "txtName").Text = name;
                    C<Button>(d, "btnOk").PerformClick();
                    // Closing the dialog returns control to the registration form, which then
                    // reloads the lists.
                    C<Button>(d, "btnClose").PerformClick();
                }));
                Control c = C<Control>(f, opener);
                if (c is Button)
                {
                    ((Button)c).PerformClick();
                }
                else
                {
                    // Link labels have no PerformClick, so their OnLinkClicked handler is raised
                    // directly.
                    Raise(c, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                }
                foreach (string list in lists.Split(','))
                {
                    Assert.Contains(name, C<ComboBox>(f, list).Items.Cast<string>());
                }
                // Exactly one stored row shows the name was saved once, whichever dialog saved it.
                Assert.Equal("1", Scalar("select count(*) from " + stored + "='" + name + "'"));
            });
        }

        [Fact]
        public void APhotoCapturedOnTheWebcamPageIsSavedWithTheCustomer()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                TabControl tabs = C<TabControl>(f, "tabControl1");
                // The webcam page. Start shows a frame in the preview box, Stop leaves it there,
                // and Capture copies it to imgCapture.
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage5");
                C<Button>(f, "btnStart5").PerformClick();
                C<Button>(f, "btnStop5").PerformClick();
                C<Button>(f, "bntCapture5").PerformClick();
                PictureBox shot = C<PictureBox>(f, "imgCapture");
                Assert.NotNull(shot.Image);
                // Clicking the captured shot makes it the customer's photo and switches back to
                // the first page.
                Raise(shot, "OnClick", EventArgs.Empty);
                Assert.Same(shot.Image, C<PictureBox>(f, "picPhoto").Image);
                Assert.Equal(0, tabs.SelectedIndex);
                C<TextBox>(f, "txtName").Text = "RAMAN NAIR";
                C<TextBox>(f, "txtMobileNo").Text = "9847000001";
                C<Button>(f, "btnAdd").PerformClick();

                DbCommand cmd = DbModule.con.CreateCommand();
                cmd.CommandText = "select photofile from customerPhotoSub";
                using (Image saved = Image.FromStream(new MemoryStream((byte[])cmd.ExecuteScalar())))
                {
                    // WebCam.Start draws a 320x240 frame, so the stored photo keeps that size.
                    Assert.Equal(new Size(320, 240), saved.Size);
                }
            });
        }

        [Fact]
        public void TheKycFormPdfHoldsTheCustomerOnScreen()
        {
            string pdf = Path.Combine(Path.GetTempPath(), "KYCform.pdf");
            // Deleted first so that a file left behind by an earlier run cannot satisfy the
            // assertions.
            File.Delete(pdf);
            Ui.Run(() =>
            {
                Register("SITA DEVI", "9847000002", "");
                Form f = Find("1001");
                C<TextBox>(f, "txtPan").Text = "ABCDE1234F";
                C<Button>(f, "btnPdfPrint").PerformClick();
                C<Button>(f, "btnPdfPrint").PerformClick(); // twice: the first file is closed
            });
            string text = PdfText(pdf);
            // Text drawn in a PDF content stream appears as literal strings in parentheses, hence
            // the brackets. The guardian shows in title case, and the address pairs the place with
            // "POST:" and the post office.
            foreach (string s in new[] { "(Client/Customer No:1001)", "(SITA DEVI)", "(Guardian Of Sita Devi)", "(ABCDE1234F)", "(Mb:9847000002)", "(Kochi, POST: Kochi)", "(India)" })
            {
                Assert.Contains(s, text);
            }
        }

        // The text drawing operators of every page of a PDF the program wrote.
        internal static string PdfText(string path)
        {
            // Checks the %PDF header first, so a file that is not a PDF fails here and not inside
            // PdfReader.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 4));
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(path);
            string text = "";
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                // ISO-8859-1 maps each byte to one character, so the operators and their string
                // operands can be searched as plain text.
                text += System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(reader.GetPageContent(page));
            }
            reader.Close();
            return text;
        }

        [Theory]
        [InlineData("txtName2", "SI", "1002")]
        [InlineData("cmbState2", "TAMIL NADU", "1002")]
        [InlineData("cmbCity2", "ERNAKULAM", "1001")]
        [InlineData("cmbPostOffice2", "ADYAR", "1002")]
        [InlineData("dtpFromDate", "tomorrow", "")]
        public void TheCustomerListIsSearchedByDateNameStateCityAndPostOffice(string filter, string value, string found)
        {
            Ui.Run(() =>
            {
                SecondState();
                Register("RAMAN NAIR", "9847000001", "");
                Register("SITA DEVI", "9847000002", "");
                // Moves the second customer to TAMIL NADU and its city and place, the second rows
                // of each table, so the state, city and post office filters split the two
                // customers.
                Scalar("update customerMaster set stateId=2, cityId=2, placeId=2, poId=2 where ucrNo='1002'");
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                C<TabControl>(f, "tabControl1").SelectedTab = (TabPage)C<Control>(f, "tabPage2");
                if (filter == "dtpFromDate")
                {
                    // A from-date of tomorrow leaves out both customers, who are registered today,
                    // so the list comes back empty.
                    C<DateTimePicker>(f, filter).Value = CModule.systemDate.AddDays(1);
                }
                else
                {
                    if (filter == "cmbCity2" || filter == "cmbPostOffice2")
                    {
                        // City and post office lists follow the state, so the matching state is
                        // chosen first to make the value selectable.
                        C<ComboBox>(f, "cmbState2").Text = found == "1001" ? "KERALA" : "TAMIL NADU";
                    }
                    C<Control>(f, filter).Text = value;
                }
                C<Button>(f, "btnSearch2").PerformClick();
                DataGridView g2 = C<DataGridView>(f, "g2");
                // The grid's column 2 holds the customer number. The new row is skipped so that an
                // empty list joins to "".
                Assert.Equal(found, string.Join(",", g2.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[2].Value)));
                if (found == "1002")
                {
                    // Column 0 is the serial number, column 3 the name with the guardian, and
                    // column 8 the address. The empty address shows as NA, then the place, the
                    // post office with "PO", the district city and the pin.
                    Assert.Equal("1|SITA DEVI, W/o GUARDIAN OF SITA DEVI|NA,ADYAR,ADYAR PO Dist:CHENNAI, Pin:682001",
                        g2.Rows[0].Cells[0].Value + "|" + g2.Rows[0].Cells[3].Value + "|" + g2.Rows[0].Cells[8].Value);
                }
            });
        }

        internal static string Rows(DataGridView g, params int[] columns)
        {
            // Joins the chosen columns of each row with "," and the rows with ";". Rows whose
            // first chosen column is empty are dropped, such as blank member rows.
            return string.Join(";", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && !("" + r.Cells[columns[0]].Value).Equals(""))
                .Select(r => string.Join(",", columns.Select(c => r.Cells[c].Value))));
        }

        [Fact]
        public void AGroupIsPickedFromTheListSavedLoadedEditedAndListed()
        {
            Ui.Run(() =>
            {
                Register("RAMAN NAIR", "9847000001", "");
                Register("SITA DEVI", "9847000002", "");
                Register("GOPI KUMAR", "9847000003", "");
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customer groups");
                TabControl tabs = C<TabControl>(f, "tabControl1");
                // The group form shows exactly these four pages, in this order.
                Assert.Equal(new[] { "tabPage2", "tabPage3", "tabPage4", "tabPage5" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
                DataGridView g2 = C<DataGridView>(f, "g2"), g3 = C<DataGridView>(f, "g3");
                Action<int> pick = i =>
                {
                    // Selecting a cell and raising the cell click on column 2 is how a customer
                    // from the list is added to the group's member grid.
                    g2.CurrentCell = g2.Rows[i].Cells[2];
                    Raise(g2, "OnCellClick", new DataGridViewCellEventArgs(2, i));
                };
                // Mono shows no page after the first is removed: the user clicks the list's tab.
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage3");
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage2");
                C<Button>(f, "btnSearch2").PerformClick();
                // Rows 0 and 2 of the list are 1001 and 1003, the two members the next assertion
                // expects.
                pick(0);
                pick(2);
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage3");
                Assert.Equal("1,1001,RAMAN NAIR, W/o GUARDIAN OF RAMAN NAIR;2,1003,GOPI KUMAR, W/o GUARDIAN OF GOPI KUMAR", Rows(g3, 0, 2, 3));
                // An S# can be typed into an empty member cell while the list has a customer picked.
                g3.CurrentCell = g3.Rows[2].Cells[0];
                g3.BeginEdit(true);
                KeyPressEventArgs key = new KeyPressEventArgs('3');
                Raise(g3.EditingControl, "OnKeyPress", key);
                // Handled stays false, so a typed digit is accepted into an empty member cell.
                Assert.False(key.Handled);
                // The edit is cancelled, so the member grid keeps only the two picked customers.
                g3.CancelEdit();
                // Group numbers come from their own "G" counter (ucrNog), separate from the
                // numbers of individual customers.
                Assert.Equal("G1", C<TextBox>(f, "txtUcrNo3").Text);
                C<TextBox>(f, "txtRemarks3").Text = "SELF HELP";
                C<Button>(f, "btnAdd3").PerformClick();
                Assert.Contains("|OK..[Note down Ref#: G1]", Ui.Messages);
                Assert.Equal("G2", C<TextBox>(f, "txtUcrNo3").Text);
                // A group is saved as a customerMaster row flagged gc='Y', with the first member's
                // name as its name.
                Assert.Equal("RAMAN NAIR|SELF HELP|G1", Scalar("select fname+'|'+remarks+'|'+(select entryValue from locations where fentry='ucrNog') from customerMaster where ucrNo='G1' and gc='Y'"));

                // The registration date and status are changed in the table directly, so that the
                // search has to load them from the stored row.
                Scalar("update customerMaster set regDate='2024-06-01', statusId=(select statusId from customerStatus where fstatus='Active') where ucrNo='G1'");
                C<Button>(f, "btnClear3").PerformClick();
                C<TextBox>(f, "txtUcrNo3").Text = "G1";
                C<Button>(f, "btnSearch3").PerformClick();
                Assert.Equal("1,1001;2,1003", Rows(g3, 0, 2));
                Assert.Equal("SELF HELP|01-06-2024|Active", C<TextBox>(f, "txtRemarks3").Text + "|" + C<DateTimePicker>(f, "dtpRegDate3").Value.ToString("dd-MM-yyyy") + "|" + C<ComboBox>(f, "cmbStatus3").Text);
                Assert.True(C<Button>(f, "btnEdit3").Enabled && !C<Button>(f, "btnAdd3").Enabled);
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage2");
                // Picking a third customer while editing adds it to the loaded group.
                pick(1);
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage3");
                C<Button>(f, "btnEdit3").PerformClick();
                Assert.Contains("|OK..Customer Details modified..", Ui.Messages);
                // The edit leaves the remarks, registration date and status unchanged.
                Assert.Equal("SELF HELP|2024-06-01|Active", Scalar("select remarks||'|'||date(regDate)||'|'||s.fstatus from customerMaster c join customerStatus s on c.statusId=s.statusId where ucrNo='G1'"));

                // The listed address names the place and then the post office.
                Scalar("insert into places (place, stateId) values ('KAKKANAD', 1)");
                // The post office is made different from the place, so the listed address shows
                // the two in order.
                Scalar("update customerMaster set adress='MG ROAD', pin='682001', cityId=1, placeId=1, poId=(select placeId from places where place='KAKKANAD') where ucrNo='G1'");
                tabs.SelectedTab = (TabPage)C<Control>(f, "tabPage4");
                C<DateTimePicker>(f, "dtpFromDate4").Value = new DateTime(2024, 6, 1);
                C<Button>(f, "btnSearch4").PerformClick();
                Assert.Equal("1,G1,RAMAN NAIR, W/o GUARDIAN OF RAMAN NAIR,MG ROAD,KOCHI,KAKKANAD PO Dist:ERNAKULAM, Pin:682001", Rows(C<DataGridView>(f, "g4"), 0, 2, 3, 8));
                // The group's members now include 1002 as the third member, added by the edit.
                Assert.Equal("1,1001;2,1003;3,1002", Rows(C<DataGridView>(f, "g42"), 0, 2));
            });
        }

        [Fact]
        public void RegistrationSettingsShowTheNextTimeTheFormOpens()
        {
            Ui.Run(() =>
            {
                SecondState();
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                // Runs when the settings dialog opens: it first checks the current defaults, then
                // changes the compulsory fields, age, pin label, sex and default place, saves, and
                // closes.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(ImUserSettings2), d =>
                {
                    Assert.Equal("18", C<TextBox>(d, "txtDfCustomerAge").Text);
                    Assert.Equal("KERALA", C<ComboBox>(d, "cmbState").Text);
                    C<CheckBox>(d, "chkIdProofMust").Checked = true;
                    C<CheckBox>(d, "chkJobMust").Checked = true;
                    C<CheckBox>(d, "chkMaleCustomers").Checked = false;
                    C<TextBox>(d, "txtDfCustomerAge").Text = "30";
                    C<TextBox>(d, "txtShowPinOrPbNo").Text = "PO Box";
                    C<ComboBox>(d, "cmbState").Text = "TAMIL NADU";
                    C<ComboBox>(d, "cmbCity").Text = "CHENNAI";
                    C<ComboBox>(d, "cmbPlace").Text = "ADYAR";
                    C<ComboBox>(d, "cmbJob").Text = "FARMER";
                    C<Button>(d, "btnOk").PerformClick();
                    C<Button>(d, "btnClose").PerformClick();
                }));
                Raise(C<LinkLabel>(f, "linkLabel1"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                // Settings take effect only on the next opening, hence the form is opened again
                // below.
                Assert.Contains("|OK..[Effective from the next opening of Customer Registration]", Ui.Messages);

                f = Ui.OpenFromMenu(out main, "Customers");
                // Compulsory fields get a "*" prefix, and the pin label shows the text from the
                // settings.
                Assert.Equal("*ID Proof|*Number in ID|*Job/Profession|PO Box", C<Label>(f, "lblProof").Text + "|" + C<Label>(f, "lblProofNo").Text
                    + "|" + C<Label>(f, "lblJob").Text + "|" + C<Label>(f, "lblPin").Text);
                Assert.Equal(30, (int)C<NumericUpDown>(f, "nudAgeYear").Value);
                // Unchecking male customers makes female the default sex.
                Assert.True(C<RadioButton>(f, "optFemale").Checked);
                Assert.Equal("TAMIL NADU|CHENNAI|ADYAR|FARMER", C<ComboBox>(f, "cmbState").Text + "|" + C<ComboBox>(f, "cmbCity").Text + "|"
                    + C<ComboBox>(f, "cmbPlace").Text + "|" + C<ComboBox>(f, "cmbJob").Text);
            });
        }

        [Fact]
        public void HelpClearAndClose()
        {
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                C<Button>(f, "btnHelp").PerformClick();
                Assert.StartsWith("Help?|I.   How to Register", Ui.Messages.Last());
                C<TextBox>(f, "txtName").Text = "RAMAN NAIR";
                C<TextBox>(f, "txtUcrNo").Text = "77";
                C<Button>(f, "cmdClear").PerformClick();
                // Clear empties the fields and puts the next free number, 1001, back in place of
                // the typed 77.
                Assert.Equal("|1001", C<TextBox>(f, "txtName").Text + "|" + C<TextBox>(f, "txtUcrNo").Text);
                Assert.True(C<Button>(f, "btnAdd").Enabled && !C<Button>(f, "btnEdit").Enabled);
                C<Button>(f, "btnClose").PerformClick();
                Assert.True(f.IsDisposed);
            });
        }

        [Theory]
        [InlineData("9847000001", "", "9847000001", "", "Mobile No 9847000001 exists for Customer No 1001")]
        [InlineData("", "0484222333", "9847000002", "0484222333", "Phone No 0484222333 exists for Customer No 1001")]
        [InlineData("", "0484222333", "0484222333", "", null)]
        public void APhoneOrMobileNumberOfAnotherCustomerIsRefused(string mobile1, string phone1, string mobile2, string phone2, string clash)
        {
            Ui.Run(() =>
            {
                // The two customers go through separate forms. In the last case the first
                // customer's phone number reappears as the second customer's mobile, which the
                // clash message names as the allowed way to share a number.
                Register("RAMAN NAIR", mobile1, phone1);
                Register("SITA DEVI", mobile2, phone2);
                Assert.Equal(clash == null ? "2" : "1", Scalar("select count(*) from customerMaster"));
                // With clash null the searched text starts with "|", which no message matches, so
                // Contains must be false.
                Assert.Equal(clash != null, Ui.Messages.Contains(clash + "|[Solution] If same Phone/Mobile# is to be given for 2 Customers, type this No in Phone# of 1st Customer & Mobile# of 2nd Customer"));
            });
        }

        [Theory]
        [InlineData("", "RAM", "9847000001", "Check * Compulsory Entries|Customer Name Missing! [Min $ Characters]")]
        [InlineData("jobMust", "RAMAN NAIR", "9847000001", "Check * Compulsory Entries|Customer Job/Profession Missing!")]
        [InlineData("idProofMust", "RAMAN NAIR", "9847000001", "Check * Compulsory Entries|ID Proof/Number in ID [Ex., Driving Lic.No/Election ID No] Missing!")]
        [InlineData("dfPlaceId", "RAMAN NAIR", "9847000001", "Check * Compulsory Entries|Place/Post Office Missing!")]
        [InlineData("", "RAMAN NAIR", "98470", "[Invalid Mobile/Phone No]|Have Typed Mobile No Min Length 10/Phone No Min Lenth 6? [Solution: avoid one/both]")]
        public void AddRefusesAMissingCompulsoryEntry(string setting, string name, string mobile, string message)
        {
            Ui.Run(() =>
            {
                // Switches one setting on ('1'), or sets dfPlaceId to '0' so that no place is
                // preset. An empty setting matches no row and keeps the defaults.
                Scalar("update registryTable set entryValue=case when fentry='dfPlaceId' then '0' else '1' end where fentry='" + setting + "'");
                // "RAM" is too short for a name, and "98470" is shorter than the 10 digits a
                // mobile number needs.
                Register(name, mobile, "");
                Assert.Equal(message, Ui.Messages.Last());
                Assert.Equal("0", Scalar("select count(*) from customerMaster"));
            });
        }

        [Fact]
        public void ANumberNotFoundLeavesTheFormForAdding()
        {
            Ui.Run(() =>
            {
                Form f = Find("999");
                // The lookup fails with this message and the form is left ready for adding a new
                // customer.
                Assert.Equal("Incorrect Cust#!!|Not a Registered Customer [Group Customer No cannot be Checked/Modified here]", Ui.Messages.Last());
                Assert.True(C<Button>(f, "btnAdd").Enabled && !C<Button>(f, "btnEdit").Enabled && !C<Button>(f, "btnRemove").Enabled);
            });
        }
    }
}
