/*
 * A single-window to-do list editor. It loads three tables from elist.mdb into one DataSet and
 * shows the items of the current list (tblIS rows whose pID equals pID) in an owner-drawn
 * ListView. Every change stays in the DataSet until the form closes, when the command-builder SQL
 * writes it back. The ListView rows and dView are built in the same cstmsrt order, so handlers map
 * a selected ListView index straight to dView. Deleted items are copied into an unsaved Undo
 * table, grouped by a counter so the latest delete can be restored. Row 0 of tblPass holds window
 * size, font, current list ID and mail settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace ImageSave
{
    public class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once at load from Directory.GetCurrentDirectory, which returns the working directory
        /// at startup and need not be the executable's folder.
        /// </summary>
        internal string curDir;                  //実行ファイルのディレクトリ
        PageSettings PageSetting = new PageSettings();    //ページ設定
        /// <summary>
        /// Current list filtered by pID and sorted by cstmsrt; after each DispList, index i
        /// corresponds to ListView row i, which the draw, edit and delete handlers rely on.
        /// </summary>
        private DataView dView;                  //表示用
        /// <summary>
        /// Named mutex taken at load so a second running copy closes itself; released in
        /// Main_FormClosing.
        /// </summary>
        private Mutex objMutex;
        /// <summary>
        /// Set to 1 when loading failed or another copy is running, which makes Main_FormClosing
        /// return before saving anything.
        /// </summary>
        private int ErrorEnd;
        /// <summary>
        /// Window size read from tblPass at load and tracked by Main_SizeChanged; on close only fh
        /// is written back, while the width is saved as a fixed value.
        /// </summary>
        private int fw;                          //フォーム幅
        private int fh;                          //フォーム高さ
        /// <summary>
        /// 1 after buttonNew_Click so the next confirm appends a new item instead of editing the
        /// selection; selecting a row or confirming resets it to 0.
        /// </summary>
        private int newFlg;
        /// <summary>
        /// ID of the tblPrnt row shown now; it filters tblIS through its pID column and is saved as
        /// crrntid on close.
        /// </summary>
        private int pID;            //印刷リストのID
        /// <summary>
        /// Holds the tables IS, tblPass and tblPrnt plus the in-memory Undo table.
        /// </summary>
        internal DataSet solnofenDataSet;
        /// <summary>
        /// Item rows with the columns ID, mem, imptnt, complt, cstmsrt and pID; within one list
        /// cstmsrt is kept as 0..Count-1.
        /// </summary>
        internal DataTable tblIS;
        /// <summary>
        /// Settings record; only row 0 is read and written.
        /// </summary>
        internal DataTable tblPass;
        /// <summary>
        /// One row per list, with ID and name.
        /// </summary>
        internal DataTable tblPrnt;
        /// <summary>
        /// Each adapter keeps its SELECT so Update can push changes later; the matching command
        /// builder derives INSERT, UPDATE and DELETE from it.
        /// </summary>
        internal OleDbDataAdapter tblISAdp;
        internal OleDbDataAdapter tblPassAdp;
        internal OleDbDataAdapter tblPrntAdp;
        internal OleDbCommandBuilder cbuildIS;
        internal OleDbCommandBuilder cbuildPass;
        internal OleDbCommandBuilder cbuildPrnt;
        /// <summary>
        /// Never saved: copies of deleted items with the same fields as tblIS plus num, the delete
        /// batch each belongs to.
        /// </summary>
        private DataTable dTblundo;          //元に戻す用
        /// <summary>
        /// Sorted num DESC then ID DESC, so row 0 always comes from the newest delete batch, the
        /// one undo restores.
        /// </summary>
        private DataView dViewundo;          //元に戻す用
        /// <summary>
        /// Incremented once per delete action, single or bulk; all rows copied in that action share
        /// the value so undo restores them together. It starts at 0, so the first batch is 1.
        /// </summary>
        private Int32 undonum;               //元に戻すの何回目か

        private System.ComponentModel.IContainer components;   //Designerで作成したクラスを参照するため追加

        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 設定ToolStripMenuItem;
        private ToolStripMenuItem アイコンサイズToolStripMenuItem;
        private ToolStripMenuItem 並び順ToolStripMenuItem;
        private ToolStripMenuItem 使用回数順ToolStripMenuItem;
        private ToolStripMenuItem 名前順ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem delToolStripMenuItem;
        private ToolStripMenuItem regToolStripMenuItem;
        private ToolStripMenuItem colorToolStripMenuItem;
        private ToolStripMenuItem 設定ToolStripMenuItem1;
        private TextBox textBox1;
        private CheckBox checkBox1;
        private ToolStripMenuItem ファイルToolStripMenuItem;
        private CheckBox checkBox2;
        private Label label1;
        private ToolStripMenuItem 新規作成ToolStripMenuItem;
        private ToolStripMenuItem 開くToolStripMenuItem;
        private ToolStripMenuItem 印刷ToolStripMenuItem;
        private ToolStripMenuItem cSV出力ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private Button buttonOK;
        private Label label2;
        private ToolStripMenuItem タイトル削除ToolStripMenuItem;
        private TextBox textBoxTtl;
        private ToolStripMenuItem メール送信ToolStripMenuItem1;
        private ToolStripMenuItem クリップボード出力ToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem メール設定ToolStripMenuItem;
        private ToolStripMenuItem ヘルプToolStripMenuItem;
        private ToolStripMenuItem 使い方ToolStripMenuItem;
        private ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 全削除ToolStripMenuItem;
        private ToolStripMenuItem ファイルToolStripMenuItem1;
        private ToolStripMenuItem 新規作成ToolStripMenuItem1;
        private ToolStripMenuItem 開くToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem タイトル削除ToolStripMenuItem1;
        private ToolStripMenuItem 出力ToolStripMenuItem;
        private ToolStripMenuItem cSV出力ToolStripMenuItem1;
        private ToolStripMenuItem メール送信ToolStripMenuItem;
        private ToolStripMenuItem クリップボード出力ToolStripMenuItem1;
        private ToolStripMenuItem 設定ToolStripMenuItem2;
        private ToolStripMenuItem メール設定ToolStripMenuItem1;
        private ToolStripMenuItem ヘルプToolStripMenuItem1;
        private ToolStripMenuItem 使い方ToolStripMenuItem1;
        private ToolStripMenuItem バージョン情報ToolStripMenuItem1;
        private ToolStripMenuItem 元に戻すToolStripMenuItem;
        private Button buttonNew;
        private ToolStripMenuItem フォントToolStripMenuItem;
        private FontDialog fontDialog1;



        public Main()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        //　フォーム起動時の動作
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Load order: enforce one instance, fill the tables, restore size, font and current
            // list from tblPass row 0, show the list, then build the Undo table. Each early exit
            // sets ErrorEnd before Close so closing saves nothing.
            ErrorEnd = 0;
            objMutex = new Mutex(false, "elist");
            // WaitOne with a zero timeout returns false at once if another process holds the
            // mutex, so the second copy never opens the same database.
            if (!objMutex.WaitOne(0, false))
            {
                ErrorEnd = 1;
                MessageBox.Show("すでにアプリケーションが起動しています。");
                this.Close();
                return;
            }

            //接続を開く
            OleDbConnection cnnNw = new OleDbConnection();
            // |DataDirectory| is replaced from the application domain's DataDirectory setting. The
            // connection is opened only for the three Fill calls; the later Update calls open and
            // close it themselves.
            cnnNw.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\elist.mdb;Jet OLEDB:Database Password=<DB_PASSWORD>";
            try
            {
                cnnNw.Open();

                //テーブルをデータセット solnofenDataSet に格納する。
                //データアダプタ tblISAdp でSQL文の結果を取得
                //データアダプタ tblPassAdp でSQL文の結果を取得
                //データアダプタ tblPrntAdp でSQL文の結果を取得
                solnofenDataSet = new DataSet("raku");
                tblISAdp = new OleDbDataAdapter("SELECT * FROM tblIS", cnnNw);
                // The DataSet table names differ from the database names ("IS" for tblIS), and
                // later lookups use these DataSet names.
                tblISAdp.Fill(solnofenDataSet, "IS");
                tblPassAdp = new OleDbDataAdapter("SELECT * FROM tblPass", cnnNw);
                tblPassAdp.Fill(solnofenDataSet, "tblPass");
                tblPrntAdp = new OleDbDataAdapter("SELECT * FROM tblPrnt", cnnNw);
                tblPrntAdp.Fill(solnofenDataSet, "tblPrnt");

                //接続を閉じる
                cnnNw.Close();
            }
            catch
            {
                // Any failure while opening or filling lands here; ErrorEnd makes Main_FormClosing
                // return right after closing the mutex.
                MessageBox.Show("データファイルelist.mdbが読み込めません", "エラー");
                ErrorEnd = 1;
                this.Close();
                return;
            }

            // The builders generate their SQL from the adapters' SELECT commands, and UPDATE and
            // DELETE need the table's key, so Update works only through these objects.
            cbuildIS = new OleDbCommandBuilder(tblISAdp); //テーブルとの同期用
            cbuildPass = new OleDbCommandBuilder(tblPassAdp); //テーブルとの同期用
            cbuildPrnt = new OleDbCommandBuilder(tblPrntAdp); //テーブルとの同期用

            tblIS = solnofenDataSet.Tables["IS"];
            // Rows.Find, used with pID on tblPrnt and on the key columns elsewhere, needs a
            // primary key.
            tblIS.PrimaryKey = new System.Data.DataColumn[] 
                { tblIS.Columns["ID"] };  //IDをPrimaryKeyにする（Find,Selectを使うときに必要）
            tblPass = solnofenDataSet.Tables["tblPass"];
            tblPass.PrimaryKey = new System.Data.DataColumn[]
                {tblPass.Columns["ID"]};  //IDをPrimaryKeyにする（Find,Selectを使うときに必要）

            tblPrnt = solnofenDataSet.Tables["tblPrnt"];
            tblPrnt.PrimaryKey = new System.Data.DataColumn[]
                { tblPrnt.Columns["ID"] };  //IDをPrimaryKeyにする（Find,Selectを使うときに必要）



            curDir = Directory.GetCurrentDirectory();      //実行ファイルのディレクトリ指定

            //パスワードテーブルでのフォームの高さ、幅、表示指定
            DataRow drPass;
            // tblPass must hold at least one row; this settings record is read here and rewritten
            // on close.
            drPass = tblPass.Rows[0];
            fw = Convert.ToInt32(drPass["fw"]);
            fh = Convert.ToInt32(drPass["fh"]);
            // An empty fontname keeps the designer font; otherwise the stored name, size and style
            // code (decoded by fontset) go to the list and both text boxes.
            if (!string.IsNullOrEmpty(drPass["fontname"].ToString()))
            {
                listView1.Font = fontset(drPass["fontname"].ToString(),
                    Convert.ToSingle(drPass["fontsize"]),
                    Convert.ToInt32(drPass["fontstyle"]));
                textBoxTtl.Font = listView1.Font;
                textBox1.Font = listView1.Font;
            }

            int ih, iw;
            ih = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;//スクリーンの縦解像度
            iw = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;//スクリーンの横解像度
            Size = new System.Drawing.Size(fw, fh);
            StartPosition = FormStartPosition.Manual;//フォームの初期位置を任意の値にする。
            // Centres the form on the primary screen, then shifts it 50 px left and 20 px up; a
            // 1920x1080 screen and a 527x600 form give x = 1393/2 - 50 = 646 and y = 480/2 - 20 =
            // 220 with integer division.
            Location = new Point((iw - this.Width) / 2 - 50, (ih - this.Height) / 2 - 20);

            DataRow drPrnt;
            // With no lists stored, a default list with ID 0 is created so pID names an existing
            // tblPrnt row; otherwise the list saved as crrntid is reopened.
            if (tblPrnt.Rows.Count == 0)
            {
                drPrnt = tblPrnt.NewRow();
                drPrnt["ID"] = 0;
                drPrnt["name"] = "無題";
                tblPrnt.Rows.Add(drPrnt);
                pID = 0;
                textBoxTtl.Text = "無題";
            }
            else
            {
                pID = Convert.ToInt32(drPass["crrntid"]);
                drPrnt = tblPrnt.Rows.Find(pID);
                textBoxTtl.Text = drPrnt["name"].ToString();
            }

            // DispList only needs tblIS and pID, so it can run before the Undo table exists.
            DispList();
            textBoxTtl.Focus();
            // Puts the caret after the title text; Main_Shown runs later and moves focus to the
            // memo box.
            textBoxTtl.SelectionStart = textBoxTtl.TextLength;

            //元に戻すテーブルの作成
            dTblundo = solnofenDataSet.Tables.Add("Undo");
            dTblundo.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dTblundo.Columns.Add("num", System.Type.GetType("System.Int32"));
            dTblundo.Columns.Add("mem", System.Type.GetType("System.String"));
            dTblundo.Columns.Add("cstmsrt", System.Type.GetType("System.Int32"));
            dTblundo.Columns.Add("pID", System.Type.GetType("System.Int32"));
            dTblundo.Columns.Add("imptnt", System.Type.GetType("System.Boolean"));
            dTblundo.Columns.Add("complt", System.Type.GetType("System.Boolean"));
            dTblundo.PrimaryKey = new System.Data.DataColumn[]
                { dTblundo.Columns["ID"] };  //IDをPrimaryKeyにする（Find,Selectを使うときに必要）
            dViewundo = new DataView(dTblundo, "", "num  DESC,ID DESC", DataViewRowState.CurrentRows);


        }

        private void Main_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The mutex is closed first on every path, including the failed-load path where
            // nothing is saved.
            objMutex.Close();
            if (ErrorEnd == 1)
            {
                return;
            }
            //パスワードテーブルのfh、fw,crrntidデータ書き換え
            DataRow drPass = tblPass.Rows[0];

            drPass.BeginEdit();
            // Width is stored as the fixed value 527; height takes fh as last tracked by
            // Main_SizeChanged.
            drPass["fw"] = 527;
            drPass["fh"] = fh;
            drPass["crrntid"] = pID;
            drPass["fontname"] = listView1.Font.Name;
            drPass["fontsize"] = listView1.Font.Size;
            // Style code read back by fontset: italic adds 1 and bold adds 2, so bold italic is
            // stored as 3 and restored as Bold | Italic; underline and strikeout are not kept.
            Int32 iflg = 0;
            if (listView1.Font.Italic)
            {
                iflg += 1;
            }
            if (listView1.Font.Bold)
            {
                iflg += 2;
            }
            drPass["fontstyle"] = iflg;

            drPass.EndEdit();

            //印刷リストの名前を変更
            DataRow drPrnt = tblPrnt.Rows.Find(pID);
            drPrnt.BeginEdit();
            drPrnt["name"] = textBoxTtl.Text;
            drPrnt.EndEdit();


            // All edits so far exist only in the DataSet; this single call writes the three tables
            // back.
            tblPassBindingSource1BindingNavigatorSaveItem_Click(sender, e);  //テーブルとの同期
        }

        //　リスト表示
        private void DispList()
        {
            // Rebuilds the ListView from scratch with a fresh dView, adding one item per row in
            // view order so the two indices match. The two empty subitems are the important and
            // done columns, which listView1_DrawSubItem paints from the row flags.
            listView1.Items.Clear();
            String sSort;  //並べ替えのキー

            //並べ替えのキー作成
            sSort = "cstmsrt ASC";

            dView = new DataView(tblIS, "pID=" + pID.ToString(), sSort, DataViewRowState.CurrentRows);
            for (Int32 i = 0; i < dView.Count; i++)
            {
                String memo = dView[i]["mem"].ToString();
                ListViewItem lvi = new ListViewItem(new string[] { memo, "", "" });
                listView1.Items.Add(lvi);
            }
        }

        public bool ThumbnailCallback()
        {
            return false;
        }

        //項目の並べ替え
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            // Reorders by rewriting cstmsrt, keeping it 0..Count-1. The dragged row is first
            // parked at cstmsrt = Count so it sorts last, which shifts the rows after it up one
            // view index. The rows in between are renumbered, and then the parked row, now
            // dView[Count-1], gets targetIndex. This relies on the DataView re-sorting after each
            // EndEdit.
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
            {
                System.Windows.Forms.ListViewItem _itemBefore;
                System.Windows.Forms.ListViewItem _itemAfter;
                Int32 i, j;
                // ドラッグされているデータ(ListViewItem)
                _itemBefore = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));

                // ドロップ先の取得
                // ドロップ位置の座標取得
                Point _point = listView1.PointToClient(new Point(e.X, e.Y));
                // 座標からアイテムを取得
                _itemAfter = listView1.GetItemAt(_point.X, _point.Y);

                // ドロップ先のインデックス
                int targetIndex = listView1.Items.IndexOf(_itemAfter);
                // -1 means no item under the cursor: a drop below the last row moves the note to
                // the last position, Count - 1, so cstmsrt stays 0..Count-1.
                if (targetIndex == -1)
                {
                    targetIndex = listView1.Items.Count - 1; // アイテム無しはカラムヘッダーの下部分にドロップしている
                }

                // 移動先と移動元の添え字大小関係で、ハンデリングを変更する。
                // 上から下へ移動する場合
                i = _itemBefore.Index;
                // Example, 5 rows, moving 1 to 3: row 1 is parked at 5 and goes to the end; the
                // old rows 2 and 3 now sit at indices 1 and 2 and get cstmsrt 1 and 2; the parked
                // row gets 3, so the values are 0..4 again with the dragged row at 3.
                if (targetIndex > _itemBefore.Index)
                {
                    DataRowView drF = dView[i];
                    drF.BeginEdit();
                    drF["cstmsrt"] = dView.Count;
                    drF.EndEdit();

                    //移動先までの項目を移動させるためにcstmsrtの値を一つ前の値とする
                    for (j = i; j < targetIndex; j++)
                    {
                        drF = dView[j];
                        drF.BeginEdit();
                        drF["cstmsrt"] = j;
                        drF.EndEdit();
                    }
                    drF = dView[dView.Count - 1];
                    drF.BeginEdit();
                    drF["cstmsrt"] = targetIndex;
                    drF.EndEdit();

                    DispList();
                }
                // 下から上へ移動する場合
                else if (targetIndex < _itemBefore.Index)
                {
                    // Example, 5 rows, moving 3 to 1: row 3 is parked at 5; indices 2 and 1 become
                    // 3 and 2, running downward so each new value stays below the next untouched
                    // row and the view order holds; the parked row gets 1. A drop on the row's own
                    // position changes nothing.
                    DataRowView drF = dView[i];
                    drF.BeginEdit();
                    drF["cstmsrt"] = dView.Count;
                    drF.EndEdit();

                    for (j = i - 1; j >= targetIndex; j--)
                    {
                        drF = dView[j];
                        drF.BeginEdit();
                        drF["cstmsrt"] = j + 1;
                        drF.EndEdit();
                    }
                    drF = dView[dView.Count - 1];
                    drF.BeginEdit();
                    drF["cstmsrt"] = targetIndex;
                    drF.EndEdit();

                    DispList();

                }
            }
        }

        //項目のドラッグ許可
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            // Bitmaps and dropped files get Copy; everything else, including the ListViewItem
            // dragged from this list, gets Move, the effect listView1_ItemDrag allows.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap)
            || e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
        }

        private void Main_SizeChanged(object sender, EventArgs e)
        {

            // Skipped while minimised, so a minimised size is never tracked or saved. The list
            // keeps the form height minus 170 px, which leaves the space above it for the title,
            // memo, check boxes and buttons; a 600 px form gives a 430 px list.
            if (this.WindowState != FormWindowState.Minimized)
            {

                listView1.Height = this.Height - 170;

                fw = this.Width;
                fh = this.Height;


            }
        }

        /// <summary>
        /// Deletes the one selected item: it copies the row into the Undo table under a fresh undo
        /// ID and a new batch number, deletes it, then closes the gap in cstmsrt. With no selection
        /// nothing happens.
        /// </summary>
        private void delToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //削除に対する処理を記述する
            ListView.SelectedIndexCollection sItem = listView1.SelectedIndices; //1回のみ選択可能
            if (sItem.Count > 0)
            {
                DataRowView dr = dView[sItem[0]];

                //元に戻す用
                DataView dView3 = new DataView(dTblundo, "", "ID DESC", System.Data.DataViewRowState.CurrentRows);
                Int32 i2;
                if (dView3.Count == 0)
                {
                    i2 = 0;
                }
                else
                {
                    // Undo IDs continue from the highest current one; an empty table starts at 0.
                    i2 = Convert.ToInt32(dView3[0]["ID"]) + 1;
                }
                DataRow dr8 = dTblundo.NewRow();
                dr8["ID"] = i2;
                dr8["mem"] = dr["mem"].ToString();
                dr8["imptnt"] = Convert.ToBoolean(dr["imptnt"]);
                dr8["complt"] = Convert.ToBoolean(dr["complt"]);
                dr8["cstmsrt"] = Convert.ToInt32(dr["cstmsrt"]);
                dr8["pID"] = Convert.ToInt32(dr["pID"]);
                undonum += 1;
                dr8["num"] = undonum;
                dTblundo.Rows.Add(dr8);

                int icstmsrt;
                // Read before Delete, because a deleted row's current values can no longer be
                // read.
                icstmsrt = Convert.ToInt32(dr["cstmsrt"]);
                dr.BeginEdit();
                dr.Delete();
                dr.EndEdit();

                //削除したものより後がある場合は前に詰めるように処理
                DataView dView2 = new DataView(tblIS, "pID=" + pID.ToString(), "cstmsrt ASC", System.Data.DataViewRowState.CurrentRows);
                for (int i = icstmsrt; i < dView2.Count; i++)
                {
                    dr = dView2[i];
                    dr.BeginEdit();
                    dr["cstmsrt"] = i;
                    dr.EndEdit();
                }

                DispList();
            }
        }

        /// <summary>
        /// Validate commits pending control edits first. Each Update then sends the inserted,
        /// changed and deleted rows of one table through its command builder's SQL.
        /// </summary>
        private void tblPassBindingSource1BindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            this.Validate();
            tblPassAdp.Update(tblPass);
            tblISAdp.Update(tblIS);
            tblPrntAdp.Update(tblPrnt);
        }

        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts an internal drag carrying the ListViewItem itself, which listView1_DragDrop
            // looks for by type.
            listView1.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            // During an internal drag the row under the pointer is selected as a drop marker. With
            // MultiSelect off this moves the selection, which also fires
            // listView1_SelectedIndexChanged and loads that row into the editor fields.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // ドロップ位置の座標（スクリーン座標）をクライアント座標に変換
                Point _point =
                    listView1.PointToClient(new Point(e.X, e.Y));

                // ドロップ位置にアイテムがあれば(null以外)、当該アイテムを選択
                ListViewItem _item = listView1.GetItemAt(_point.X, _point.Y);
                if (_item != null)
                {
                    _item.Selected = true;
                }
            }
        }

        private void listView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (StringFormat sf = new StringFormat())
            {
                // A new StringFormat is left-aligned, so only centre and right need mapping. The
                // header gets a pale fill, a grey left divider and bottom line, and bold 8 pt text
                // inset 6 px on each side in a 14 px tall box.
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                }

                e.Graphics.FillRectangle(Brushes.Honeydew, e.Bounds);
                e.Graphics.DrawLine(Pens.Gainsboro, e.Bounds.X, 0, e.Bounds.X, e.Bounds.Height);

                e.Graphics.DrawLine(Pens.Gainsboro, e.Bounds.X, e.Bounds.Height - 1, e.Bounds.X + e.Bounds.Width, e.Bounds.Height - 1);

                Rectangle rt = new Rectangle(e.Bounds.X + 6, e.Bounds.Y + 4, e.Bounds.Width - 12, 14);
                using (Font fnt = new Font("Helvetica", 8, FontStyle.Bold))
                    e.Graphics.DrawString(e.Header.Text, fnt, Brushes.Teal, rt, sf);
            }
        }

        private void listView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Unselected rows get a pink fill when important and a green one when done; green is
            // painted after pink, so a row with both flags shows green. Selected rows use the
            // system highlight with white text. Flags are read from dView at the ListView item's
            // index.
            StringFormat sf = new StringFormat();

            switch (e.Header.TextAlign)
            {
                case HorizontalAlignment.Center:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    sf.Alignment = StringAlignment.Far;
                    break;

            }
            Rectangle Rect2 = new Rectangle(e.Bounds.X + 6, e.Bounds.Y + 2, e.Bounds.Width - 12, e.Bounds.Height - 2);
            Rectangle Rect3 = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            if (!e.Item.Selected)
            {
                if (Convert.ToBoolean(dView[e.Item.Index]["imptnt"]))
                {
                    e.Graphics.FillRectangle(Brushes.Pink, Rect3);
                }
                if (Convert.ToBoolean(dView[e.Item.Index]["complt"]))
                {
                    e.Graphics.FillRectangle(Brushes.PaleGreen, Rect3);
                }

                e.Graphics.DrawString(e.SubItem.Text, listView1.Font, Brushes.Black, Rect2, sf);
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, Rect3);
                e.Graphics.DrawString(e.SubItem.Text, listView1.Font, Brushes.White, Rect2, sf);
            }

            // columnHeader3 is the second column, headed important; Index is the position in
            // Columns, whose order is memo, columnHeader3, columnHeader2.
            if (e.Header.Index == columnHeader3.Index && Convert.ToBoolean(dView[e.Item.Index]["imptnt"]))
            {
                //次に、 ImageAttributes を作成し、色を表す Color
                //構造体を使って、カラー キー(RGB値)を作成する
                ImageAttributes imgAttr = new ImageAttributes();
                // Magenta pixels in the icon are drawn transparent; the 16x16 source is scaled
                // into a square two pixels smaller than the row height.
                imgAttr.SetColorKey(Color.Magenta, Color.Magenta);
                //使用する画像ファイルを指定する
                Rectangle imgRect = new Rectangle(e.Bounds.X + 5, e.Bounds.Y + 1, e.Bounds.Height - 2, e.Bounds.Height - 2);
                e.Graphics.DrawImage(global::ImageSave.Properties.Resources.Serious,
                     imgRect, 0, 0, 16, 16, System.Drawing.GraphicsUnit.Pixel, imgAttr);
                imgAttr.Dispose();
            }

            // columnHeader2 is the third column, headed done.
            if (e.Header.Index == columnHeader2.Index && Convert.ToBoolean(dView[e.Item.Index]["complt"]))
            {
                //次に、 ImageAttributes を作成し、色を表す Color
                //構造体を使って、カラー キー(RGB値)を作成する
                ImageAttributes imgAttr = new ImageAttributes();
                imgAttr.SetColorKey(Color.Magenta, Color.Magenta);
                //使用する画像ファイルを指定する
                Rectangle imgRect = new Rectangle(e.Bounds.X + 5, e.Bounds.Y + 1, e.Bounds.Height - 2, e.Bounds.Height - 2);
                e.Graphics.DrawImage(global::ImageSave.Properties.Resources.SuccessComplete,
                    imgRect, 0, 0, 16, 16, System.Drawing.GraphicsUnit.Pixel, imgAttr);
                imgAttr.Dispose();
            }

            sf.Dispose();


        }

        private void Main_MouseDoubleClick(object sender, MouseEventArgs e)
        {
                // Double-clicking the form background enters new-item mode, the same as the New
                // button.
                buttonNew_Click(sender, null);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the memo box confirms through buttonOK_Click.
            if (e.KeyChar == '\r')
            {
                buttonOK_Click(sender, null);
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {

            // ControlキーとN・Dキーが押されているか調べる
            if (e.KeyCode == Keys.N && e.Control)
            {
                // The same Ctrl+N and Ctrl+D shortcuts are handled in listView1_KeyDown, so they
                // work from both controls.
                buttonNew_Click(sender,null);
            }
            if (e.KeyCode == Keys.D && e.Control)
            { 
                delToolStripMenuItem_Click(sender,null);
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

            // In new mode the item gets the next global ID (highest in tblIS plus 1, or 0 when
            // empty), is appended at cstmsrt = current count, and becomes the selected, visible,
            // focused last row. With 3 items and a highest ID of 17: ID 18, cstmsrt 3, row 3
            // selected.
            if (newFlg == 1)
            {
                DataView dView2 = new DataView(tblIS, "", "ID DESC", System.Data.DataViewRowState.CurrentRows);
                Int32 i;
                if (dView2.Count == 0)
                {
                    i = 0;
                }
                else
                {
                    i = Convert.ToInt32(dView2[0]["ID"]) + 1;
                }


                DataRow dr = tblIS.NewRow();
                dr["ID"] = i;
                dr["mem"] = textBox1.Text;
                dr["imptnt"] = checkBox1.Checked;
                dr["complt"] = checkBox2.Checked;
                dr["cstmsrt"] = dView.Count;
                dr["pID"] = pID;
                tblIS.Rows.Add(dr);
                DispList();

                listView1.SelectedIndices.Add(dView.Count - 1);
                listView1.EnsureVisible(dView.Count - 1);
                listView1.Items[dView.Count - 1].Focused = true;
                newFlg = 0;
                return;
            }
            else
            {
                //編集の場合
                ListView.SelectedIndexCollection sItem = listView1.SelectedIndices; //1回のみ選択可能
                // Edit mode without a selection does nothing. After the edit the row is reselected
                // at its cstmsrt, which equals its view index while cstmsrt stays contiguous.
                if (sItem.Count > 0)
                {
                    newFlg = 0;
                    DataRowView dr = dView[sItem[0]];
                    dr.BeginEdit();
                    dr["mem"] = textBox1.Text;
                    dr["imptnt"] = checkBox1.Checked;
                    dr["complt"] = checkBox2.Checked;
                    dr.EndEdit();
                    DispList();  //表示を置換え
                    listView1.SelectedIndices.Add(Convert.ToInt32(dr["cstmsrt"]));
                    listView1.EnsureVisible(Convert.ToInt32(dr["cstmsrt"]));
                    listView1.Items[Convert.ToInt32(dr["cstmsrt"])].Focused = true;

                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection sItem = listView1.SelectedIndices; //1回のみ選択可能
            // Selecting a row cancels new mode and loads the row into the memo box and check
            // boxes; an empty selection, which occurs while the selection changes, is ignored.
            if (sItem.Count > 0)
            {
                newFlg = 0;
                DataRowView dr = dView[sItem[0]];
                textBox1.Text = dr["mem"].ToString();
                checkBox1.Checked = Convert.ToBoolean(dr["imptnt"]);
                checkBox2.Checked = Convert.ToBoolean(dr["complt"]);
            }
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            // Clicking the list moves focus to the memo box so typing edits the selected item at
            // once.
            textBox1.Focus();
            textBox1.SelectionStart = textBox1.TextLength;
        }

        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //現在表示のタイトルを保存
            DataRow drPrnt2 = tblPrnt.Rows.Find(pID);
            drPrnt2.BeginEdit();
            drPrnt2["name"] = textBoxTtl.Text;
            drPrnt2.EndEdit();

            //タイトル選択用
            TtlSel f = new TtlSel();
            f.Ft = listView1.Font;
            f.frmMain = this;
            if (f.ShowDialog() == DialogResult.OK)
            {
                pID = f.pID;
                drPrnt2 = tblPrnt.Rows.Find(pID);
                textBoxTtl.Text = drPrnt2["name"].ToString();
                textBox1.Text = "";
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                DispList();
                dTblundo.Rows.Clear();
            }
        }

        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //現在表示のタイトルを保存
            DataRow drPrnt2 = tblPrnt.Rows.Find(pID);
            drPrnt2.BeginEdit();
            drPrnt2["name"] = textBoxTtl.Text;
            drPrnt2.EndEdit();

            drPrnt2 = tblPrnt.NewRow();

            //最大のIDを探してtblPrntのIDに使用する
            DataView dView2 = new DataView(tblPrnt, "", "ID DESC", System.Data.DataViewRowState.CurrentRows);
            if (dView2.Count == 0)
            {
                pID = 0;
            }
            else
            {
                pID = Convert.ToInt32(dView2[0]["ID"]) + 1;
            }

            drPrnt2["ID"] = pID;
            drPrnt2["name"] = "無題";
            tblPrnt.Rows.Add(drPrnt2);
            textBoxTtl.Text = "無題";
            textBox1.Text = "";
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            DispList();
            dTblundo.Rows.Clear();
            
        }

        private void タイトル削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes every item of the current list and its tblPrnt row, then switches to the
            // list with the highest remaining ID, or recreates the default list with ID 0 if none
            // remain. These deletions are not copied to the Undo table, which is emptied.
            if (MessageBox.Show("このタイトルを削除します", "確認", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {

                DataRowView dr;
                // Count is taken first and index 0 deleted each pass, since each Delete removes
                // the row from dView.
                int j = dView.Count;
                for ( int i = 0; i < j ; i++ )

                    {
                        dr = dView[0];
                        dr.BeginEdit();
                        dr.Delete();
                        dr.EndEdit();
                    }

                //印刷リストテーブルを変更
                DataRow drPrnt = tblPrnt.Rows.Find(pID);
                drPrnt.BeginEdit();
                drPrnt.Delete();
                drPrnt.EndEdit();

                //新しいpIDとタイトルを再セット
                DataView dView2 = new DataView(tblPrnt, "", "ID DESC", System.Data.DataViewRowState.CurrentRows);
                if (dView2.Count == 0)
                {
                    pID = 0;
                    textBoxTtl.Text = "無題";
                    drPrnt = tblPrnt.NewRow();
                    drPrnt["ID"] = 0;
                    drPrnt["name"] = "無題";
                    tblPrnt.Rows.Add(drPrnt);
                }
                else
                {
                    pID = Convert.ToInt32(dView2[0]["ID"]);
                    textBoxTtl.Text = dView2[0]["name"].ToString();
                }
                textBox1.Text = "";
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                DispList();
                dTblundo.Rows.Clear();
            }

        }

        private void cSV出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the shown list in view order with Encoding.Default. Each line is memo,
            // important word, done word; commas in the memo become ideographic commas so each line
            // keeps three fields. Memo "a,b" marked important only gives "a、b,重要,". Any exception
            // shows the failure message.
            saveFileDialog1.Filter = "CSVﾌｧｲﾙ(*.csv)|*.csv";
            saveFileDialog1.FileName = "";
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //StreamWriterのインスタンスを生成
                    StreamWriter sw = new StreamWriter(
                        saveFileDialog1.FileName, false, Encoding.Default);

                    for (int i = 0; i < dView.Count; i++)
                    {
                        string imp = "", comp = "";
                        if (Convert.ToBoolean(dView[i]["imptnt"]))
                        {
                            imp = "重要";
                        }
                        if (Convert.ToBoolean(dView[i]["complt"]))
                        {
                            comp = "済み";
                        }
                        string mem = dView[i]["mem"].ToString();

                        string line = mem.Replace(',', '、') + "," + imp + "," + comp;

                        sw.WriteLine(line);
                    }
                    //閉じる
                    sw.Close();
                    MessageBox.Show("出力完了", "通知");
                }
                catch
                {
                    MessageBox.Show("出力失敗", "通知");
                }

            }
        }

        private void クリップボード出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The title, a blank line, then the same three-field lines as the CSV export, with
            // CRLF endings; here commas in memos are left as they are.
            string line = "";

            line = line + textBoxTtl.Text + "\r\n" + "\r\n";
            for (int i = 0; i < dView.Count; i++)
            {
                string imp = "", comp = "";
                if (Convert.ToBoolean(dView[i]["imptnt"]))
                {
                    imp = "重要";
                }
                if (Convert.ToBoolean(dView[i]["complt"]))
                {
                    comp = "済み";
                }
                string mem = dView[i]["mem"].ToString();
                line = line + mem + "," + imp + "," + comp + "\r\n";
            }
            System.Windows.Forms.Clipboard.SetDataObject(line);
            MessageBox.Show("出力完了", "通知");
        }

        private void メール送信ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //メール送信
            DataRow drPass = tblPass.Rows[0];
            // The SMTP server and the first address must be set before the dialog opens. The
            // dialog's ich picks mail1 for 0, mail2 for 1 and mail3 for any other value, and that
            // address is both sender and recipient.
            if (string.IsNullOrEmpty(drPass["smtp"].ToString()))
            {
                MessageBox.Show("SMTPサーバーが設定されていません", "エラー");
                return;
            }
            if (string.IsNullOrEmpty(drPass["mail1"].ToString()))
            {
                MessageBox.Show("メールアドレス1が設定されていません", "エラー");
                return;
            }

            //送信アドレスをコンボで選択
            madSel f = new madSel();
            f.frmMain = this;
            int imdno = 0;
            if (f.ShowDialog() == DialogResult.OK)
            {
                imdno = f.ich;
            }
            else
            {
                return;
            }


            if (MessageBox.Show("メールを送信します。よろしいですか？", "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //SMTPサーバーのドメインとポートを指定して、
            //System.Net.Mail.SmtpClientクラスのインスタンスを初期化
            SmtpClient smtp = new SmtpClient(drPass["smtp"].ToString(),
                Convert.ToInt32(drPass["portno"]));
            //MaxIdleTimeプロパティに"1000"(ms)を設定します。
            smtp.ServicePoint.MaxIdleTime = 1000;

            //メールアドレスを生成する
            string fromadr = "";
            string toadr = "";

            if (imdno == 0)
            {
                toadr = drPass["mail1"].ToString();
            }
            else if (imdno == 1)
            {
                toadr = drPass["mail2"].ToString();
            }
            else
            {
                toadr = drPass["mail3"].ToString();
            }
            fromadr = toadr;


            //送信元と送信先のメールアドレスを指定して、
            //System.Net.Mail.MailMessageクラスのインスタンスを初期化
            MailMessage msg = new MailMessage(fromadr, toadr);
            //件名を設定する
            msg.Subject = textBoxTtl.Text + '\0';
            //メールの本文を設定する

            string line = "";
            // The body uses the same layout as the clipboard export.
            line = line + textBoxTtl.Text + "\r\n" + "\r\n";
            for (int i = 0; i < dView.Count; i++)
            {
                string imp = "", comp = "";
                if (Convert.ToBoolean(dView[i]["imptnt"]))
                {
                    imp = "重要";
                }
                if (Convert.ToBoolean(dView[i]["complt"]))
                {
                    comp = "済み";
                }
                string mem = dView[i]["mem"].ToString();
                line = line + mem + "," + imp + "," + comp + "\r\n";
            }
            msg.Body = line;

            // Only SmtpException is caught and shown; other exceptions from Send propagate.
            try
            {
                //メールを送信する
                smtp.Send(msg);
                MessageBox.Show("送信しました");
            }
            catch (SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void メール設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets this form through frmMain; nothing is read back here.
            ICsz f = new ICsz();
            f.frmMain = this;
            f.ShowDialog();
        }

        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Version f = new Version();
            f.ShowDialog();
        }

        private void listView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the list acts like a click and moves focus to the memo box.
            if (e.KeyChar == '\r')
            {
                listView1_Click(sender, null);
            }
        }

        private void 全削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //元に戻す用
            Int32 imx = dView.Count;
            undonum += 1;
            DataView dView3 = new DataView(dTblundo, "", "ID DESC", System.Data.DataViewRowState.CurrentRows);
            Int32 iid;
            if (dView3.Count == 0)
            {
                iid = 0;
            }
            else
            {
                iid = Convert.ToInt32(dView3[0]["ID"]) + 1;
            }
            for (int i2 = 0; i2 < imx; i2++)
            {
                DataRowView dr = dView[0];
                DataRow dr8 = dTblundo.NewRow();
                dr8["ID"] = iid;
                dr8["mem"] = dr["mem"].ToString();
                dr8["imptnt"] = Convert.ToBoolean(dr["imptnt"]);
                dr8["complt"] = Convert.ToBoolean(dr["complt"]);
                dr8["cstmsrt"] = Convert.ToInt32(dr["cstmsrt"]);
                dr8["pID"] = Convert.ToInt32(dr["pID"]);
                dr8["num"] = undonum;
                dTblundo.Rows.Add(dr8);

                dr.BeginEdit();
                dr.Delete();
                dr.EndEdit();
                iid += 1;
            }
            DispList();
        }

        private void 元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores only the newest batch. Its rows go back into tblIS with fresh IDs, not
            // their old ones, at the end of the current list. The batch is then removed from the
            // Undo table so the next undo reaches the batch before it.
            if (dViewundo.Count > 0)
            {
                //最終の削除数
                DataRowView dr = dViewundo[0];
                int inu = Convert.ToInt32(dr["num"]);

                //最終削除のデータ取得
                DataView dView2 = new DataView(dTblundo, "num=" + inu.ToString(), "cstmsrt ASC", DataViewRowState.CurrentRows);

                DataView dView3 = new DataView(tblIS, "", "ID DESC", System.Data.DataViewRowState.CurrentRows);
                Int32 iid;
                if (dView3.Count == 0)
                {
                    iid = 0;
                }
                else
                {
                    iid = Convert.ToInt32(dView3[0]["ID"]) + 1;
                }

                //削除データを戻す
                for (int i = 0; i < dView2.Count; i++)
                {
                    DataRow dr8 = tblIS.NewRow();
                    dr8["ID"] = iid;
                    dr8["mem"] = dView2[i]["mem"].ToString();
                    // dView is live, so each restored row with the current pID raises dView.Count
                    // and the next row gets the next position; with 2 items left and 3 restored,
                    // cstmsrt becomes 2, 3, 4.
                    dr8["cstmsrt"] = dView.Count;
                    dr8["pID"] = Convert.ToInt32(dView2[i]["pID"]);
                    dr8["imptnt"] = Convert.ToBoolean(dView2[i]["imptnt"]);
                    dr8["complt"] = Convert.ToBoolean(dView2[i]["complt"]);
                    tblIS.Rows.Add(dr8);
                    iid += 1;
                }

                int im;
                im = dView2.Count;
                // Count taken first and index 0 deleted each pass: these Undo rows were only
                // added, never accepted, so Delete removes them from the view and the table.
                for (int i = 0; i < im; i++)
                {
                    dr = dView2[0];
                    dr.BeginEdit();
                    dr.Delete();
                    dr.EndEdit();
                }
                DispList();
            }

        }

        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Sets the undo item's state on right-click, before the context menu opens, from
            // whether any Undo rows exist.
            if (e.Button == MouseButtons.Right)
            {
                if (dTblundo.Rows.Count > 0)
                {
                    元に戻すToolStripMenuItem.Enabled = true;
                }
                else
                {
                    元に戻すToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D && e.Control)
            {
                delToolStripMenuItem_Click(sender, null);
            }
            if (e.KeyCode == Keys.N && e.Control)
            {
                buttonNew_Click(sender, null);
            }

        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Only marks new mode with placeholder memo text and cleared flags; the item is
            // created when buttonOK_Click runs.
            newFlg = 1;
            textBox1.Text = "新規";
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            textBox1.Focus();
            textBox1.SelectionStart = textBox1.TextLength;

        }

        private void Main_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so the memo box ends up focused, not the title box focused in
            // Form1_Load.
            textBox1.Focus();
            textBox1.SelectionStart = textBox1.TextLength;
        }

        private void フォントToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowEffects off hides underline, strikeout and colour, which the saved style code
            // could not keep. The chosen font applies to the list and both text boxes and is saved
            // at close.
            fontDialog1.ShowEffects = false;
            fontDialog1.Font = listView1.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                listView1.Font = fontDialog1.Font;
                textBox1.Font = fontDialog1.Font;
                textBoxTtl.Font = fontDialog1.Font;
            }
        }

        private Font fontset(String ftname ,float ftsize , Int32 ftnum)
        {
            Font putFont;
            // Decodes the style code written at closing: 1 italic, 2 bold, 3 both; 0 and any other
            // value give a regular font.
            switch (ftnum)
            {
                case 1:
                    putFont = new Font(ftname, ftsize, FontStyle.Italic);
                    break;
                case 2:
                    putFont = new Font(ftname, ftsize, FontStyle.Bold);
                    break;
                case 3:
                    putFont = new Font(ftname, ftsize, FontStyle.Bold | FontStyle.Italic);
                    break;
                default:
                    putFont = new Font(ftname, ftsize, FontStyle.Regular);
                    break;
            }
            return putFont;

        }

        private void 使い方ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // A bare file name is resolved against the current directory and opened with the
                // program associated with its extension; any failure shows a message.
                System.Diagnostics.Process.Start( "elisthelp.txt");
            }
            catch
            {
                MessageBox.Show("ヘルプファイルがなく、開けません");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu created with it, so disposing it releases that menu
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers above. The ListView has OwnerDraw on, so the
        /// two draw handlers do all painting, and MultiSelect off, so handlers read only the first
        /// selected index. It also allows drops and shows Details view with columns memo, important
        /// and done in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.元に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.全削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.開くToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.タイトル削除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSV出力ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.メール送信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.クリップボード出力ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.フォントToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メール設定ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.使い方ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.タイトル削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSV出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メール送信ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.クリップボード出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.メール設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使い方ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.アイコンサイズToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.並び順ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用回数順ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前順ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTtl = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonNew = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView1.ForeColor = System.Drawing.Color.DarkCyan;
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 143);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new System.Drawing.Size(511, 419);
            this.listView1.TabIndex = 2;
            this.listView1.TileSize = new System.Drawing.Size(300, 100);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView1_DrawColumnHeader);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
            this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
            this.listView1.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView1_DrawSubItem);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "メモ";
            this.columnHeader1.Width = 393;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "重要";
            this.columnHeader3.Width = 46;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "済み";
            this.columnHeader2.Width = 44;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delToolStripMenuItem,
            this.元に戻すToolStripMenuItem,
            this.toolStripSeparator1,
            this.全削除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 76);
            // 
            // delToolStripMenuItem
            // 
            this.delToolStripMenuItem.Image = global::ImageSave.Properties.Resources.deleteC3;
            this.delToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.delToolStripMenuItem.Name = "delToolStripMenuItem";
            this.delToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.delToolStripMenuItem.Text = "削除";
            this.delToolStripMenuItem.Click += new System.EventHandler(this.delToolStripMenuItem_Click);
            // 
            // 元に戻すToolStripMenuItem
            // 
            this.元に戻すToolStripMenuItem.Image = global::ImageSave.Properties.Resources.Edit_Undo;
            this.元に戻すToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.元に戻すToolStripMenuItem.Name = "元に戻すToolStripMenuItem";
            this.元に戻すToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.元に戻すToolStripMenuItem.Text = "削除データ復活";
            this.元に戻すToolStripMenuItem.Click += new System.EventHandler(this.元に戻すToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // 全削除ToolStripMenuItem
            // 
            this.全削除ToolStripMenuItem.Name = "全削除ToolStripMenuItem";
            this.全削除ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.全削除ToolStripMenuItem.Text = "全削除";
            this.全削除ToolStripMenuItem.Click += new System.EventHandler(this.全削除ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem1,
            this.出力ToolStripMenuItem,
            this.設定ToolStripMenuItem2,
            this.ヘルプToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(511, 26);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem1
            // 
            this.ファイルToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成ToolStripMenuItem1,
            this.開くToolStripMenuItem1,
            this.toolStripSeparator3,
            this.タイトル削除ToolStripMenuItem1});
            this.ファイルToolStripMenuItem1.Name = "ファイルToolStripMenuItem1";
            this.ファイルToolStripMenuItem1.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem1.Text = "ファイル";
            // 
            // 新規作成ToolStripMenuItem1
            // 
            this.新規作成ToolStripMenuItem1.Image = global::ImageSave.Properties.Resources.NewDocument;
            this.新規作成ToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.White;
            this.新規作成ToolStripMenuItem1.Name = "新規作成ToolStripMenuItem1";
            this.新規作成ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.新規作成ToolStripMenuItem1.Text = "新規作成";
            this.新規作成ToolStripMenuItem1.Click += new System.EventHandler(this.新規作成ToolStripMenuItem_Click);
            // 
            // 開くToolStripMenuItem1
            // 
            this.開くToolStripMenuItem1.Image = global::ImageSave.Properties.Resources.OpenFolder;
            this.開くToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.White;
            this.開くToolStripMenuItem1.Name = "開くToolStripMenuItem1";
            this.開くToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.開くToolStripMenuItem1.Text = "開く";
            this.開くToolStripMenuItem1.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // タイトル削除ToolStripMenuItem1
            // 
            this.タイトル削除ToolStripMenuItem1.Image = global::ImageSave.Properties.Resources.deleteC3;
            this.タイトル削除ToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.White;
            this.タイトル削除ToolStripMenuItem1.Name = "タイトル削除ToolStripMenuItem1";
            this.タイトル削除ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.タイトル削除ToolStripMenuItem1.Text = "タイトル削除";
            this.タイトル削除ToolStripMenuItem1.Click += new System.EventHandler(this.タイトル削除ToolStripMenuItem_Click);
            // 
            // 出力ToolStripMenuItem
            // 
            this.出力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cSV出力ToolStripMenuItem1,
            this.メール送信ToolStripMenuItem,
            this.クリップボード出力ToolStripMenuItem1});
            this.出力ToolStripMenuItem.Name = "出力ToolStripMenuItem";
            this.出力ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.出力ToolStripMenuItem.Text = "出力";
            // 
            // cSV出力ToolStripMenuItem1
            // 
            this.cSV出力ToolStripMenuItem1.Name = "cSV出力ToolStripMenuItem1";
            this.cSV出力ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.cSV出力ToolStripMenuItem1.Text = "CSV出力";
            this.cSV出力ToolStripMenuItem1.Click += new System.EventHandler(this.cSV出力ToolStripMenuItem_Click);
            // 
            // メール送信ToolStripMenuItem
            // 
            this.メール送信ToolStripMenuItem.Image = global::ImageSave.Properties.Resources.Send;
            this.メール送信ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.メール送信ToolStripMenuItem.Name = "メール送信ToolStripMenuItem";
            this.メール送信ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.メール送信ToolStripMenuItem.Text = "メール送信";
            this.メール送信ToolStripMenuItem.Click += new System.EventHandler(this.メール送信ToolStripMenuItem1_Click);
            // 
            // クリップボード出力ToolStripMenuItem1
            // 
            this.クリップボード出力ToolStripMenuItem1.Name = "クリップボード出力ToolStripMenuItem1";
            this.クリップボード出力ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.クリップボード出力ToolStripMenuItem1.Text = "クリップボード出力";
            this.クリップボード出力ToolStripMenuItem1.Click += new System.EventHandler(this.クリップボード出力ToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem2
            // 
            this.設定ToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.フォントToolStripMenuItem,
            this.メール設定ToolStripMenuItem1});
            this.設定ToolStripMenuItem2.Name = "設定ToolStripMenuItem2";
            this.設定ToolStripMenuItem2.Size = new System.Drawing.Size(44, 22);
            this.設定ToolStripMenuItem2.Text = "設定";
            // 
            // フォントToolStripMenuItem
            // 
            this.フォントToolStripMenuItem.Name = "フォントToolStripMenuItem";
            this.フォントToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.フォントToolStripMenuItem.Text = "フォント";
            this.フォントToolStripMenuItem.Click += new System.EventHandler(this.フォントToolStripMenuItem_Click);
            // 
            // メール設定ToolStripMenuItem1
            // 
            this.メール設定ToolStripMenuItem1.Image = global::ImageSave.Properties.Resources.Envelope;
            this.メール設定ToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.メール設定ToolStripMenuItem1.Name = "メール設定ToolStripMenuItem1";
            this.メール設定ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.メール設定ToolStripMenuItem1.Text = "メール設定";
            this.メール設定ToolStripMenuItem1.Click += new System.EventHandler(this.メール設定ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem1
            // 
            this.ヘルプToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使い方ToolStripMenuItem1,
            this.バージョン情報ToolStripMenuItem1});
            this.ヘルプToolStripMenuItem1.Name = "ヘルプToolStripMenuItem1";
            this.ヘルプToolStripMenuItem1.Size = new System.Drawing.Size(56, 22);
            this.ヘルプToolStripMenuItem1.Text = "ヘルプ";
            // 
            // 使い方ToolStripMenuItem1
            // 
            this.使い方ToolStripMenuItem1.Name = "使い方ToolStripMenuItem1";
            this.使い方ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.使い方ToolStripMenuItem1.Text = "使い方";
            this.使い方ToolStripMenuItem1.Click += new System.EventHandler(this.使い方ToolStripMenuItem1_Click);
            // 
            // バージョン情報ToolStripMenuItem1
            // 
            this.バージョン情報ToolStripMenuItem1.Name = "バージョン情報ToolStripMenuItem1";
            this.バージョン情報ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.バージョン情報ToolStripMenuItem1.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem1.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成ToolStripMenuItem,
            this.開くToolStripMenuItem,
            this.toolStripSeparator2,
            this.タイトル削除ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 新規作成ToolStripMenuItem
            // 
            this.新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
            this.新規作成ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.新規作成ToolStripMenuItem.Text = "新規作成";
            this.新規作成ToolStripMenuItem.Click += new System.EventHandler(this.新規作成ToolStripMenuItem_Click);
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.開くToolStripMenuItem.Text = "開く";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // タイトル削除ToolStripMenuItem
            // 
            this.タイトル削除ToolStripMenuItem.Name = "タイトル削除ToolStripMenuItem";
            this.タイトル削除ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.タイトル削除ToolStripMenuItem.Text = "タイトル削除";
            this.タイトル削除ToolStripMenuItem.Click += new System.EventHandler(this.タイトル削除ToolStripMenuItem_Click);
            // 
            // 印刷ToolStripMenuItem
            // 
            this.印刷ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cSV出力ToolStripMenuItem,
            this.メール送信ToolStripMenuItem1,
            this.クリップボード出力ToolStripMenuItem});
            this.印刷ToolStripMenuItem.Name = "印刷ToolStripMenuItem";
            this.印刷ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.印刷ToolStripMenuItem.Text = "出力";
            // 
            // cSV出力ToolStripMenuItem
            // 
            this.cSV出力ToolStripMenuItem.Name = "cSV出力ToolStripMenuItem";
            this.cSV出力ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.cSV出力ToolStripMenuItem.Text = "CSV出力";
            this.cSV出力ToolStripMenuItem.Click += new System.EventHandler(this.cSV出力ToolStripMenuItem_Click);
            // 
            // メール送信ToolStripMenuItem1
            // 
            this.メール送信ToolStripMenuItem1.Name = "メール送信ToolStripMenuItem1";
            this.メール送信ToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.メール送信ToolStripMenuItem1.Text = "メール送信";
            this.メール送信ToolStripMenuItem1.Click += new System.EventHandler(this.メール送信ToolStripMenuItem1_Click);
            // 
            // クリップボード出力ToolStripMenuItem
            // 
            this.クリップボード出力ToolStripMenuItem.Name = "クリップボード出力ToolStripMenuItem";
            this.クリップボード出力ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.クリップボード出力ToolStripMenuItem.Text = "クリップボード出力";
            this.クリップボード出力ToolStripMenuItem.Click += new System.EventHandler(this.クリップボード出力ToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem1
            // 
            this.設定ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.メール設定ToolStripMenuItem});
            this.設定ToolStripMenuItem1.Name = "設定ToolStripMenuItem1";
            this.設定ToolStripMenuItem1.Size = new System.Drawing.Size(44, 22);
            this.設定ToolStripMenuItem1.Text = "設定";
            // 
            // メール設定ToolStripMenuItem
            // 
            this.メール設定ToolStripMenuItem.Name = "メール設定ToolStripMenuItem";
            this.メール設定ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.メール設定ToolStripMenuItem.Text = "メール設定";
            this.メール設定ToolStripMenuItem.Click += new System.EventHandler(this.メール設定ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使い方ToolStripMenuItem,
            this.バージョン情報ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            // 
            // 使い方ToolStripMenuItem
            // 
            this.使い方ToolStripMenuItem.Name = "使い方ToolStripMenuItem";
            this.使い方ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.使い方ToolStripMenuItem.Text = "使い方";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.アイコンサイズToolStripMenuItem,
            this.並び順ToolStripMenuItem,
            this.colorToolStripMenuItem});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.設定ToolStripMenuItem.Text = "設定";
            // 
            // アイコンサイズToolStripMenuItem
            // 
            this.アイコンサイズToolStripMenuItem.Name = "アイコンサイズToolStripMenuItem";
            this.アイコンサイズToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.アイコンサイズToolStripMenuItem.Text = "アイコンサイズ";
            // 
            // 並び順ToolStripMenuItem
            // 
            this.並び順ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使用回数順ToolStripMenuItem,
            this.名前順ToolStripMenuItem,
            this.regToolStripMenuItem});
            this.並び順ToolStripMenuItem.Name = "並び順ToolStripMenuItem";
            this.並び順ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.並び順ToolStripMenuItem.Text = "並び順";
            // 
            // 使用回数順ToolStripMenuItem
            // 
            this.使用回数順ToolStripMenuItem.Name = "使用回数順ToolStripMenuItem";
            this.使用回数順ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.使用回数順ToolStripMenuItem.Text = "使用回数順";
            // 
            // 名前順ToolStripMenuItem
            // 
            this.名前順ToolStripMenuItem.Name = "名前順ToolStripMenuItem";
            this.名前順ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.名前順ToolStripMenuItem.Text = "名前順";
            // 
            // regToolStripMenuItem
            // 
            this.regToolStripMenuItem.Name = "regToolStripMenuItem";
            this.regToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.regToolStripMenuItem.Text = "登録順";
            // 
            // colorToolStripMenuItem
            // 
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.colorToolStripMenuItem.Text = "色設定";
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBox1.Location = new System.Drawing.Point(60, 61);
            this.textBox1.MaxLength = 100;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(429, 19);
            this.textBox1.TabIndex = 1;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.ForeColor = System.Drawing.Color.Teal;
            this.checkBox1.Location = new System.Drawing.Point(320, 97);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "重要";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.ForeColor = System.Drawing.Color.Teal;
            this.checkBox2.Location = new System.Drawing.Point(377, 97);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(47, 16);
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Text = "済み";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Teal;
            this.label1.Location = new System.Drawing.Point(32, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "メモ";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(430, 93);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(54, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "確定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Teal;
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "タイトル";
            // 
            // textBoxTtl
            // 
            this.textBoxTtl.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxTtl.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxTtl.Location = new System.Drawing.Point(60, 30);
            this.textBoxTtl.MaxLength = 100;
            this.textBoxTtl.Name = "textBoxTtl";
            this.textBoxTtl.Size = new System.Drawing.Size(288, 19);
            this.textBoxTtl.TabIndex = 0;
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(60, 93);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(54, 23);
            this.buttonNew.TabIndex = 9;
            this.buttonNew.Text = "新規";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 562);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.textBoxTtl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "お手軽リスト";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Main_MouseDoubleClick);
            this.SizeChanged += new System.EventHandler(this.Main_SizeChanged);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
