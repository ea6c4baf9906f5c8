namespace GBox
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInterval = new System.Windows.Forms.Label();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.labelBranchId1 = new System.Windows.Forms.Label();
            this.textBoxBranchId1 = new System.Windows.Forms.TextBox();
            this.labelServer1 = new System.Windows.Forms.Label();
            this.textBoxServer1 = new System.Windows.Forms.TextBox();
            this.labelUser1 = new System.Windows.Forms.Label();
            this.textBoxUser1 = new System.Windows.Forms.TextBox();
            this.labelPassword1 = new System.Windows.Forms.Label();
            this.textBoxPassword1 = new System.Windows.Forms.TextBox();
            this.labelCompany1 = new System.Windows.Forms.Label();
            this.textBoxCompany1 = new System.Windows.Forms.TextBox();
            this.labelBranchId2 = new System.Windows.Forms.Label();
            this.textBoxBranchId2 = new System.Windows.Forms.TextBox();
            this.labelServer2 = new System.Windows.Forms.Label();
            this.textBoxServer2 = new System.Windows.Forms.TextBox();
            this.labelUser2 = new System.Windows.Forms.Label();
            this.textBoxUser2 = new System.Windows.Forms.TextBox();
            this.labelPassword2 = new System.Windows.Forms.Label();
            this.textBoxPassword2 = new System.Windows.Forms.TextBox();
            this.labelCompany2 = new System.Windows.Forms.Label();
            this.textBoxCompany2 = new System.Windows.Forms.TextBox();
            this.labelStoreCode = new System.Windows.Forms.Label();
            this.textBoxStoreCode = new System.Windows.Forms.TextBox();
            this.labelServer3 = new System.Windows.Forms.Label();
            this.textBoxServer3 = new System.Windows.Forms.TextBox();
            this.labelUser3 = new System.Windows.Forms.Label();
            this.textBoxUser3 = new System.Windows.Forms.TextBox();
            this.labelPassword3 = new System.Windows.Forms.Label();
            this.textBoxPassword3 = new System.Windows.Forms.TextBox();
            this.labelCompany3 = new System.Windows.Forms.Label();
            this.textBoxCompany3 = new System.Windows.Forms.TextBox();
            this.checkBoxInvoice1 = new System.Windows.Forms.CheckBox();
            this.checkBoxWorkSheet1 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem1 = new System.Windows.Forms.CheckBox();
            this.checkBoxButton1 = new System.Windows.Forms.CheckBox();
            this.checkBoxExtra1 = new System.Windows.Forms.CheckBox();
            this.checkBoxVip1 = new System.Windows.Forms.CheckBox();
            this.checkBoxInvoice2 = new System.Windows.Forms.CheckBox();
            this.checkBoxWorkSheet2 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem2 = new System.Windows.Forms.CheckBox();
            this.checkBoxButton2 = new System.Windows.Forms.CheckBox();
            this.checkBoxExtra2 = new System.Windows.Forms.CheckBox();
            this.checkBoxVip2 = new System.Windows.Forms.CheckBox();
            this.checkBoxInvoice3 = new System.Windows.Forms.CheckBox();
            this.checkBoxItem3 = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point( 12, 15 );
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Text = "Interval";
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point( 100, 12 );
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelBranchId1
            // 
            this.labelBranchId1.AutoSize = true;
            this.labelBranchId1.Location = new System.Drawing.Point( 12, 41 );
            this.labelBranchId1.Name = "labelBranchId1";
            this.labelBranchId1.Text = "BranchId1";
            // 
            // textBoxBranchId1
            // 
            this.textBoxBranchId1.Location = new System.Drawing.Point( 100, 38 );
            this.textBoxBranchId1.Name = "textBoxBranchId1";
            this.textBoxBranchId1.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelServer1
            // 
            this.labelServer1.AutoSize = true;
            this.labelServer1.Location = new System.Drawing.Point( 12, 67 );
            this.labelServer1.Name = "labelServer1";
            this.labelServer1.Text = "Server1";
            // 
            // textBoxServer1
            // 
            this.textBoxServer1.Location = new System.Drawing.Point( 100, 64 );
            this.textBoxServer1.Name = "textBoxServer1";
            this.textBoxServer1.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelUser1
            // 
            this.labelUser1.AutoSize = true;
            this.labelUser1.Location = new System.Drawing.Point( 12, 93 );
            this.labelUser1.Name = "labelUser1";
            this.labelUser1.Text = "User1";
            // 
            // textBoxUser1
            // 
            this.textBoxUser1.Location = new System.Drawing.Point( 100, 90 );
            this.textBoxUser1.Name = "textBoxUser1";
            this.textBoxUser1.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelPassword1
            // 
            this.labelPassword1.AutoSize = true;
            this.labelPassword1.Location = new System.Drawing.Point( 12, 119 );
            this.labelPassword1.Name = "labelPassword1";
            this.labelPassword1.Text = "Password1";
            // 
            // textBoxPassword1
            // 
            this.textBoxPassword1.Location = new System.Drawing.Point( 100, 116 );
            this.textBoxPassword1.Name = "textBoxPassword1";
            this.textBoxPassword1.PasswordChar = '*';
            this.textBoxPassword1.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelCompany1
            // 
            this.labelCompany1.AutoSize = true;
            this.labelCompany1.Location = new System.Drawing.Point( 12, 145 );
            this.labelCompany1.Name = "labelCompany1";
            this.labelCompany1.Text = "Company1";
            // 
            // textBoxCompany1
            // 
            this.textBoxCompany1.Location = new System.Drawing.Point( 100, 142 );
            this.textBoxCompany1.Name = "textBoxCompany1";
            this.textBoxCompany1.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelBranchId2
            // 
            this.labelBranchId2.AutoSize = true;
            this.labelBranchId2.Location = new System.Drawing.Point( 12, 171 );
            this.labelBranchId2.Name = "labelBranchId2";
            this.labelBranchId2.Text = "BranchId2";
            // 
            // textBoxBranchId2
            // 
            this.textBoxBranchId2.Location = new System.Drawing.Point( 100, 168 );
            this.textBoxBranchId2.Name = "textBoxBranchId2";
            this.textBoxBranchId2.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelServer2
            // 
            this.labelServer2.AutoSize = true;
            this.labelServer2.Location = new System.Drawing.Point( 12, 197 );
            this.labelServer2.Name = "labelServer2";
            this.labelServer2.Text = "Server2";
            // 
            // textBoxServer2
            // 
            this.textBoxServer2.Location = new System.Drawing.Point( 100, 194 );
            this.textBoxServer2.Name = "textBoxServer2";
            this.textBoxServer2.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelUser2
            // 
            this.labelUser2.AutoSize = true;
            this.labelUser2.Location = new System.Drawing.Point( 12, 223 );
            this.labelUser2.Name = "labelUser2";
            this.labelUser2.Text = "User2";
            // 
            // textBoxUser2
            // 
            this.textBoxUser2.Location = new System.Drawing.Point( 100, 220 );
            this.textBoxUser2.Name = "textBoxUser2";
            this.textBoxUser2.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelPassword2
            // 
            this.labelPassword2.AutoSize = true;
            this.labelPassword2.Location = new System.Drawing.Point( 12, 249 );
            this.labelPassword2.Name = "labelPassword2";
            this.labelPassword2.Text = "Password2";
            // 
            // textBoxPassword2
            // 
            this.textBoxPassword2.Location = new System.Drawing.Point( 100, 246 );
            this.textBoxPassword2.Name = "textBoxPassword2";
            this.textBoxPassword2.PasswordChar = '*';
            this.textBoxPassword2.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelCompany2
            // 
            this.labelCompany2.AutoSize = true;
            this.labelCompany2.Location = new System.Drawing.Point( 12, 275 );
            this.labelCompany2.Name = "labelCompany2";
            this.labelCompany2.Text = "Company2";
            // 
            // textBoxCompany2
            // 
            this.textBoxCompany2.Location = new System.Drawing.Point( 100, 272 );
            this.textBoxCompany2.Name = "textBoxCompany2";
            this.textBoxCompany2.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelStoreCode
            // 
            this.labelStoreCode.AutoSize = true;
            this.labelStoreCode.Location = new System.Drawing.Point( 12, 301 );
            this.labelStoreCode.Name = "labelStoreCode";
            this.labelStoreCode.Text = "StoreCode";
            // 
            // textBoxStoreCode
            // 
            this.textBoxStoreCode.Location = new System.Drawing.Point( 100, 298 );
            this.textBoxStoreCode.Name = "textBoxStoreCode";
            this.textBoxStoreCode.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelServer3
            // 
            this.labelServer3.AutoSize = true;
            this.labelServer3.Location = new System.Drawing.Point( 12, 327 );
            this.labelServer3.Name = "labelServer3";
            this.labelServer3.Text = "Server3";
            // 
            // textBoxServer3
            // 
            this.textBoxServer3.Location = new System.Drawing.Point( 100, 324 );
            this.textBoxServer3.Name = "textBoxServer3";
            this.textBoxServer3.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelUser3
            // 
            this.labelUser3.AutoSize = true;
            this.labelUser3.Location = new System.Drawing.Point( 12, 353 );
            this.labelUser3.Name = "labelUser3";
            this.labelUser3.Text = "User3";
            // 
            // textBoxUser3
            // 
            this.textBoxUser3.Location = new System.Drawing.Point( 100, 350 );
            this.textBoxUser3.Name = "textBoxUser3";
            this.textBoxUser3.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelPassword3
            // 
            this.labelPassword3.AutoSize = true;
            this.labelPassword3.Location = new System.Drawing.Point( 12, 379 );
            this.labelPassword3.Name = "labelPassword3";
            this.labelPassword3.Text = "Password3";
            // 
            // textBoxPassword3
            // 
            this.textBoxPassword3.Location = new System.Drawing.Point( 100, 376 );
            this.textBoxPassword3.Name = "textBoxPassword3";
            this.textBoxPassword3.PasswordChar = '*';
            this.textBoxPassword3.Size = new System.Drawing.Size( 180, 20 );
            // 
            // labelCompany3
            // 
            this.labelCompany3.AutoSize = true;
            this.labelCompany3.Location = new System.Drawing.Point( 12, 405 );
            this.labelCompany3.Name = "labelCompany3";
            this.labelCompany3.Text = "Company3";
            // 
            // textBoxCompany3
            // 
            this.textBoxCompany3.Location = new System.Drawing.Point( 100, 402 );
            this.textBoxCompany3.Name = "textBoxCompany3";
            this.textBoxCompany3.Size = new System.Drawing.Size( 180, 20 );
            // 
            // checkBoxInvoice1
            // 
            this.checkBoxInvoice1.AutoSize = true;
            this.checkBoxInvoice1.Location = new System.Drawing.Point( 300, 12 );
            this.checkBoxInvoice1.Name = "checkBoxInvoice1";
            this.checkBoxInvoice1.Text = "Invoice1";
            // 
            // checkBoxWorkSheet1
            // 
            this.checkBoxWorkSheet1.AutoSize = true;
            this.checkBoxWorkSheet1.Location = new System.Drawing.Point( 300, 38 );
            this.checkBoxWorkSheet1.Name = "checkBoxWorkSheet1";
            this.checkBoxWorkSheet1.Text = "WorkSheet1";
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.AutoSize = true;
            this.checkBoxItem1.Location = new System.Drawing.Point( 300, 64 );
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.Text = "Item1";
            // 
            // checkBoxButton1
            // 
            this.checkBoxButton1.AutoSize = true;
            this.checkBoxButton1.Location = new System.Drawing.Point( 300, 90 );
            this.checkBoxButton1.Name = "checkBoxButton1";
            this.checkBoxButton1.Text = "Button1";
            // 
            // checkBoxExtra1
            // 
            this.checkBoxExtra1.AutoSize = true;
            this.checkBoxExtra1.Location = new System.Drawing.Point( 300, 116 );
            this.checkBoxExtra1.Name = "checkBoxExtra1";
            this.checkBoxExtra1.Text = "Extra1";
            // 
            // checkBoxVip1
            // 
            this.checkBoxVip1.AutoSize = true;
            this.checkBoxVip1.Location = new System.Drawing.Point( 300, 142 );
            this.checkBoxVip1.Name = "checkBoxVip1";
            this.checkBoxVip1.Text = "Vip1";
            // 
            // checkBoxInvoice2
            // 
            this.checkBoxInvoice2.AutoSize = true;
            this.checkBoxInvoice2.Location = new System.Drawing.Point( 300, 168 );
            this.checkBoxInvoice2.Name = "checkBoxInvoice2";
            this.checkBoxInvoice2.Text = "Invoice2";
            // 
            // checkBoxWorkSheet2
            // 
            this.checkBoxWorkSheet2.AutoSize = true;
            this.checkBoxWorkSheet2.Location = new System.Drawing.Point( 300, 194 );
            this.checkBoxWorkSheet2.Name = "checkBoxWorkSheet2";
            this.checkBoxWorkSheet2.Text = "WorkSheet2";
            // 
            // checkBoxItem2
            // 
            this.checkBoxItem2.AutoSize = true;
            this.checkBoxItem2.Location = new System.Drawing.Point( 300, 220 );
            this.checkBoxItem2.Name = "checkBoxItem2";
            this.checkBoxItem2.Text = "Item2";
            // 
            // checkBoxButton2
            // 
            this.checkBoxButton2.AutoSize = true;
            this.checkBoxButton2.Location = new System.Drawing.Point( 300, 246 );
            this.checkBoxButton2.Name = "checkBoxButton2";
            this.checkBoxButton2.Text = "Button2";
            // 
            // checkBoxExtra2
            // 
            this.checkBoxExtra2.AutoSize = true;
            this.checkBoxExtra2.Location = new System.Drawing.Point( 300, 272 );
            this.checkBoxExtra2.Name = "checkBoxExtra2";
            this.checkBoxExtra2.Text = "Extra2";
            // 
            // checkBoxVip2
            // 
            this.checkBoxVip2.AutoSize = true;
            this.checkBoxVip2.Location = new System.Drawing.Point( 300, 298 );
            this.checkBoxVip2.Name = "checkBoxVip2";
            this.checkBoxVip2.Text = "Vip2";
            // 
            // checkBoxInvoice3
            // 
            this.checkBoxInvoice3.AutoSize = true;
            this.checkBoxInvoice3.Location = new System.Drawing.Point( 300, 324 );
            this.checkBoxInvoice3.Name = "checkBoxInvoice3";
            this.checkBoxInvoice3.Text = "Invoice3";
            // 
            // checkBoxItem3
            // 
            this.checkBoxItem3.AutoSize = true;
            this.checkBoxItem3.Location = new System.Drawing.Point( 300, 350 );
            this.checkBoxItem3.Name = "checkBoxItem3";
            this.checkBoxItem3.Text = "Item3";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point( 300, 402 );
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size( 100, 23 );
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler( this.buttonSave_Click );
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 440, 432 );
            this.Controls.Add( this.labelInterval );
            this.Controls.Add( this.textBoxInterval );
            this.Controls.Add( this.labelBranchId1 );
            this.Controls.Add( this.textBoxBranchId1 );
            this.Controls.Add( this.labelServer1 );
            this.Controls.Add( this.textBoxServer1 );
            this.Controls.Add( this.labelUser1 );
            this.Controls.Add( this.textBoxUser1 );
            this.Controls.Add( this.labelPassword1 );
            this.Controls.Add( this.textBoxPassword1 );
            this.Controls.Add( this.labelCompany1 );
            this.Controls.Add( this.textBoxCompany1 );
            this.Controls.Add( this.labelBranchId2 );
            this.Controls.Add( this.textBoxBranchId2 );
            this.Controls.Add( this.labelServer2 );
            this.Controls.Add( this.textBoxServer2 );
            this.Controls.Add( this.labelUser2 );
            this.Controls.Add( this.textBoxUser2 );
            this.Controls.Add( this.labelPassword2 );
            this.Controls.Add( this.textBoxPassword2 );
            this.Controls.Add( this.labelCompany2 );
            this.Controls.Add( this.textBoxCompany2 );
            this.Controls.Add( this.labelStoreCode );
            this.Controls.Add( this.textBoxStoreCode );
            this.Controls.Add( this.labelServer3 );
            this.Controls.Add( this.textBoxServer3 );
            this.Controls.Add( this.labelUser3 );
            this.Controls.Add( this.textBoxUser3 );
            this.Controls.Add( this.labelPassword3 );
            this.Controls.Add( this.textBoxPassword3 );
            this.Controls.Add( this.labelCompany3 );
            this.Controls.Add( this.textBoxCompany3 );
            this.Controls.Add( this.checkBoxInvoice1 );
            this.Controls.Add( this.checkBoxWorkSheet1 );
            this.Controls.Add( this.checkBoxItem1 );
            this.Controls.Add( this.checkBoxButton1 );
            this.Controls.Add( this.checkBoxExtra1 );
            this.Controls.Add( this.checkBoxVip1 );
            this.Controls.Add( this.checkBoxInvoice2 );
            this.Controls.Add( this.checkBoxWorkSheet2 );
            this.Controls.Add( this.checkBoxItem2 );
            this.Controls.Add( this.checkBoxButton2 );
            this.Controls.Add( this.checkBoxExtra2 );
            this.Controls.Add( this.checkBoxVip2 );
            this.Controls.Add( this.checkBoxInvoice3 );
            this.Controls.Add( this.checkBoxItem3 );
            this.Controls.Add( this.buttonSave );
            this.Name = "Form1";
            this.Text = "PRINOZO Drop Box";
            this.Load += new System.EventHandler( this.Form1_Load );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.TextBox textBoxInterval;
        private System.Windows.Forms.Label labelBranchId1;
        private System.Windows.Forms.TextBox textBoxBranchId1;
        private System.Windows.Forms.Label labelServer1;
        private System.Windows.Forms.TextBox textBoxServer1;
        private System.Windows.Forms.Label labelUser1;
        private System.Windows.Forms.TextBox textBoxUser1;
        private System.Windows.Forms.Label labelPassword1;
        private System.Windows.Forms.TextBox textBoxPassword1;
        private System.Windows.Forms.Label labelCompany1;
        private System.Windows.Forms.TextBox textBoxCompany1;
        private System.Windows.Forms.Label labelBranchId2;
        private System.Windows.Forms.TextBox textBoxBranchId2;
        private System.Windows.Forms.Label labelServer2;
        private System.Windows.Forms.TextBox textBoxServer2;
        private System.Windows.Forms.Label labelUser2;
        private System.Windows.Forms.TextBox textBoxUser2;
        private System.Windows.Forms.Label labelPassword2;
        private System.Windows.Forms.TextBox textBoxPassword2;
        private System.Windows.Forms.Label labelCompany2;
        private System.Windows.Forms.TextBox textBoxCompany2;
        private System.Windows.Forms.Label labelStoreCode;
        private System.Windows.Forms.TextBox textBoxStoreCode;
        private System.Windows.Forms.Label labelServer3;
        private System.Windows.Forms.TextBox textBoxServer3;
        private System.Windows.Forms.Label labelUser3;
        private System.Windows.Forms.TextBox textBoxUser3;
        private System.Windows.Forms.Label labelPassword3;
        private System.Windows.Forms.TextBox textBoxPassword3;
        private System.Windows.Forms.Label labelCompany3;
        private System.Windows.Forms.TextBox textBoxCompany3;
        private System.Windows.Forms.CheckBox checkBoxInvoice1;
        private System.Windows.Forms.CheckBox checkBoxWorkSheet1;
        private System.Windows.Forms.CheckBox checkBoxItem1;
        private System.Windows.Forms.CheckBox checkBoxButton1;
        private System.Windows.Forms.CheckBox checkBoxExtra1;
        private System.Windows.Forms.CheckBox checkBoxVip1;
        private System.Windows.Forms.CheckBox checkBoxInvoice2;
        private System.Windows.Forms.CheckBox checkBoxWorkSheet2;
        private System.Windows.Forms.CheckBox checkBoxItem2;
        private System.Windows.Forms.CheckBox checkBoxButton2;
        private System.Windows.Forms.CheckBox checkBoxExtra2;
        private System.Windows.Forms.CheckBox checkBoxVip2;
        private System.Windows.Forms.CheckBox checkBoxInvoice3;
        private System.Windows.Forms.CheckBox checkBoxItem3;
        private System.Windows.Forms.Button buttonSave;
    }
}
