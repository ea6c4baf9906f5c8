/*
 * Edits the program's settings, which live in Program's static fields rather than in the form.
 * Form1_Load copies each static value into its text box or check box, and buttonSave_Click copies
 * every control back into the same field before calling Program.SaveSettings. The constructor must
 * run InitializeComponent first, because that call creates the controls and attaches both
 * handlers. Between Load and Save, edits exist only in the controls, so closing the window without
 * pressing Save leaves Program's values as they were.
 */
using System;
using System.Windows.Forms;

namespace GBox
{
    partial class Form1 : Form
    {
        public Form1()
        {
            // Without this call the control fields stay null, and neither Form1_Load nor
            // buttonSave_Click is ever subscribed.
            InitializeComponent();
        }
        /// <summary>
        /// Runs once when the form is first shown and overwrites whatever the controls held. The
        /// interval is the only number and is shown as text through ToString; every other value
        /// maps one-to-one onto a string or bool field.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            textBoxInterval.Text = Program.g_nInterval.ToString();
            textBoxBranchId1.Text = Program.g_sBranchId1;
            textBoxServer1.Text = Program.g_sServer1;
            textBoxUser1.Text = Program.g_sUser1;
            textBoxPassword1.Text = Program.g_sPassword1;
            textBoxCompany1.Text = Program.g_sCompany1;
            textBoxBranchId2.Text = Program.g_sBranchId2;
            textBoxServer2.Text = Program.g_sServer2;
            textBoxUser2.Text = Program.g_sUser2;
            textBoxPassword2.Text = Program.g_sPassword2;
            textBoxCompany2.Text = Program.g_sCompany2;
            textBoxStoreCode.Text = Program.g_sStoreCode;
            textBoxServer3.Text = Program.g_sServer3;
            textBoxUser3.Text = Program.g_sUser3;
            textBoxPassword3.Text = Program.g_sPassword3;
            textBoxCompany3.Text = Program.g_sCompany3;
            checkBoxInvoice1.Checked = Program.g_bInvoice1;
            checkBoxWorkSheet1.Checked = Program.g_bWorkSheet1;
            checkBoxItem1.Checked = Program.g_bItem1;
            checkBoxButton1.Checked = Program.g_bButton1;
            checkBoxExtra1.Checked = Program.g_bExtra1;
            checkBoxVip1.Checked = Program.g_bVip1;
            checkBoxInvoice2.Checked = Program.g_bInvoice2;
            checkBoxWorkSheet2.Checked = Program.g_bWorkSheet2;
            checkBoxItem2.Checked = Program.g_bItem2;
            checkBoxButton2.Checked = Program.g_bButton2;
            checkBoxExtra2.Checked = Program.g_bExtra2;
            checkBoxVip2.Checked = Program.g_bVip2;
            checkBoxInvoice3.Checked = Program.g_bInvoice3;
            checkBoxItem3.Checked = Program.g_bItem3;
        }
        /// <summary>
        /// Writes back in the same field-to-control pairing that Form1_Load reads, so a setting
        /// added to one method needs its twin in the other, or it will either not be shown or not
        /// be saved.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The interval text goes through Program.MyIntParse, so what empty or non-numeric
            // input becomes is decided there, not here.
            Program.g_nInterval = Program.MyIntParse(textBoxInterval.Text);
            Program.g_sBranchId1 = textBoxBranchId1.Text;
            Program.g_sServer1 = textBoxServer1.Text;
            Program.g_sUser1 = textBoxUser1.Text;
            // The '*' PasswordChar masks only the display; the password is assigned as typed.
            Program.g_sPassword1 = textBoxPassword1.Text;
            Program.g_sCompany1 = textBoxCompany1.Text;
            Program.g_sBranchId2 = textBoxBranchId2.Text;
            Program.g_sServer2 = textBoxServer2.Text;
            Program.g_sUser2 = textBoxUser2.Text;
            Program.g_sPassword2 = textBoxPassword2.Text;
            Program.g_sCompany2 = textBoxCompany2.Text;
            Program.g_sStoreCode = textBoxStoreCode.Text;
            Program.g_sServer3 = textBoxServer3.Text;
            Program.g_sUser3 = textBoxUser3.Text;
            Program.g_sPassword3 = textBoxPassword3.Text;
            Program.g_sCompany3 = textBoxCompany3.Text;
            Program.g_bInvoice1 = checkBoxInvoice1.Checked;
            Program.g_bWorkSheet1 = checkBoxWorkSheet1.Checked;
            Program.g_bItem1 = checkBoxItem1.Checked;
            Program.g_bButton1 = checkBoxButton1.Checked;
            Program.g_bExtra1 = checkBoxExtra1.Checked;
            Program.g_bVip1 = checkBoxVip1.Checked;
            Program.g_bInvoice2 = checkBoxInvoice2.Checked;
            Program.g_bWorkSheet2 = checkBoxWorkSheet2.Checked;
            Program.g_bItem2 = checkBoxItem2.Checked;
            Program.g_bButton2 = checkBoxButton2.Checked;
            Program.g_bExtra2 = checkBoxExtra2.Checked;
            Program.g_bVip2 = checkBoxVip2.Checked;
            Program.g_bInvoice3 = checkBoxInvoice3.Checked;
            Program.g_bItem3 = checkBoxItem3.Checked;
            // Called only after every field has been assigned, so the save sees the complete new
            // set rather than a mix of old and new values.
            Program.SaveSettings();
        }
    }
}
