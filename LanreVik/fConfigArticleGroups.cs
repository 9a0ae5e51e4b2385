/*
 * Loads the article group tree from xLx when the dialog is shown, preselects the group given
 * through SetSelected, and records each selection so that GetSelected can return the chosen
 * group's key after the dialog has closed. Each node carries its group's key/value pair in Tag,
 * and the value is the displayed text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DortaNex;

namespace LanreVik
{
	/// <summary>
	/// Dialog that shows the article group tree and returns the chosen group's ID in GetSelected.
	/// </summary>
	public class fConfigArticleGroups : Form
	{
		/// <summary>
		/// Holds only the preselection request; the actual choice lives in m_rSelectedNode.
		/// </summary>
		private String			m_sSelected			= null;
		// Mono clears the tree's selection once the dialog has closed, so the choice is kept here.
		private TreeNode		m_rSelectedNode		= null;

		private IContainer		components			= null;
		private TreeView		tvGroups;
		private Button			bOk;
		private Button			bCancel;

		public fConfigArticleGroups()
		{
			InitializeComponent();
			this.Icon = LanreVik.Properties.Resources.Icon_AlroTra;
		}

		/// <summary>
		/// The group to select once the tree is loaded; null selects none.
		/// </summary>
		public void SetSelected( String i_sArticleGroupID )
		{
			m_sSelected = i_sArticleGroupID;
		}

		/// <summary>
		/// The ID of the chosen group, or null when none is chosen.
		/// </summary>
		public String GetSelected()
		{
			TreeNode rNode = m_rSelectedNode;
			// A missing node, or a Tag of another type, gives null.
			if( rNode == null || !( rNode.Tag is KeyValuePair<String, String> ) )
				return null;
			return ( (KeyValuePair<String, String>)rNode.Tag ).Key;
		}

		private void fConfigArticleGroups_Shown( object sender, EventArgs e )
		{
			Cursor = Cursors.WaitCursor;

			tvGroups.BeginUpdate();
			// Loading starts from group "0" as the root and is limited to 100 levels, which also
			// stops a parent chain that loops from recursing forever.
			FillChildGroups( null, "0", 100 );
			tvGroups.EndUpdate();

			TreeNode rNode = FindNode( tvGroups.Nodes, m_sSelected );
			if( rNode != null )
			{
				tvGroups.SelectedNode = rNode;
				rNode.EnsureVisible();
			}
			else
			{
				// The tree selects its first node on its own when it gets the focus; OK without a
				// choice must give null.
				ActiveControl = bOk;
			}

			Cursor = Cursors.Default;
		}

		private void FillChildGroups( TreeNode i_rNode, String i_sGroup, int i_iLevel )
		{
			// The count drops by one per level; at 0 the branch is cut off, and a null child list
			// ends it as well.
			if( i_iLevel == 0 )
				return;

			KeyValuePair<String, String>[] aGroups = xLx.GetArticleGroupChildren( i_sGroup );
			if( aGroups == null )
				return;

			foreach( KeyValuePair<String, String> kv in aGroups )
			{
				TreeNode rNode = new TreeNode( kv.Value );
				rNode.Tag = kv;
				if( i_rNode == null )
					tvGroups.Nodes.Add( rNode );
				else
					i_rNode.Nodes.Add( rNode );

				FillChildGroups( rNode, kv.Key, i_iLevel - 1 );
			}
		}

		private TreeNode FindNode( TreeNodeCollection i_rNodes, String i_sArticleGroupID )
		{
			if( i_sArticleGroupID == null )
				return null;

			foreach( TreeNode rNode in i_rNodes )
			{
				// Depth-first search in which the first node with a matching key wins, so a key
				// that appears twice selects its first occurrence.
				if( ( (KeyValuePair<String, String>)rNode.Tag ).Key == i_sArticleGroupID )
					return rNode;
				TreeNode rFound = FindNode( rNode.Nodes, i_sArticleGroupID );
				if( rFound != null )
					return rFound;
			}
			return null;
		}

		private void tvGroups_AfterSelect( object sender, TreeViewEventArgs e )
		{
			m_rSelectedNode = e.Node;
		}

		private void tvGroups_NodeMouseDoubleClick( object sender, TreeNodeMouseClickEventArgs e )
		{
			// A double-click closes the dialog with OK and whatever selection is current.
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.tvGroups = new TreeView();
			this.bOk = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// tvGroups
			// 
			this.tvGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tvGroups.HideSelection = false;
			this.tvGroups.Location = new Point( 12, 12 );
			this.tvGroups.Name = "tvGroups";
			this.tvGroups.Size = new Size( 360, 400 );
			this.tvGroups.TabIndex = 0;
			this.tvGroups.AfterSelect += new TreeViewEventHandler( this.tvGroups_AfterSelect );
			this.tvGroups.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler( this.tvGroups_NodeMouseDoubleClick );
			// 
			// bOk
			// 
			this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bOk.DialogResult = DialogResult.OK;
			this.bOk.Location = new Point( 12, 426 );
			this.bOk.Name = "bOk";
			this.bOk.Size = new Size( 75, 23 );
			this.bOk.TabIndex = 1;
			this.bOk.Text = "Ok";
			this.bOk.UseVisualStyleBackColor = true;
			// 
			// bCancel
			// 
			this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point( 93, 426 );
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size( 75, 23 );
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// fConfigArticleGroups
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new Size( 384, 461 );
			this.Controls.Add( this.tvGroups );
			this.Controls.Add( this.bOk );
			this.Controls.Add( this.bCancel );
			this.MinimizeBox = false;
			this.Name = "fConfigArticleGroups";
			this.Text = "Warengruppe auswählen";
			this.Shown += new EventHandler( this.fConfigArticleGroups_Shown );
			this.ResumeLayout( false );
		}
	}
}
