/*
 * Offers the three addresses from row 0 of frmMain.tblPass as the destination for sending mail, in
 * the order mail1, mail2, mail3, so the combo box index matches the codes of ich. OK copies that
 * index into ich and closes the dialog through its DialogResult; the caller should read ich only
 * after OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ImageSave
{
    // 送信アドレス選択画面：メール送信の宛先をメールアドレス1～3から選ぶ
    public class madSel : System.Windows.Forms.Form
    {
        internal Main frmMain;                   //呼び出し元のフォーム
        internal int ich;                        //選択したアドレス 0:mail1 1:mail2 2:mail3

        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private ComboBox comboBox1;
        private Button buttonOK;
        private Button buttonCancel;

        public madSel()
        {
            InitializeComponent();
        }

        //　フォーム起動時の動作
        private void madSel_Load(object sender, EventArgs e)
        {
            DataRow drPass = frmMain.tblPass.Rows[0];
            comboBox1.Items.Add(drPass["mail1"].ToString());
            comboBox1.Items.Add(drPass["mail2"].ToString());
            comboBox1.Items.Add(drPass["mail3"].ToString());
            // All three items are always added, even empty ones, so index 0 exists and the
            // drop-down list cannot leave ich outside 0 to 2.
            comboBox1.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ich = comboBox1.SelectedIndex;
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Teal;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "送信アドレス";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(83, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(237, 20);
            this.comboBox1.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(164, 45);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // madSel
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(332, 80);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "madSel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "送信アドレス選択";
            this.Load += new System.EventHandler(this.madSel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
