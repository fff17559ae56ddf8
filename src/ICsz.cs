/*
 * Edits the mail settings held in row 0 of frmMain.tblPass, so frmMain must be set and that table
 * must have a row before the dialog is shown. Load copies smtp, portno and mail1 to mail3 into the
 * controls. OK writes the five values back to the same row and closes the dialog through its
 * DialogResult. Cancel closes without touching the row, so nothing typed is kept.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ImageSave
{
    // メール設定画面：SMTPサーバー、ポート番号、メールアドレス1～3を設定する
    public class ICsz : System.Windows.Forms.Form
    {
        internal Main frmMain;                   //呼び出し元のフォーム

        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBoxSmtp;
        private NumericUpDown numericUpDownPort;
        private TextBox textBoxMail1;
        private TextBox textBoxMail2;
        private TextBox textBoxMail3;
        private Button buttonOK;
        private Button buttonCancel;

        public ICsz()
        {
            InitializeComponent();
        }

        //　フォーム起動時の動作：設定テーブルの値を表示
        private void ICsz_Load(object sender, EventArgs e)
        {
            DataRow drPass = frmMain.tblPass.Rows[0];
            textBoxSmtp.Text = drPass["smtp"].ToString();
            // The port box allows 0 to 65535, so a stored portno outside that range makes setting
            // Value throw.
            numericUpDownPort.Value = Convert.ToDecimal(drPass["portno"]);
            textBoxMail1.Text = drPass["mail1"].ToString();
            textBoxMail2.Text = drPass["mail2"].ToString();
            textBoxMail3.Text = drPass["mail3"].ToString();
        }

        //　設定テーブルに書き込む（elist.mdbへはメイン画面を閉じるときに保存）
        private void buttonOK_Click(object sender, EventArgs e)
        {
            DataRow drPass = frmMain.tblPass.Rows[0];
            // EndEdit commits the five assignments to the row together.
            drPass.BeginEdit();
            drPass["smtp"] = textBoxSmtp.Text;
            drPass["portno"] = Convert.ToInt32(numericUpDownPort.Value);
            drPass["mail1"] = textBoxMail1.Text;
            drPass["mail2"] = textBoxMail2.Text;
            drPass["mail3"] = textBoxMail3.Text;
            drPass.EndEdit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxSmtp = new System.Windows.Forms.TextBox();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxMail1 = new System.Windows.Forms.TextBox();
            this.textBoxMail2 = new System.Windows.Forms.TextBox();
            this.textBoxMail3 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Teal;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 12);
            this.label1.Text = "SMTPサーバー";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Teal;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.Text = "ポート番号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Teal;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 12);
            this.label3.Text = "メールアドレス1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Teal;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 12);
            this.label4.Text = "メールアドレス2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Teal;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 12);
            this.label5.Text = "メールアドレス3";
            // 
            // textBoxSmtp
            // 
            this.textBoxSmtp.Location = new System.Drawing.Point(104, 12);
            this.textBoxSmtp.Name = "textBoxSmtp";
            this.textBoxSmtp.Size = new System.Drawing.Size(216, 19);
            this.textBoxSmtp.TabIndex = 0;
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(104, 39);
            this.numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownPort.TabIndex = 1;
            // 
            // textBoxMail1
            // 
            this.textBoxMail1.Location = new System.Drawing.Point(104, 66);
            this.textBoxMail1.Name = "textBoxMail1";
            this.textBoxMail1.Size = new System.Drawing.Size(216, 19);
            this.textBoxMail1.TabIndex = 2;
            // 
            // textBoxMail2
            // 
            this.textBoxMail2.Location = new System.Drawing.Point(104, 93);
            this.textBoxMail2.Name = "textBoxMail2";
            this.textBoxMail2.Size = new System.Drawing.Size(216, 19);
            this.textBoxMail2.TabIndex = 3;
            // 
            // textBoxMail3
            // 
            this.textBoxMail3.Location = new System.Drawing.Point(104, 120);
            this.textBoxMail3.Name = "textBoxMail3";
            this.textBoxMail3.Size = new System.Drawing.Size(216, 19);
            this.textBoxMail3.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(164, 152);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ICsz
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(332, 187);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxMail3);
            this.Controls.Add(this.textBoxMail2);
            this.Controls.Add(this.textBoxMail1);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(this.textBoxSmtp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ICsz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メール設定";
            this.Load += new System.EventHandler(this.ICsz_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
