/*
 * Drives the employee master form, opened from the main menu in its Employees or Dependents mode,
 * over a fresh database for each test. Every test runs its clicks inside Ui.Run, reads rows back
 * with plain SQL through Q and Rows, and checks message boxes through Said, which searches
 * Ui.Messages. Forms that a click opens, such as the file chooser and the pick-list masters, are
 * answered by handlers added to Ui.OnShown before that click. Seed rows are inserted straight into
 * the tables, so a test controls each employee's number, status and section rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ValsaTor.Tests
{
    public class EmployeeMasterTests
    {
        public EmployeeMasterTests()
        {
            // Each test starts from the seeded state, which the expectations depend on: EMP001 and
            // DEP001 as the first proposed numbers, and zero counts in every section table.
            Ui.FreshDatabase("employees-employeemaster");
        }

        // -------------------- helpers
        static T C<T>(Form f, string name) where T : Control
        {
            // Finds a control of type T by name anywhere on the form, through Ui.Find.
            return Ui.Find<T>(f, name);
        }

        // Clicks a button as the user does: on its own tab page.
        static void Click(Form f, string name)
        {
            // Each TabPage found going up the parent chain is selected in its own TabControl, so
            // nested pages are all brought forward and the button is visible on its page when
            // clicked. The form may still change tabs itself after a save, as several tests
            // expect.
            Button b = C<Button>(f, name);
            for (Control p = b.Parent; p != null; p = p.Parent)
            {
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            }
            b.PerformClick();
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            // Calls the control's protected handler, such as OnLeave, OnEnter or OnCellClick, by
            // reflection, which fires its event as focus or a click would without the control
            // holding focus. The overload is chosen by the exact runtime type of e, so
            // EventArgs.Empty needs an overload taking EventArgs. If none matches, GetMethod
            // returns null and Invoke throws.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static string Q(string sql)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            object o = cmd.ExecuteScalar();
            // Returns the first column of the first row as a string, or null for no row or a SQL
            // NULL. Inserts, updates and deletes also go through here and give null.
            return o == null || o == DBNull.Value ? null : o.ToString();
        }

        static List<string> Rows(string sql)
        {
            // Gathers the first column of every row, in the query's own order, as strings.
            List<string> rows = new List<string>();
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            using (DbDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read()) rows.Add(dr[0].ToString());
            }
            return rows;
        }

        // A message box shown, as "caption|text" or ending so.
        static void Said(string message)
        {
            // A message given with a leading '|' checks the whole text and leaves the caption
            // free. Any message shown earlier in the same test also counts, since every entry of
            // Ui.Messages is searched.
            Assert.Contains(Ui.Messages, m => m.EndsWith(message));
        }

        static void InsertPhoto(string id)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            // The employee id is written into the SQL text, while the photo bytes go in as a
            // parameter.
            cmd.CommandText = "insert into employeePhotoSub (employeeId, photofile) values (" + id + ", @p)";
            // Jpeg rewrites employee-kept.jpg on each call, so the stored bytes are those of a
            // fresh 8x8 image.
            DbParameter p = cmd.CreateParameter(); p.ParameterName = "@p"; p.Value = File.ReadAllBytes(Jpeg("employee-kept.jpg")); cmd.Parameters.Add(p);
            cmd.ExecuteNonQuery();
        }

        static Form Open(string menu)
        {
            // Opens the form through the main form's menu item of that text. The main form comes
            // back through out and is not used here.
            MainForm main;
            return Ui.OpenFromMenu(out main, menu);
        }

        // Answers the next file dialog with path, as a user typing it and pressing Open.
        static void ChooseFile(string path)
        {
            // The file dialogs show a nested form class that is not public, so its type is looked
            // up by name in the Windows Forms assembly.
            Type dialog = typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm");
            // Queued before the click that opens the dialog, so that the dialog is answered when
            // it is shown.
            Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(dialog, d =>
            {
                // The file-name box is taken to be the first control of exactly type ComboBox
                // whose text doesn't start with '['. Subclassed combo boxes and ones with
                // bracketed text are passed over.
                d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.StartsWith("[")).Text = path;
                // Mono's dialog makes thumbnails of the listed images on a thread that holds a lock while it has
                // the dialog repaint one, and Open takes that lock to stop it: a click during a repaint hangs
                // both. As a user who waits for the listing, Open is clicked once it is made, holding the lock.
                ListView view = d.Controls.OfType<ListView>().First();
                // thumbCreator is null until the listing has been made, so messages are pumped
                // until it is set.
                FieldInfo maker = view.GetType().GetField("thumbCreator", BindingFlags.NonPublic | BindingFlags.Instance);
                while (maker.GetValue(view) == null) Application.DoEvents();
                // lockobject is the lock of that thumbnail maker, the one described above. Taking
                // it waits, pumping messages, until no repaint holds it.
                object gate = maker.FieldType.GetField("lockobject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(maker.GetValue(view));
                while (!Monitor.TryEnter(gate)) Application.DoEvents();
                // The lock is held through the whole click, and finally releases it on the same
                // thread even if the click throws, so the thumbnail thread can go on.
                try
                {
                    d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
                finally
                {
                    Monitor.Exit(gate);
                }
            }));
        }

        static string Jpeg(string name)
        {
            // Writes a blank 8x8 JPEG into the temp folder under name, replacing any file of that
            // name, and returns its path.
            string path = Path.Combine(Path.GetTempPath(), name);
            using (Bitmap b = new Bitmap(8, 8)) b.Save(path, ImageFormat.Jpeg);
            return path;
        }

        // An employee with a row in every section, as the program keeps them.
        static string InsertEmployee(string no, string name, int statusId)
        {
            // Writes only the employees row, with a fixed designation of NURSE, gender F, birth
            // date 1990-04-01, cv /tmp/cv.doc, relation SELF, location HEAD OFFICE and section
            // GENERAL, which the search test reads back. statusId sets its status; the tests show
            // 2 as On Probation and 1 as Not Joined.
            Q("insert into employees (employeeNo, employee, designation, gender, dob, statusId, cvFile, relation, location, section) values ('"
                + no + "', '" + name + "', 'NURSE', 'F', '1990-04-01', " + statusId + ", '/tmp/cv.doc', 'SELF', 'HEAD OFFICE', 'GENERAL')");
            // The new id is found by employeeNo, so each number must be unique within a test.
            return Q("select employeeId from employees where employeeNo='" + no + "'");
        }

        static void Fill(Form f, string no, params string[] nameValue)
        {
            // chkAuto is cleared first so that the typed number stands in place of a proposed one.
            C<CheckBox>(f, "chkAuto").Checked = false;
            C<TextBox>(f, "txtEmpNo").Text = no;
            // nameValue is read in pairs of control name and text, in the order given. An odd
            // count makes nameValue[i + 1] throw.
            for (int i = 0; i < nameValue.Length; i += 2) C<Control>(f, nameValue[i]).Text = nameValue[i + 1];
        }

        // -------------------- job 1: add an employee
        [Theory]
        [InlineData("1", "DOCTOR", "HOSPITAL", "CHANGE PASSWORD,CONSULTING ROOM", "|OK, [CONSULTING ROOM Permission granted] Note Down UserId & Pwd: EMP001")]
        [InlineData("1", "PHARMACYST", "HEAD OFFICE", "CHANGE PASSWORD,SALES", "|OK, [SALES Permission granted] Note Down UserId & Pwd: EMP001")]
        [InlineData("0", "OFFICE STAFF", "HEAD OFFICE", "CHANGE PASSWORD,CONSULTING ROOM,EMPLOYEE JOINING DUTY,EMPLOYEE VERIFICATION,SALES", "|OK, [Necessary Permissions granted] Note Down UserId & Pwd EMP001")]
        [InlineData("1", "OFFICE STAFF", null, "", "|OK, Note Down Ref#: EMP001")]
        [InlineData("1", "NURSE", null, "", "|OK, Note Down Ref#: EMP001")]
        public void AddSavesEmployeeWithItsSectionsAndByDesignationItsUserAccount(string hrFull, string designation, string location, string permissions, string message)
        {
            // hrFull is set before the form opens, since it chooses the form's mode: '1' shows all
            // seven pages and '0' only the first, as EachModeShowsItsOwnPages checks.
            Q("update registryTable set entryValue='" + hrFull + "' where fentry='hrFull'");
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // A fresh database proposes EMP001 for a new employee.
                Assert.Equal("EMP001", C<TextBox>(f, "txtEmpNo").Text);
                C<TextBox>(f, "txtEmployee").Text = "ASHA";
                C<ComboBox>(f, "cmbDesignation").Text = designation;
                // In the '0' mode the second address is typed, and it is expected back as an
                // employeeAddressSub row with ksa 'N' and its mobile.
                if (hrFull == "0")
                {
                    C<TextBox>(f, "txtAddress2").Text = "MAIN ROAD";
                    C<TextBox>(f, "txtMobile2").Text = "98470";
                }
                Click(f, "btnAdd");

                Said(message);
                string id = Q("select employeeId from employees where employeeNo='EMP001' and employee='ASHA' and relation='SELF' and designation='" + designation + "'");
                Assert.NotNull(id);
                // The number used is kept under employeeNo in locations, so the next one proposed
                // follows it; ClearStartsANewEntryAfterAnAdd expects EMP002.
                Assert.Equal("EMP001", Q("select entryValue from locations where fentry='employeeNo'"));
                Assert.Equal("1", Q("select count(*) from employeesVsDutySessions where employeeId=" + id));
                // The '1' mode writes an expiry row with passport NA when none was typed; the '0'
                // mode writes none, so Q gives null.
                Assert.Equal(hrFull == "1" ? "NA" : null, Q("select passportNo from employeeExpirySub where employeeId=" + id));
                Assert.Equal(hrFull == "0" ? "98470" : null, Q("select mobile from employeeAddressSub where faddress='MAIN ROAD' and ksa='N' and employeeId=" + id));
                // The user is expected to be named after the employee number, with that number
                // encrypted with DbModule.key and stored in Base64 as the password, and with accId
                // equal to the employeeId.
                string pwd = Convert.ToBase64String(DbModule.Encryption("EMP001", DbModule.key));
                // Designations without a user, OFFICE STAFF and NURSE in the '1' mode, make the
                // join find nothing, so Q's null must match the null location.
                Assert.Equal(location, Q("select l.location from users u join locationMaster l on u.locationId=l.locationId where u.usar='EMP001' and u.pazword='" + pwd + "' and u.accId=" + id));
                // Permission names are sorted and comma-joined, giving "" when the employee has no
                // user.
                Assert.Equal(permissions, string.Join(",", Rows("select p.permission from userPermissions up join permissions p on up.permissionId=p.permissionId join users u on up.userId=u.userId where u.usar='EMP001' order by p.permission")));
            });
        }

        [Fact]
        public void AddWithTypedNumberKeepsPhotoPassportAndDependentDetailsThenGoesToAddresses()
        {
            string jpg = Jpeg("employee-photo.jpg");
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // The number E-100 is typed with chkAuto off, together with passport and dependent
                // details that the default Add keeps in their own tables.
                Fill(f, "E-100", "txtEmployee", "RAVI", "txtPassportNo", "P123", "txtDependentDetails", "WIFE AND SON");
                // The dialog answer is queued before btnPhoto opens the dialog.
                ChooseFile(jpg);
                Click(f, "btnPhoto");
                Assert.NotNull(C<PictureBox>(f, "picPhoto").Image);
                Click(f, "btnAdd");

                string id = Q("select employeeId from employees where employeeNo='E-100' and employee='RAVI'");
                DbCommand cmd = DbModule.con.CreateCommand();
                cmd.CommandText = "select photofile from employeePhotoSub where employeeId=" + id;
                // The stored photo must be the chosen file byte for byte.
                Assert.Equal(File.ReadAllBytes(jpg), (byte[])cmd.ExecuteScalar());
                Assert.Equal("P123", Q("select passportNo from employeeExpirySub where employeeId=" + id));
                Assert.Equal("WIFE AND SON", Q("select details from employeeDependentsSub where employeeId=" + id));
                // A typed number leaves the kept counter at its seeded EMP000.
                Assert.Equal("EMP000", Q("select entryValue from locations where fentry='employeeNo'"));
                // After an Add the form is expected on the addresses page, tabPage2, with Add
                // disabled.
                Assert.Equal("tabPage2", C<TabControl>(f, "tabControl1").SelectedTab.Name);
                Assert.False(C<Button>(f, "btnAdd").Enabled);
            });
        }

        // -------------------- jobs 2-4: search, edit, remove
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SearchByButtonOrLeavingTheNumberFillsEveryTab(bool byButton)
        {
            // Seeds a row in each section table, a dependent under the employee and a photo, so
            // that one search can be checked against every tab.
            string id = InsertEmployee("E-7", "ASHA", 2);
            Q("insert into employeeExpirySub (employeeId, passportNo, ppExpiry) values (" + id + ", 'P123', '2030-05-31')");
            Q("insert into employeeDependentsSub (employeeId, details) values (" + id + ", 'TWO CHILDREN')");
            Q("insert into employeeAddressSub (employeeId, faddress, mobile, relation, ksa) values (" + id + ", 'FLAT 1, MG ROAD', '9847', 'FATHER', 'Y')");
            Q("insert into employeeEducationSub (employeeId, degree, university, fyear, certFile) values (" + id + ", 'Bachelors', 'KERALA UNIVERSITY', 2010, 'bcom.pdf')");
            Q("insert into employeeEducationChecking (employeeId, checkedBy, fdate, remarks) values (" + id + ", 'E-7', '2024-01-02', 'Verified')");
            Q("insert into employeeXtraSub (employeeId, xtraRemarks, manager, contractexpiry) values (" + id + ", 'Two Years', 'Y', '2027-03-31')");
            Q("insert into employees (employeeNo, employee, parentId, relation, statusId, designation) values ('DEP001', 'MEERA', " + id + ", 'SPOUSE', 1, 'DEPENDENT')");
            InsertPhoto(id);
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                C<CheckBox>(f, "chkAuto").Checked = false;
                TextBox no = C<TextBox>(f, "txtEmpNo");
                // A leave on the still-empty box comes first, and it must not stop the later leave
                // with E-7 from filling the form.
                if (!byButton) Raise(no, "OnLeave", EventArgs.Empty);
                no.Text = "E-7";
                if (byButton) Click(f, "btnSearch"); else Raise(no, "OnLeave", EventArgs.Empty);

                Assert.Equal("ASHA", C<TextBox>(f, "txtEmployee").Text);
                Assert.Equal("", C<TextBox>(f, "txtLastName").Text);
                Assert.Equal("NURSE", C<ComboBox>(f, "cmbDesignation").Text);
                Assert.True(C<RadioButton>(f, "optFemale").Checked);
                // DateTimePicker here names ValsaTor.DateTimePicker, which name lookup finds in
                // the enclosing ValsaTor namespace before the System.Windows.Forms type.
                Assert.Equal(new DateTime(1990, 4, 1), C<DateTimePicker>(f, "dtpDob").Value.Date);
                Assert.Equal("/tmp/cv.doc", C<TextBox>(f, "txtCvFile").Text);
                // lblName shows the status text of statusId 2.
                Assert.Equal("On Probation", C<Label>(f, "lblName").Text);
                Assert.NotNull(C<PictureBox>(f, "picPhoto").Image);
                Assert.Equal("P123", C<TextBox>(f, "txtPassportNo").Text);
                Assert.Equal(new DateTime(2030, 5, 31), C<DateTimePicker>(f, "dtpPpExpiry").Value.Date);
                Assert.Equal("TWO CHILDREN", C<TextBox>(f, "txtDependentDetails").Text);
                Assert.Equal("FLAT 1, MG ROAD", C<TextBox>(f, "txtAddress1").Text);
                Assert.Equal("FATHER", C<ComboBox>(f, "cmbRelation1").Text);
                Assert.Equal("KERALA UNIVERSITY", C<ComboBox>(f, "cmbUniversity3").Text);
                Assert.Equal("2010", C<ComboBox>(f, "cmbYear3").Text);
                Assert.Equal("bcom.pdf", C<TextBox>(f, "txtCvFile3").Text);
                Assert.Equal("E-7", C<ComboBox>(f, "cmbEmpNo").Text);
                Assert.Equal("ASHA", C<Label>(f, "lblEmployee").Text);
                Assert.Equal("Two Years", C<TextBox>(f, "txtXtraRemarks").Text);
                Assert.True(C<CheckBox>(f, "chkManager").Checked);
                Assert.Equal("HEAD OFFICE", C<ComboBox>(f, "cmbLocation").Text);
                Assert.Equal("GENERAL", C<ComboBox>(f, "cmbSection").Text);
                // Column 3 of the dependents grid g2 holds the dependent's name.
                Assert.Equal("MEERA", C<DataGridView>(f, "g2").Rows[0].Cells[3].Value.ToString());
                // A found employee enables each section's edit button and disables each add
                // button; the second argument names the failing button.
                foreach (string b in new[] { "btnEdit", "btnRemove", "btnAddressEdit", "btnEducationEdit", "btnContractEdit" }) Assert.True(C<Button>(f, b).Enabled, b);
                foreach (string b in new[] { "btnAdd", "btnAddressAdd", "btnEducationAdd", "btnContractAdd" }) Assert.False(C<Button>(f, b).Enabled, b);
            });
        }

        [Fact]
        public void EditChangesTheSearchedEmployeeAndKeepsItsCvAndPhoto()
        {
            string id = InsertEmployee("E-7", "ASHA", 2);
            InsertPhoto(id);
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // Fill with no pairs only types the number, with chkAuto cleared.
                Fill(f, "E-7");
                Click(f, "btnSearch");
                C<TextBox>(f, "txtEmployee").Text = "ASHALATHA";
                C<TextBox>(f, "txtRemarks").Text = "Night Shift";
                C<TextBox>(f, "txtPassportNo").Text = "P9";
                Click(f, "btnEdit");
                Said("|OK..");
                // cvFile is expected to keep the stored /tmp/cv.doc although no CV was chosen on
                // the form. The count of 1 shows the edit changed the row rather than adding one.
                Assert.Equal("ASHALATHA|Night Shift|/tmp/cv.doc", Q("select employee + '|' + remarks + '|' + cvFile from employees where employeeId=" + id));
                Assert.Equal("1", Q("select count(*) from employees"));
                // The stored photo is kept as one row and not duplicated by the edit.
                Assert.Equal("1", Q("select count(*) from employeePhotoSub where employeeId=" + id));
                // The passport typed on edit is expected in employeeExpirySub, though the seed
                // wrote no row there.
                Assert.Equal("P9", Q("select passportNo from employeeExpirySub where employeeId=" + id));
            });
        }

        [Theory]
        [InlineData(false, "|Removed Successfuly", "0")]
        [InlineData(true, "ASHA|One/more Dependent entries exist[s], Cannot be removed..", "2")]
        public void RemoveDeletesTheEmployeeUnlessDependentsExist(bool withDependent, string message, string left)
        {
            string id = InsertEmployee("E-7", "ASHA", 2);
            // An address row shows whether the employee's section rows go with it.
            Q("insert into employeeAddressSub (employeeId, faddress, ksa) values (" + id + ", 'MG ROAD', 'Y')");
            if (withDependent) Q("insert into employees (employeeNo, employee, parentId, statusId) values ('DEP001', 'MEERA', " + id + ", 1)");
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Fill(f, "E-7");
                Click(f, "btnSearch");
                Click(f, "btnRemove");
                Said(message);
                // With a dependent, both rows stay (2) and the address stays. Without one, every
                // row goes.
                Assert.Equal(left, Q("select count(*) from employees"));
                Assert.Equal(withDependent ? "1" : "0", Q("select count(*) from employeeAddressSub"));
            });
        }

        // -------------------- job 5: dependents
        [Fact]
        public void DependentsOfAnEmployeeAreListedAddedPickedEditedAndRemoved()
        {
            string parent = InsertEmployee("E-7", "ASHA", 2);
            Ui.Run(() =>
            {
                Form f = Open("Dependents");
                TextBox no = C<TextBox>(f, "txtEmpNo");
                // In Dependents mode the employee number box takes typing.
                Assert.True(no.Enabled);
                no.Text = "E-7";
                // chkAutoChild on, before the search, makes the form propose the dependent's own
                // number.
                C<CheckBox>(f, "chkAutoChild").Checked = true;
                Click(f, "btnSearchDependent");
                // The employee's name is shown with its status in brackets.
                Assert.Equal("ASHA [On Probation]", C<Label>(f, "lblName").Text);
                Assert.True(C<Button>(f, "btnAdd").Enabled);
                C<TextBox>(f, "txtEmployee").Text = "MEERA";
                C<ComboBox>(f, "cmbRelation").Text = "SPOUSE";
                Click(f, "btnAdd");
                // The dependent is saved as an employees row with designation DEPENDENT and
                // parentId set to the employee's id.
                Assert.Equal("MEERA|SPOUSE|DEPENDENT", Q("select employee + '|' + relation + '|' + designation from employees where employeeNo='DEP001' and parentId=" + parent));
                // The dependent number used is kept under dependentNo, apart from employeeNo.
                Assert.Equal("DEP001", Q("select entryValue from locations where fentry='dependentNo'"));

                Click(f, "btnSearchDependent");
                // Searching again proposes the next dependent number and lists the dependents in
                // g1, whose first column numbers the rows from 1.
                Assert.Equal("DEP002", C<TextBox>(f, "txtChildEmpNo").Text);
                DataGridView g1 = C<DataGridView>(f, "g1");
                Assert.Equal(2, g1.RowCount);
                Assert.Equal("1", g1.Rows[0].Cells[0].Value.ToString());
                // The current cell is set as well as the click event raised, since a real click on
                // row 0, column 3 does both.
                g1.CurrentCell = g1.Rows[0].Cells[3];
                Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(3, 0));
                Assert.Equal("MEERA", C<TextBox>(f, "txtEmployee").Text);
                Assert.Equal("DEP001", C<TextBox>(f, "txtChildEmpNo").Text);
                C<TextBox>(f, "txtEmployee").Text = "MEERA DEVI";
                Click(f, "btnEdit");
                // The edit keeps the dependent's number and relation and changes only the name.
                Assert.Equal("DEP001|SPOUSE", Q("select employeeNo + '|' + relation from employees where employee='MEERA DEVI' and parentId=" + parent));

                // The row is picked again before Remove, as for the edit.
                g1.CurrentCell = g1.Rows[0].Cells[3];
                Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(3, 0));
                Click(f, "btnRemove");
                // Only the parent is left after removing the dependent.
                Assert.Equal("E-7", string.Join(",", Rows("select employeeNo from employees")));
            });
        }

        // -------------------- jobs 6-9: addresses, education, contract, joining duty
        [Fact]
        public void AddressesAreAddedThenReplacedByEdit()
        {
            string id = InsertEmployee("E-7", "ASHA", 2);
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // Two addresses are typed: the first with mobile and relation, the second with
                // neither.
                Fill(f, "E-7", "txtAddress1", "FLAT 1, MG ROAD", "txtMobile1", "9847", "cmbRelation1", "FATHER", "txtAddress2", "HOUSE 2, ALUVA");
                // Leaving an empty email box must raise no "Incorrect Email" message, as checked
                // after the save.
                Raise(C<TextBox>(f, "txtEmail"), "OnLeave", EventArgs.Empty);
                Click(f, "btnAddressAdd");
                Assert.DoesNotContain(Ui.Messages, m => m.Contains("Incorrect Email"));
                Assert.Equal("tabPage3", C<TabControl>(f, "tabControl1").SelectedTab.Name);
                // Ordered by ksa descending, the first address comes before the second. Boxes left
                // empty are expected as NA, and an unpicked relation as -Select One-.
                Assert.Equal("FLAT 1, MG ROAD|9847|FATHER|NA,HOUSE 2, ALUVA|NA|-Select One-|NA",
                    string.Join(",", Rows("select faddress + '|' + mobile + '|' + relation + '|' + email from employeeAddressSub where employeeId=" + id + " order by ksa desc")));
                Click(f, "btnSearch");
                // With the second address cleared, the edit is expected to replace all of the
                // employee's addresses, leaving one row.
                C<TextBox>(f, "txtAddress2").Text = "";
                C<TextBox>(f, "txtAddress1").Text = "FLAT 9, MG ROAD";
                Click(f, "btnAddressEdit");
                Assert.Equal("FLAT 9, MG ROAD", string.Join(",", Rows("select faddress from employeeAddressSub where employeeId=" + id)));
            });
        }

        [Fact]
        public void EducationIsSavedWithItsVerificationAndACertificateFileIsUsedOnce()
        {
            string id = InsertEmployee("E-7", "ASHA", 2);
            InsertEmployee("E-8", "RAVI", 2);
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // cmbEmpNo lists employee numbers, so the checker can be another employee.
                Assert.Contains("E-8", C<ComboBox>(f, "cmbEmpNo").Items.Cast<string>());
                Fill(f, "E-7", "cmbUniversity3", "KERALA UNIVERSITY", "cmbYear3", "2010", "txtCvFile3", "bcom.pdf", "cmbEmpNo", "E-8", "txtEdnRemarks", "Seen");
                Click(f, "btnEducationAdd");
                // Picking E-8 as checker shows that employee's name in lblEmployee.
                Assert.Equal("RAVI", C<Label>(f, "lblEmployee").Text);
                Assert.Equal("tabPage4", C<TabControl>(f, "tabControl1").SelectedTab.Name);
                // Degree Bachelors and specificName NA are saved though neither was typed.
                Assert.Equal("Bachelors|KERALA UNIVERSITY|2010|bcom.pdf|NA", Q("select degree + '|' + university + '|' + convert(varchar, fyear) + '|' + certFile + '|' + specificName from employeeEducationSub where employeeId=" + id));
                Assert.Equal("E-8|Seen", Q("select checkedBy + '|' + remarks from employeeEducationChecking where employeeId=" + id));
                C<ComboBox>(f, "cmbYear3").Text = "2011";
                Click(f, "btnEducationEdit");
                // The edit replaces the year, and still leaves one row.
                Assert.Equal("2011", string.Join(",", Rows("select fyear from employeeEducationSub where employeeId=" + id)));

                // E-8 is given with bcom.pdf still in its box, so the same certificate file is
                // offered for another employee and must be refused.
                Fill(f, "E-8");
                Click(f, "btnEducationEdit");
                Said("Duplicate Entry bcom.pdf|Certificate File already in use...");
                Assert.Equal("1", Q("select count(*) from employeeEducationSub"));
            });
        }

        [Fact]
        public void ContractIsSavedAndAJobCardNumberReplacesTheTemporaryNumberOnce()
        {
            string id = InsertEmployee("E-7", "ASHA", 2);
            InsertEmployee("E-8", "RAVI", 2);
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Fill(f, "E-7", "txtXtraRemarks", "two years", "cmbHireType", "LOCAL HIRE");
                // The contract expiry is set two years ahead of today, so it lies in the future
                // whenever the test runs.
                C<DateTimePicker>(f, "dtpContractExpiry").Value = DateTime.Today.AddYears(2);
                C<CheckBox>(f, "chkManager").Checked = true;
                Click(f, "btnContractAdd");
                Said("|OK..");
                Assert.Equal("Y|NA|LOCAL HIRE", Q("select manager + '|' + cardNo + '|' + hireType from employeeXtraSub where employeeId=" + id));
                // Saving a contract without a card number leaves the status at 2.
                Assert.Equal("2", Q("select statusId from employees where employeeId=" + id));

                Click(f, "btnSearch");
                // A job card number given on edit is expected to replace the employee number and
                // set the status to On Regular.
                C<TextBox>(f, "txtCardNo").Text = "JC-7";
                Click(f, "btnContractEdit");
                Said("|OK, Temporary Employee No is Replaced by JOB Card No JC-7");
                Assert.Equal("JC-7|On Regular", Q("select e.employeeNo + '|' + s.statuse from employees e join empStatuses s on e.statusId=s.statusId where e.employeeId=" + id));

                Click(f, "cmdClear");
                // The same card number for a second employee must be refused, leaving E-8's number
                // unchanged.
                Fill(f, "E-8", "txtCardNo", "JC-7");
                Click(f, "btnContractAdd");
                Said("JC-7|Duplicate Job Card No..");
                Assert.Equal("E-8", Q("select employeeNo from employees where employee='RAVI'"));
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void JoiningDutyIsSavedOnlyWithItsPermission(bool permitted)
        {
            // The employee starts with statusId 1, shown as Not Joined, so a submitted joining
            // duty is expected to change it to On Probation.
            string id = InsertEmployee("E-7", "ASHA", 1);
            // Deleting the seeded permission row 2 of user 1 is expected to disable btnDojSubmit.
            if (!permitted) Q("delete from userPermissions where userId=1 and permissionId=2");
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Fill(f, "E-7", "txtToj", "09:30", "cmbLocation", "HOSPITAL");
                C<DateTimePicker>(f, "dtpDoj").Value = new DateTime(2026, 1, 5);
                Assert.Equal(permitted, C<Button>(f, "btnDojSubmit").Enabled);
                // Clicked even when disabled, so the row check below also proves that nothing was
                // saved.
                Click(f, "btnDojSubmit");
                // isnull turns the unset location and joining time into "" so that both cases
                // compare as one string.
                Assert.Equal(permitted ? "HOSPITAL|09:30|GENERAL|On Probation" : "HEAD OFFICE||GENERAL|Not Joined",
                    Q("select isnull(e.location, '') + '|' + isnull(e.joiningTime, '') + '|' + e.section + '|' + s.statuse from employees e join empStatuses s on e.statusId=s.statusId where e.employeeId=" + id));
                // The joining date is read back through DateTime.Parse, since only its day is
                // checked.
                if (permitted) Assert.Equal("2026-01-05", DateTime.Parse(Q("select joiningDate from employees where employeeId=" + id)).ToString("yyyy-MM-dd"));
            });
        }

        // -------------------- jobs 10-12: pick lists, file and date helpers, clear, close
        [Fact]
        public void PickListNamesAddedFromTheFormAreOffered()
        {
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // The master form is answered by a handler queued before btnMasters opens it.
                // Country and Religion names are added, then the form is closed.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(Miscellaneous), m =>
                {
                    Ui.Find<ComboBox>(m, "cmbList").SelectedItem = "Country";
                    Ui.Find<TextBox>(m, "txtName").Text = "OMAN";
                    Ui.Find<Button>(m, "btnOk").PerformClick();
                    Ui.Find<ComboBox>(m, "cmbList").SelectedItem = "Religion";
                    Ui.Find<TextBox>(m, "txtName").Text = "HINDU";
                    Ui.Find<Button>(m, "btnOk").PerformClick();
                    Ui.Find<Button>(m, "btnClose").PerformClick();
                }));
                Click(f, "btnMasters");
                // One Country entry is expected in both the nationality and the citizenship lists.
                Assert.Contains("OMAN", C<ComboBox>(f, "cmbNationality").Items.Cast<string>());
                Assert.Contains("OMAN", C<ComboBox>(f, "cmbCitizen").Items.Cast<string>());
                Assert.Contains("HINDU", C<ComboBox>(f, "cmbReligion").Items.Cast<string>());

                // The degree master takes the parent degree and the new name.
                Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(Master2FieldFrn), m =>
                {
                    Ui.Find<ComboBox>(m, "cmbParent").Text = "Bachelors";
                    Ui.Find<TextBox>(m, "txtName").Text = "B.COM";
                    Ui.Find<Button>(m, "btnOk").PerformClick();
                    Ui.Find<Button>(m, "btnClose").PerformClick();
                }));
                Click(f, "btnNewDegree");
                // The new degree is checked only after the form is reopened, when its lists are
                // loaded again.
                f.Close();
                f = Open("Employees");
                Assert.Contains("B.COM", C<ComboBox>(f, "cmbDegree3").Items.Cast<string>());
            });
        }

        [Fact]
        public void CvPathAgeAndBirthDateAndProbationExpiryFillTheirBoxes()
        {
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // The .Doc extension, with a capital D, is expected to be taken as a CV file.
                string cv = Path.Combine(Path.GetTempPath(), "employee-cv.Doc");
                File.WriteAllText(cv, "cv");
                ChooseFile(cv);
                Click(f, "btnCv");
                Assert.Equal(cv, C<TextBox>(f, "txtCvFile").Text);

                TextBox age = C<TextBox>(f, "txtAge");
                DateTimePicker dob = C<DateTimePicker>(f, "dtpDob");
                // OnEnter and OnLeave are raised around each change, as focus moving in and out
                // would do.
                Raise(age, "OnEnter", EventArgs.Empty);
                age.Text = "30";
                Raise(age, "OnLeave", EventArgs.Empty);
                // An age is turned into the first day of the current month that many years back:
                // with systemDate 2026-04-15 and age 30 the date is 1996-04-01.
                Assert.Equal(new DateTime(CModule.systemDate.Year - 30, CModule.systemDate.Month, 1), dob.Value.Date);
                Raise(dob, "OnEnter", EventArgs.Empty);
                // A birth date 41 years and 2 days back gives an age of 41.
                dob.Value = CModule.systemDate.AddYears(-41).AddDays(-2);
                Raise(dob, "OnLeave", EventArgs.Empty);
                Assert.Equal("41", age.Text);
                age.Text = "";
                Raise(age, "OnLeave", EventArgs.Empty);
                // An empty age is expected to become 18.
                Assert.Equal("18", age.Text);

                C<DateTimePicker>(f, "dtpProbationWef").Value = new DateTime(2026, 3, 1);
                C<TextBox>(f, "txtMonths").Text = "3";
                // Three months from 2026-03-01 end on the day before 2026-06-01, 2026-05-31, as
                // soon as the months are typed, with no leave raised.
                Assert.Equal(new DateTime(2026, 5, 31), C<DateTimePicker>(f, "dtpProbationExpiry").Value.Date);
            });
        }

        [Fact]
        public void ClearStartsANewEntryAfterAnAdd()
        {
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                C<TextBox>(f, "txtEmployee").Text = "ASHA";
                Click(f, "btnAdd");
                C<TabControl>(f, "tabControl1").SelectedIndex = 0;
                Click(f, "cmdClear");
                // EMP001 was used by the Add, so Clear proposes EMP002 and empties the other
                // boxes.
                Assert.Equal("EMP002", C<TextBox>(f, "txtEmpNo").Text);
                Assert.Equal("", C<TextBox>(f, "txtEmployee").Text);
                Assert.Equal("-Select One-", C<ComboBox>(f, "cmbDesignation").Text);
                Assert.True(C<Button>(f, "btnAdd").Enabled);
            });
        }

        [Theory]
        [InlineData("btnClose")]
        [InlineData("btnClose2")]
        [InlineData("btnClose3")]
        [InlineData("btnClose4")]
        public void EachPageClosesTheForm(string button)
        {
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Click(f, button);
                // Closing may either dispose or only hide the form, so both count.
                Assert.True(f.IsDisposed || !f.Visible);
            });
        }

        // -------------------- checks and branches: required entries, normal and dependent mode, the status gate
        // The form's own checks before anything is written.
        [Theory]
        [InlineData("", "ASHA", "NURSE", "", "|Check * Compulsory Entries..")]
        [InlineData("E-1", "", "NURSE", "", "|Check * Compulsory Entries..")]
        [InlineData("E-1", "AS IN PASSPORT", "NURSE", "", "|Check * Compulsory Entries..")]
        [InlineData("E-1", "ASHA", "-Select One-", "", "|Check * Compulsory Entries..")]
        [InlineData("E-1", "ASHA", "DOCTOR", "delete from locationMaster where location='HOSPITAL'", "[Hospital] Location Missing!|Designation [DOCTOR] selected, but [Hospital] Location missing, Contact Admin")]
        public void AddRefusesMissingEntries(string no, string name, string designation, string setup, string message)
        {
            // Runs the case's own setup SQL, when it has one, before the form opens.
            if (setup != "") Q(setup);
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                // AS IN PASSPORT counts as a missing name, and -Select One- as a missing
                // designation.
                Fill(f, no, "txtEmployee", name, "cmbDesignation", designation);
                Click(f, "btnAdd");
                Said(message);
                // No refused Add may write an employee row.
                Assert.Equal("0", Q("select count(*) from employees"));
            });
        }

        // Each section's save names its employee and its compulsory entries.
        [Theory]
        [InlineData("btnAddressAdd", "E-7", "txtAddress1", "MG", "|Check * Compulsory Entries..")]
        [InlineData("btnAddressAdd", "E-9", "txtAddress1", "MG ROAD", "E-9|Incorrect Emp No")]
        [InlineData("btnEducationAdd", "E-7", "cmbEmpNo", "-Select One-", "-Select One-|Checked by [Emp No] is Compulsory..")]
        [InlineData("btnEducationAdd", "E-9", "cmbEmpNo", "E-7", "E-9|Incorrect Emp No")]
        [InlineData("btnContractAdd", "E-9", "txtCardNo", "", "E-9|Incorrect Emp No")]
        [InlineData("btnDojSubmit", "E-9", "txtToj", "08:00", "E-9|Incorrect Emp No")]
        public void SectionSavesRefuseMissingEntries(string button, string no, string field, string value, string message)
        {
            // E-7 exists and E-9 doesn't, so each case fails on either its compulsory entry or its
            // unknown number.
            InsertEmployee("E-7", "ASHA", 2);
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Fill(f, no, field, value);
                Click(f, button);
                Said(message);
                // The four counts add up to 0 only when no section save wrote anything.
                Assert.Equal("0", Q("select (select count(*) from employeeAddressSub) + (select count(*) from employeeEducationChecking) + (select count(*) from employeeXtraSub) + (select count(*) from employees where joiningTime is not null)"));
            });
        }

        [Fact]
        public void SearchOfAnUnknownNumberSaysSoAndClearMakesANewEntryAgain()
        {
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Fill(f, "X-9");
                Click(f, "btnSearch");
                // An unknown number is reported with its caption.
                Said("Check Employee No!!|Invalid Employee No X-9");
                // With chkAuto on, Clear proposes EMP001 again and brings back Add in place of
                // Edit.
                C<CheckBox>(f, "chkAuto").Checked = true;
                Click(f, "cmdClear");
                Assert.Equal("EMP001", C<TextBox>(f, "txtEmpNo").Text);
                Assert.True(C<Button>(f, "btnAdd").Enabled);
                Assert.False(C<Button>(f, "btnEdit").Enabled);
            });
        }

        [Theory]
        [InlineData(1, false)]
        [InlineData(2, true)]
        [InlineData(3, true)]
        [InlineData(4, false)]
        public void DependentsAreAddedOnlyWhileTheEmployeeIsOnProbationOrRegular(int statusId, bool canAdd)
        {
            // The test expects Add to be enabled only for statusId 2 and 3.
            InsertEmployee("E-7", "ASHA", statusId);
            Ui.Run(() =>
            {
                Form f = Open("Dependents");
                C<TextBox>(f, "txtEmpNo").Text = "E-7";
                Click(f, "btnSearchDependent");
                Assert.Equal(canAdd, C<Button>(f, "btnAdd").Enabled);
            });
        }

        [Theory]
        [InlineData("Employees", "1", "tabPage1,tabPage2,tabPage3,tabPage4,tabPage5,tabPage6,tabPage7", "OFFICE STAFF")]
        [InlineData("Employees", "0", "tabPage1", "OFFICE STAFF")]
        [InlineData("Dependents", "1", "tabPage1,tabPage7", "DEPENDENT")]
        public void EachModeShowsItsOwnPages(string menu, string hrFull, string pages, string designation)
        {
            // hrFull is set before opening, since the form chooses its pages by it.
            Q("update registryTable set entryValue='" + hrFull + "' where fentry='hrFull'");
            Ui.Run(() =>
            {
                Form f = Open(menu);
                Assert.Equal(pages, string.Join(",", C<TabControl>(f, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name)));
                // Each mode is expected to open with its own default designation: OFFICE STAFF for
                // employees, DEPENDENT for dependents.
                Assert.Equal(designation, C<ComboBox>(f, "cmbDesignation").Text);
                Assert.Equal(menu == "Dependents", C<DataGridView>(f, "g1").Visible);
                Assert.Equal(menu == "Dependents", C<Button>(f, "btnSearchDependent").Visible);
                // The middle name box is expected only in the '1' mode.
                Assert.Equal(hrFull == "1", C<TextBox>(f, "txtMiddleName").Visible);
            });
        }
    }
}
