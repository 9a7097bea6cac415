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
    public class EmployeeMasterTests
    {
        public EmployeeMasterTests()
        {
            Ui.FreshDatabase("employees-employeemaster");
        }

        // -------------------- helpers
        static T C<T>(Form f, string name) where T : Control
        {
            return Ui.Find<T>(f, name);
        }

        // Clicks a button as the user does: on its own tab page.
        static void Click(Form f, string name)
        {
            Button b = C<Button>(f, name);
            for (Control p = b.Parent; p != null; p = p.Parent)
            {
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            }
            b.PerformClick();
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static string Q(string sql)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            object o = cmd.ExecuteScalar();
            return o == null || o == DBNull.Value ? null : o.ToString();
        }

        static List<string> Rows(string sql)
        {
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
            Assert.Contains(Ui.Messages, m => m.EndsWith(message));
        }

        static void InsertPhoto(string id)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = "insert into employeePhotoSub (employeeId, photofile) values (" + id + ", @p)";
            DbParameter p = cmd.CreateParameter(); p.ParameterName = "@p"; p.Value = File.ReadAllBytes(Jpeg("employee-kept.jpg")); cmd.Parameters.Add(p);
            cmd.ExecuteNonQuery();
        }

        static Form Open(string menu)
        {
            MainForm main;
            return Ui.OpenFromMenu(out main, menu);
        }

        // Answers the next file dialog with path, as a user typing it and pressing Open.
        static void ChooseFile(string path)
        {
            Type dialog = typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm");
            Ui.OnShown.Add(new KeyValuePair<Type, Action<Form>>(dialog, d =>
            {
                d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.StartsWith("[")).Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }));
        }

        static string Jpeg(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            using (Bitmap b = new Bitmap(8, 8)) b.Save(path, ImageFormat.Jpeg);
            return path;
        }

        // An employee with a row in every section, as the program keeps them.
        static string InsertEmployee(string no, string name, int statusId)
        {
            Q("insert into employees (employeeNo, employee, designation, gender, dob, statusId, cvFile, relation, location, section) values ('"
                + no + "', '" + name + "', 'NURSE', 'F', '1990-04-01', " + statusId + ", '/tmp/cv.doc', 'SELF', 'HEAD OFFICE', 'GENERAL')");
            return Q("select employeeId from employees where employeeNo='" + no + "'");
        }

        static void Fill(Form f, string no, params string[] nameValue)
        {
            C<CheckBox>(f, "chkAuto").Checked = false;
            C<TextBox>(f, "txtEmpNo").Text = no;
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
            Q("update registryTable set entryValue='" + hrFull + "' where fentry='hrFull'");
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Assert.Equal("EMP001", C<TextBox>(f, "txtEmpNo").Text);
                C<TextBox>(f, "txtEmployee").Text = "ASHA";
                C<ComboBox>(f, "cmbDesignation").Text = designation;
                if (hrFull == "0")
                {
                    C<TextBox>(f, "txtAddress2").Text = "MAIN ROAD";
                    C<TextBox>(f, "txtMobile2").Text = "98470";
                }
                Click(f, "btnAdd");

                Said(message);
                string id = Q("select employeeId from employees where employeeNo='EMP001' and employee='ASHA' and relation='SELF' and designation='" + designation + "'");
                Assert.NotNull(id);
                Assert.Equal("EMP001", Q("select entryValue from locations where fentry='employeeNo'"));
                Assert.Equal("1", Q("select count(*) from employeesVsDutySessions where employeeId=" + id));
                Assert.Equal(hrFull == "1" ? "NA" : null, Q("select passportNo from employeeExpirySub where employeeId=" + id));
                Assert.Equal(hrFull == "0" ? "98470" : null, Q("select mobile from employeeAddressSub where faddress='MAIN ROAD' and ksa='N' and employeeId=" + id));
                string pwd = Convert.ToBase64String(DbModule.Encryption("EMP001", DbModule.key));
                Assert.Equal(location, Q("select l.location from users u join locationMaster l on u.locationId=l.locationId where u.usar='EMP001' and u.pazword='" + pwd + "' and u.accId=" + id));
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
                Fill(f, "E-100", "txtEmployee", "RAVI", "txtPassportNo", "P123", "txtDependentDetails", "WIFE AND SON");
                ChooseFile(jpg);
                Click(f, "btnPhoto");
                Assert.NotNull(C<PictureBox>(f, "picPhoto").Image);
                Click(f, "btnAdd");

                string id = Q("select employeeId from employees where employeeNo='E-100' and employee='RAVI'");
                DbCommand cmd = DbModule.con.CreateCommand();
                cmd.CommandText = "select photofile from employeePhotoSub where employeeId=" + id;
                Assert.Equal(File.ReadAllBytes(jpg), (byte[])cmd.ExecuteScalar());
                Assert.Equal("P123", Q("select passportNo from employeeExpirySub where employeeId=" + id));
                Assert.Equal("WIFE AND SON", Q("select details from employeeDependentsSub where employeeId=" + id));
                Assert.Equal("EMP000", Q("select entryValue from locations where fentry='employeeNo'"));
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
                if (!byButton) Raise(no, "OnLeave", EventArgs.Empty);
                no.Text = "E-7";
                if (byButton) Click(f, "btnSearch"); else Raise(no, "OnLeave", EventArgs.Empty);

                Assert.Equal("ASHA", C<TextBox>(f, "txtEmployee").Text);
                Assert.Equal("", C<TextBox>(f, "txtLastName").Text);
                Assert.Equal("NURSE", C<ComboBox>(f, "cmbDesignation").Text);
                Assert.True(C<RadioButton>(f, "optFemale").Checked);
                Assert.Equal(new DateTime(1990, 4, 1), C<DateTimePicker>(f, "dtpDob").Value.Date);
                Assert.Equal("/tmp/cv.doc", C<TextBox>(f, "txtCvFile").Text);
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
                Assert.Equal("MEERA", C<DataGridView>(f, "g2").Rows[0].Cells[3].Value.ToString());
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
                Fill(f, "E-7");
                Click(f, "btnSearch");
                C<TextBox>(f, "txtEmployee").Text = "ASHALATHA";
                C<TextBox>(f, "txtRemarks").Text = "Night Shift";
                C<TextBox>(f, "txtPassportNo").Text = "P9";
                Click(f, "btnEdit");
                Said("|OK..");
                Assert.Equal("ASHALATHA|Night Shift|/tmp/cv.doc", Q("select employee + '|' + remarks + '|' + cvFile from employees where employeeId=" + id));
                Assert.Equal("1", Q("select count(*) from employees"));
                Assert.Equal("1", Q("select count(*) from employeePhotoSub where employeeId=" + id));
                Assert.Equal("P9", Q("select passportNo from employeeExpirySub where employeeId=" + id));
            });
        }

        [Theory]
        [InlineData(false, "|Removed Successfuly", "0")]
        [InlineData(true, "ASHA|One/more Dependent entries exist[s], Cannot be removed..", "2")]
        public void RemoveDeletesTheEmployeeUnlessDependentsExist(bool withDependent, string message, string left)
        {
            string id = InsertEmployee("E-7", "ASHA", 2);
            Q("insert into employeeAddressSub (employeeId, faddress, ksa) values (" + id + ", 'MG ROAD', 'Y')");
            if (withDependent) Q("insert into employees (employeeNo, employee, parentId, statusId) values ('DEP001', 'MEERA', " + id + ", 1)");
            Ui.Run(() =>
            {
                Form f = Open("Employees");
                Fill(f, "E-7");
                Click(f, "btnSearch");
                Click(f, "btnRemove");
                Said(message);
                Assert.Equal(left, Q("select count(*) from employees"));
                Assert.Equal(withDependent ? "1" : "0", Q("select count(*) from employeeAddressSub"));
            });
        }
    }
}
