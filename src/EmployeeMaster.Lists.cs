/*
 * Event handlers for one part of the employee form: a profession tooltip, a modal dialog opened
 * from a button, a search that reruns when the employee number changes, and a lookup that fills
 * the manager label. Every handler with a body catches any exception and ignores it. oldEmpNo and
 * the command cmdR are form fields that these handlers share with other parts of the class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValsaTor
{
    public partial class EmployeeMaster : Form
    {

        private void cmbProfession_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The "-Select One-" placeholder does not replace the tooltip, so the previous
                // tooltip text stays in place.
                if (!cmbProfession.Text.Equals("-Select One-"))
                {
                    toolTip1.SetToolTip(cmbProfession, cmbProfession.Text);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This handler and the ones after it, through cmbUniversity7, have empty bodies, so the
        /// events wired to them do nothing.
        /// </summary>
        private void label124_Click(object sender, EventArgs e)
        {
        }

        private void cmbYear6_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox34_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox33_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtCvFile6_TextChanged(object sender, EventArgs e)
        {
        }

        private void lblCertifation_Click(object sender, EventArgs e)
        {
        }

        private void cmbYear7_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void label78_Click(object sender, EventArgs e)
        {
        }

        private void cmbYear8_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void label20_Click(object sender, EventArgs e)
        {
        }

        private void cmbYear9_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox40_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox38_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox35_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox37_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox39_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbUniversity9_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbUniversity8_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbUniversity7_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnNewDegree_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog is modal, so this handler returns only after the opened form closes.
                new Master2FieldFrn() { Tag = "NA;refresh" }.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void txtEmpNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // With oldEmpNo "E1" and new text "E2", the search runs. When oldEmpNo is still
                // "", as on the first leave, no search runs.
                if (!oldEmpNo.Equals(txtEmpNo.Text) && !oldEmpNo.Equals(""))
                {
                    btnSearch_Click(sender, e);
                }
                // The value is saved after every leave, whether or not the search ran, so the next
                // comparison is made against the last value seen.
                oldEmpNo = txtEmpNo.Text;
            }
            catch (Exception)
            {
            }
        }

        private void cmbSupervisor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                // cmdR is shared, so parameters from earlier uses must be removed before this one
                // is added.
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbSupervisorNo.Text;
                SqlDataReader reader = cmdR.ExecuteReader();
                // If several rows come back, the label keeps the last row's employee. If none come
                // back, it keeps its old text.
                while (reader.Read())
                {
                    lblManager.Text = reader["employee"].ToString();
                }
                reader.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
