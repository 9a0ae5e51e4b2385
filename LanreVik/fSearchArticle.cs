/*
 * Lets the user pick an article from a group tree in a modal dialog. On first display
 * FillChildGroups builds the tree, up to 100 levels deep, from xLx.GetArticleGroupChildren and
 * tags each node with its group pair. Selecting a node refills the ListView from
 * xLx.GetProductsByArticleGroup, one row per returned pair. OK or a double-click copies the
 * selected row's pair into m_kvArticle and closes with OK. Clicking a column header re-sorts the
 * rows through the nested comparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using DortaNex;

namespace LanreVik
{
    /// <summary>
    /// Dialog that browses the article group tree and returns the chosen article in m_kvArticle.
    /// </summary>
    public class fSearchArticle : Form
    {
        /// <summary>
        /// Set only by bOk_Click; stays the default pair with null key and value when the dialog is
        /// cancelled.
        /// </summary>
        public KeyValuePair<string, string> m_kvArticle;

        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private SplitContainer scMain;
        private TreeView tvGroups;
        private ListView lvArticles;
        private ColumnHeader chArticleNo;
        private ColumnHeader chDescShort;
        private FlowLayoutPanel flpButtons;
        private Button bOk;
        private Button bCancel;

        /// <summary>
        /// Ctor
        /// </summary>
        public fSearchArticle()
        {
            InitializeComponent();
            ClientSize = Size;
            Text = "Artikelsuche";
            Icon = LanreVik.Properties.Resources.Icon_AlroTra;
        }

        private void fSearchArticle_Shown(object sender, EventArgs e)
        {
            // Owner is used without a check, so the dialog has to be shown with ShowDialog(owner).
            Owner.Cursor = Cursors.WaitCursor;

            // Starts at the root group "0"; 100 caps the recursion depth of the group tree.
            FillChildGroups(null, new KeyValuePair<string, string>(), 100);
            
            TopMost = true;
            TopMost = false;
            
            Owner.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds the children of i_kvGroup under i_rNode, or as top-level nodes when i_rNode is
        /// null, and recurses into each child with one level less. Example: starting at 100, the
        /// root's children are added with 99 left for their own children, so at most 100 levels of
        /// nodes are built.
        /// </summary>
        protected void FillChildGroups(TreeNode i_rNode, KeyValuePair<string, string> i_kvGroup, int i_iLevel)
        {
            // Depth limit reached; deeper groups are not loaded.
            if (i_iLevel == 0)
                return;
            i_iLevel--;

            string sGroup = "0";
            // A missing or empty key stands for the root group "0".
            if (i_kvGroup.Key != null && i_kvGroup.Key != "")
                sGroup = i_kvGroup.Key;

            // A null result adds nothing and ends this branch.
            KeyValuePair<string, string>[] aGroupNo = xLx.GetArticleGroupChildren(sGroup);
            if (aGroupNo != null)
            {
                foreach (KeyValuePair<string, string> p in aGroupNo)
                {
                    TreeNode node = new TreeNode(p.Value);
                    // The Tag keeps the group pair so tvGroups_AfterSelect can read its key back.
                    node.Tag = p;
                    if (i_rNode == null)
                        tvGroups.Nodes.Add(node);
                    else
                        i_rNode.Nodes.Add(node);

                    // Loads the whole subtree eagerly, one query per group, before the dialog is
                    // usable.
                    FillChildGroups(node, p, i_iLevel);
                }
            }

            // i_iLevel is a value parameter, so restoring it here has no effect on the caller.
            i_iLevel++;
        }

        /// <summary>
        /// Each selection replaces the article list with the rows of the newly selected group.
        /// </summary>
        private void tvGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode oNode = e.Node;
            // Only user or code selection refreshes the list; expand and collapse keep it
            // unchanged.
            if (e.Action == TreeViewAction.Collapse || e.Action == TreeViewAction.Expand || oNode == null)
                return;

            Owner.Cursor = Cursors.WaitCursor;

            object oTag = oNode.Tag;
            // A node with any other tag leaves the list as it was.
            if (oTag is KeyValuePair<string, string>)
            {
                lvArticles.BeginUpdate();
                // BeginUpdate and EndUpdate bracket the refill so the list redraws once.
                lvArticles.Items.Clear();

                KeyValuePair<string, string> kvpGroup = (KeyValuePair<string, string>)oTag;

                // A null result leaves the list empty after the Clear above.
                KeyValuePair<string, string>[] list = xLx.GetProductsByArticleGroup(kvpGroup.Key);
                if (list != null)
                {
                    foreach (KeyValuePair<string, string> item in list)
                    {
                        // The key fills the first column and the value the second; the whole pair
                        // goes into Tag for bOk_Click.
                        ListViewItem lvi = new ListViewItem(item.Key);
                        lvi.Tag = item;
                        lvi.SubItems.Add(item.Value);

                        lvArticles.Items.Add(lvi);
                    }
                }

                lvArticles.EndUpdate();
            }

            Owner.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Succeeds only with exactly one selected row whose Tag is a pair; a row with another tag
        /// fails without a message.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            Boolean bSuccess = true;

            ListView.SelectedListViewItemCollection lviColl = lvArticles.SelectedItems;
            // MultiSelect is off, so in practice only zero selections fail here.
            if (lviColl.Count == 0 || lviColl.Count > 1)
            {
                MessageBox.Show("Sie haben keinen Artikel ausgewählt!", "Fehler");
                bSuccess = false;
            }
            else
            {
                Object oTag = lviColl[0].Tag;
                if (oTag is KeyValuePair<string, string>)
                {
                    m_kvArticle = (KeyValuePair<string, string>)oTag;
                }
                else
                {
                    bSuccess = false;
                }
            }

            if (!bSuccess)
            {
                return;
            }

            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lvArticles_DoubleClick(object sender, EventArgs e)
        {
            // A double-click runs the same checks as OK, so it also needs a selected row.
            bOk_Click(sender, e);
        }

        //===[ Columns sortieren ]======================================================
        private void lvArticles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Int32 iCol = e.Column;
            Int32 iDir = 1;

            IComparer comp = lvArticles.ListViewItemSorter;
            if (comp != null && comp is ListViewItemComparer)
            {
                ListViewItemComparer comparer = (ListViewItemComparer)comp;
                // Clicking the same column again flips direction: 1 becomes -1, then 1 again; a
                // new column starts ascending.
                if (iCol == comparer.GetCol())
                    iDir *= -comparer.GetDir();
            }

            // Assigning a new sorter makes the ListView sort its rows right away.
            lvArticles.ListViewItemSorter = new ListViewItemComparer(iCol, iDir);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group tree sits in the upper split panel, 136 pixels high, and the article list in
        /// the lower one, with the buttons in the 30-pixel row below. MultiSelect is off, and
        /// AcceptButton makes Enter run bOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.scMain = new SplitContainer();
            this.tvGroups = new TreeView();
            this.lvArticles = new ListView();
            this.chArticleNo = new ColumnHeader();
            this.chDescShort = new ColumnHeader();
            this.flpButtons = new FlowLayoutPanel();
            this.bOk = new Button();
            this.bCancel = new Button();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)this.scMain).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.scMain, 0, 0);
            this.tlpMain.Controls.Add(this.flpButtons, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(472, 453);
            this.tlpMain.TabIndex = 1;
            // 
            // scMain
            // 
            this.scMain.Dock = DockStyle.Fill;
            this.scMain.Location = new Point(3, 3);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = Orientation.Horizontal;
            this.scMain.Panel1.Controls.Add(this.tvGroups);
            this.scMain.Panel2.Controls.Add(this.lvArticles);
            this.scMain.Size = new Size(466, 417);
            this.scMain.SplitterDistance = 136;
            this.scMain.TabIndex = 4;
            // 
            // tvGroups
            // 
            this.tvGroups.Dock = DockStyle.Fill;
            this.tvGroups.HideSelection = false;
            this.tvGroups.Location = new Point(0, 0);
            this.tvGroups.Name = "tvGroups";
            this.tvGroups.Size = new Size(466, 136);
            this.tvGroups.TabIndex = 0;
            this.tvGroups.AfterSelect += new TreeViewEventHandler(this.tvGroups_AfterSelect);
            // 
            // lvArticles
            // 
            this.lvArticles.AllowColumnReorder = true;
            this.lvArticles.AutoArrange = false;
            this.lvArticles.Columns.AddRange(new ColumnHeader[] { this.chArticleNo, this.chDescShort });
            this.lvArticles.Dock = DockStyle.Fill;
            this.lvArticles.FullRowSelect = true;
            this.lvArticles.GridLines = true;
            this.lvArticles.HideSelection = false;
            this.lvArticles.Location = new Point(0, 0);
            this.lvArticles.MultiSelect = false;
            this.lvArticles.Name = "lvArticles";
            this.lvArticles.ShowGroups = false;
            this.lvArticles.Size = new Size(466, 277);
            this.lvArticles.TabIndex = 1;
            this.lvArticles.UseCompatibleStateImageBehavior = false;
            this.lvArticles.View = View.Details;
            this.lvArticles.ColumnClick += new ColumnClickEventHandler(this.lvArticles_ColumnClick);
            this.lvArticles.DoubleClick += new EventHandler(this.lvArticles_DoubleClick);
            // 
            // chArticleNo
            // 
            this.chArticleNo.Text = "Artikelnr.";
            this.chArticleNo.Width = 80;
            // 
            // chDescShort
            // 
            this.chDescShort.Text = "Kurztext";
            this.chDescShort.Width = 800;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.bOk);
            this.flpButtons.Controls.Add(this.bCancel);
            this.flpButtons.Dock = DockStyle.Fill;
            this.flpButtons.Location = new Point(0, 423);
            this.flpButtons.Margin = new Padding(0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new Size(472, 30);
            this.flpButtons.TabIndex = 5;
            // 
            // bOk
            // 
            this.bOk.Location = new Point(3, 3);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(75, 23);
            this.bOk.TabIndex = 10;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(84, 3);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(75, 23);
            this.bCancel.TabIndex = 11;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new EventHandler(this.bCancel_Click);
            // 
            // fSearchArticle
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(472, 453);
            this.Controls.Add(this.tlpMain);
            this.Name = "fSearchArticle";
            this.Text = "fSearchArticle";
            this.Shown += new EventHandler(this.fSearchArticle_Shown);
            this.tlpMain.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.scMain).EndInit();
            this.scMain.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sorts rows by the text of one column, as a culture-aware string compare
        /// multiplied by the direction.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// SubItems index: 0 is the item text in the first column, 1 is the second column.
            /// </summary>
            private int m_iCol;
            /// <summary>
            /// Multiplies each comparison result, so -1 reverses the order.
            /// </summary>
            private int m_iDir = 1;

            /// <summary>
            /// Sorts by the first column, ascending.
            /// </summary>
            public ListViewItemComparer()
            {
                m_iCol = 0;
            }
            public ListViewItemComparer(int i_iCol, int i_iDir)
            {
                m_iCol = i_iCol;
                m_iDir = i_iDir;
            }

            public int Compare(object x, object y)
            {
                // The column index must exist in both rows' SubItems; every row here has two.
                return m_iDir * String.Compare(((ListViewItem)x).SubItems[m_iCol].Text, ((ListViewItem)y).SubItems[m_iCol].Text);
            }
            /// <summary>
            /// GetCol and GetDir let lvArticles_ColumnClick decide whether to flip the direction.
            /// </summary>
            public int GetCol() { return m_iCol; }
            public int GetDir() { return m_iDir; }
        }
    }
}
