namespace LanreVik
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that lists the properties of the catalogue product as a tree and returns the chosen
    /// one as the '>'-delimited path that BelsaRix.Product.GetValue resolves, for example
    /// "product>manufacturer>name".
    /// </summary>
    public class fTornerelChoice : Form
    {
        private System.ComponentModel.IContainer components;
        private TreeView tvFields;
        private Button bOk;
        private Button bCancel;
        // Mono clears the tree's selection once the dialog has closed, so the choice is kept here.
        private TreeNode m_rSelectedNode;

        public fTornerelChoice( )
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Icon_AlroTra;

            TreeNode k_Root = new TreeNode( "product" );
            // The depth cap guards against XML classes that refer to each other.
            FillNodes( k_Root, typeof( product ), "product", 10 );
            this.tvFields.Nodes.Add( k_Root );
            k_Root.Expand();
        }

        /// <summary>
        /// A string or value property is a field and carries its path in Tag; a class property is a
        /// branch. Arrays are left out, as GetValue cannot walk into their items, and so are the
        /// xsd "...Specified" flags.
        /// </summary>
        private void FillNodes( TreeNode i_rNode, Type i_rType, string i_sPath, int i_iLevel )
        {
            if( i_iLevel == 0 )
            {
                return;
            }

            foreach( PropertyInfo k_Property in i_rType.GetProperties() )
            {
                Type k_Type = k_Property.PropertyType;

                if( k_Type.IsArray || ( k_Type == typeof( bool ) && k_Property.Name.EndsWith( "Specified" ) ) )
                {
                    continue;
                }

                string k_sPath = i_sPath + ">" + k_Property.Name;
                TreeNode k_Node = new TreeNode( k_Property.Name );

                if( k_Type == typeof( string ) || k_Type.IsValueType )
                {
                    k_Node.Tag = k_sPath;
                }
                else
                {
                    FillNodes( k_Node, k_Type, k_sPath, i_iLevel - 1 );

                    if( k_Node.Nodes.Count == 0 )
                    {
                        continue;
                    }
                }

                i_rNode.Nodes.Add( k_Node );
            }
        }

        /// <summary>
        /// Returns the chosen field's path, or null if no field is selected.
        /// </summary>
        public string GetSelectedPath( )
        {
            TreeNode k_Node = this.m_rSelectedNode;

            if( k_Node == null )
            {
                return null;
            }

            return k_Node.Tag as string;
        }

        private void bOk_Click( object sender, EventArgs e )
        {
            if( GetSelectedPath() == null )
            {
                MessageBox.Show( "Bitte wählen Sie ein Feld aus.", "Fehler" );
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void tvFields_AfterSelect( object sender, TreeViewEventArgs e )
        {
            this.m_rSelectedNode = e.Node;
        }

        private void tvFields_NodeMouseDoubleClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            // A branch only opens or closes on a double click.
            if( e.Node.Tag is string )
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.tvFields = new System.Windows.Forms.TreeView();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvFields
            // 
            this.tvFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvFields.HideSelection = false;
            this.tvFields.Location = new System.Drawing.Point(12, 12);
            this.tvFields.Name = "tvFields";
            this.tvFields.Size = new System.Drawing.Size(360, 400);
            this.tvFields.TabIndex = 0;
            this.tvFields.AfterSelect += tvFields_AfterSelect;
            this.tvFields.NodeMouseDoubleClick += tvFields_NodeMouseDoubleClick;
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bOk.Location = new System.Drawing.Point(12, 426);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += bOk_Click;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(93, 426);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // fTornerelChoice
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.Controls.Add(this.tvFields);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.Name = "fTornerelChoice";
            this.Text = "Feld auswählen";
            this.ResumeLayout( false );

        }
    }
}
