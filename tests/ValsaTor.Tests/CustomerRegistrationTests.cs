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
        public CustomerRegistrationTests()
        {
            Ui.FreshDatabase("customers-registration");
        }

        internal static T C<T>(Control f, string name) where T : Control
        {
            return Ui.Find<T>(f, name);
        }

        // Raises a control's event as the user's click would (LinkLabel, PictureBox and grid
        // cells have no PerformClick).
        internal static void Raise(object target, string onEvent, EventArgs e)
        {
            target.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        internal static string Scalar(string sql)
        {
            DbCommand cmd = DbModule.con.CreateCommand();
            cmd.CommandText = sql;
            object o = cmd.ExecuteScalar();
            return o == null ? null : o.ToString();
        }

        // A customer registered through the form, as job 1 does it; the form closes on success.
        internal static void Register(string name, string mobile, string phone)
        {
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
            MainForm main;
            Form f = Ui.OpenFromMenu(out main, "Customers");
            C<TextBox>(f, "txtUcrNo").Text = ucrNo;
            C<Button>(f, "btnSearch").PerformClick();
            return f;
        }

        [Fact]
        public void AddSavesTheCustomerUnderTheNextNumberWithThePhotoFile()
        {
            string jpg = Path.Combine(Path.GetTempPath(), "valsator-customer.jpg");
            using (Bitmap b = new Bitmap(40, 50))
            {
                b.Save(jpg, ImageFormat.Jpeg);
            }
            Ui.Run(() =>
            {
                MainForm main;
                Form f = Ui.OpenFromMenu(out main, "Customers");
                Assert.Equal("1", C<TextBox>(f, "txtUcrNo").Text);
                C<TextBox>(f, "txtName").Text = "RAMAN NAIR";
                C<TextBox>(f, "txtGuardian").Text = "KRISHNAN NAIR";
                C<TextBox>(f, "txtMobileNo").Text = "9847000001";
                C<TextBox>(f, "txtAddress").Text = "KOCHUVEETTIL";
                // What btnPhoto does with the file the user picks.
                ((OpenFileDialog)f.GetType().GetField("opnPhotoFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).FileName = jpg;
                C<PictureBox>(f, "picPhoto").Image = Image.FromFile(jpg);
                C<Button>(f, "btnAdd").PerformClick();

                Assert.Contains("|OK..[Note down Ref#: 1]", Ui.Messages);
                Assert.True(f.IsDisposed);
                Assert.Equal("RAMAN NAIR|KRISHNAN NAIR|9847000001|NA|KOCHUVEETTIL|ERNAKULAM|KOCHI|KOCHI|KERALA|INDIA|Regd Only|M",
                    Scalar("select fname+'|'+guardian+'|'+mobileNo+'|'+phoneNo+'|'+adress+'|'+c.city+'|'+p.place+'|'+po.place+'|'+s.fstate+'|'+co.country+'|'+st.fstatus+'|'+sex "
                    + "from customerMaster cm join cities c on cm.cityId=c.cityId join places p on cm.placeId=p.placeId join places po on cm.poId=po.placeId "
                    + "join states s on cm.stateId=s.stateId join countries co on cm.countryId=co.countryId join customerStatus st on cm.statusId=st.statusId where ucrNo='1'"));
                DbCommand cmd = DbModule.con.CreateCommand();
                cmd.CommandText = "select photofile from customerPhotoSub p join customerMaster cm on p.custId=cm.custId where cm.ucrNo='1'";
                Assert.Equal(File.ReadAllBytes(jpg), (byte[])cmd.ExecuteScalar());
                Assert.Equal("1", Scalar("select entryValue from locations where fentry='ucrNo' and locationId=1"));
            });
        }
    }
}
