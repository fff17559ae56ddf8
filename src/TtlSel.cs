/*
 * Lets the user pick one row of frmMain.tblPrnt, showing its name and using its ID as the item
 * value. The caller sets Ft and frmMain before showing the dialog and reads pID once it returns
 * OK. The OK button and a double-click both store the chosen ID and close the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ImageSave
{
    // タイトル選択画面：開くで表示するリストを選ぶ
    public class TtlSel : System.Windows.Forms.Form
    {
        internal Font Ft;                        //リストのフォント
        internal Main frmMain;                   //呼び出し元のフォーム
        internal int pID;                        //選択したリストのID

        private System.ComponentModel.IContainer components = null;

        private ListBox listBox1;
        private Button buttonOK;
        private Button buttonCancel;

        public TtlSel()
        {
            InitializeComponent();
        }

        //　フォーム起動時の動作
        private void TtlSel_Load(object sender, EventArgs e)
        {
            listBox1.Font = Ft;
            //tblPrntのタイトルをID順に表示（各項目の値はリストのID）
            listBox1.DisplayMember = "name";
            listBox1.ValueMember = "ID";
            // Only current rows are shown, so deleted lists are left out, and they are sorted by
            // ID.
            listBox1.DataSource = new DataView(frmMain.tblPrnt, "", "ID ASC", DataViewRowState.CurrentRows);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no item selected, SelectedValue is null and Convert.ToInt32 gives 0.
            pID = Convert.ToInt32(listBox1.SelectedValue);
            this.DialogResult = DialogResult.OK;
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            buttonOK_Click(sender, e);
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(268, 196);
            this.listBox1.TabIndex = 0;
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(124, 218);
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
            this.buttonCancel.Location = new System.Drawing.Point(205, 218);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // TtlSel
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(292, 253);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TtlSel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タイトル選択";
            this.Load += new System.EventHandler(this.TtlSel_Load);
            this.ResumeLayout(false);
        }
    }
}
