/*
 * Lets the registration form take a photo from one of several capture thumbnails, fill in the
 * proof number, react to shortcut keys and activation, colour the mobile number label, open a
 * settings dialog and release designer components. Most handlers swallow any exception, so a
 * failure leaves the form as it was instead of ending it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaTor
{
    public partial class CustomerRegistration : Form
    {
        private void imgCapture_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means a click from a thumbnail with no image, or from any other
                // sender, leaves the photo empty.
                picPhoto.Image = null;
                if (sender == imgVideo && imgVideo.Image != null)
                {
                    picPhoto.Image = imgVideo.Image;
                }
                else if (sender == imgCapture && imgCapture.Image != null)
                {
                    picPhoto.Image = imgCapture.Image;
                }
                else if (sender == imgCapture2 && imgCapture2.Image != null)
                {
                    picPhoto.Image = imgCapture2.Image;
                }
                else if (sender == imgCapture3 && imgCapture3.Image != null)
                {
                    picPhoto.Image = imgCapture3.Image;
                }
                else if (sender == imgCapture4 && imgCapture4.Image != null)
                {
                    picPhoto.Image = imgCapture4.Image;
                }
                // Switches to the first tab only when a thumbnail actually supplied a photo.
                if (picPhoto.Image != null)
                    tabControl1.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        private void cmbProof_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies only into an empty proof number, so a value already typed is never
            // overwritten; the Aadhar field is tested trimmed but copied as entered.
            if (cmbProof.Text.Contains("Adhar") && !txtAdhar.Text.Trim().Equals("") && txtProofNo.Text.Equals(""))
                txtProofNo.Text = txtAdhar.Text;
        }

        private void CustomerRegistration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F1 runs the add handler and F11 the help handler, each given its own button as
                // sender.
                if (e.KeyCode == Keys.F1)
                    btnAdd_Click(btnAdd, e);
                else if (e.KeyCode == Keys.F11)
                    btnHelp_Click(btnHelp, e);
            }
            catch (Exception)
            {
            }
        }

        private void CustomerRegistration_Activated(object sender, EventArgs e)
        {
            try
            {
                txtName.Focus();
            }
            catch (Exception)
            {
            }
        }

        private void txtMobileNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Green when the length equals ad, blue for any other length, including empty
                // text.
                lblMobileNo.ForeColor = txtMobileNo.Text.Length == ad ? Color.Green : Color.Blue;
            }
            catch (Exception)
            {
            }
        }

        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new ImUserSettings2 {Tag = "regn"}.ShowDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none, so it is disposed only when
            // present.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
