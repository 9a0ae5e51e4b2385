/*
 * Asks for a password and checks it locally by hashing. An OK click hashes the typed text with
 * SHA-256, compares the hex form with the stored hash, keeps the outcome in a flag and closes.
 * Callers read the outcome through Is() after the dialog has closed.
 */
namespace LanreVik
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that asks for the vendor's password before the field mapping can be edited. Only
    /// the SHA-256 hash of the password is held here.
    /// </summary>
    public class fTornerelPW : Form
    {
        /// <summary>
        /// Must stay lowercase hex of 64 digits, since the comparison in bOk_Click is an exact
        /// string match.
        /// </summary>
        private const string m_sPW_SHA256 = "29fa39e21aec749d406e8ec865e83c2e14113b0b7a733dd114f5c8016a47668f";

        /// <summary>
        /// Stays false on Cancel or when the window is closed, because only bOk_Click assigns it.
        /// </summary>
        private bool m_bIs = false;

        private System.ComponentModel.IContainer components;
        private Label lPassword;
        private TextBox tbPassword;
        private Button bOk;
        private Button bCancel;

        public fTornerelPW( )
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Icon_AlroTra;
        }

        /// <summary>
        /// True only when the dialog was confirmed with the vendor's password.
        /// </summary>
        public bool Is( )
        {
            return m_bIs;
        }

        private void bOk_Click( object sender, EventArgs e )
        {
            using( SHA256 k_SHA256 = SHA256.Create() )
            {
                // The text is hashed as UTF-8, so an empty box is hashed and compared like any
                // other input.
                byte[] k_aHash = k_SHA256.ComputeHash( Encoding.UTF8.GetBytes( this.tbPassword.Text ) );

                StringBuilder k_sbHex = new StringBuilder();
                foreach( byte k_b in k_aHash )
                {
                    // "x2" gives two lowercase digits per byte, the same form as the stored hash.
                    k_sbHex.Append( k_b.ToString( "x2" ) );
                }

                m_bIs = k_sbHex.ToString() == m_sPW_SHA256;
            }

            // Closes after a single attempt, matching or not. Because bOk carries DialogResult.OK,
            // ShowDialog also reports OK for a wrong password, so only Is() tells the two apart.
            this.Close();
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
            this.lPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lPassword
            // 
            this.lPassword.AutoSize = true;
            this.lPassword.Location = new System.Drawing.Point(12, 15);
            this.lPassword.Name = "lPassword";
            this.lPassword.Size = new System.Drawing.Size(53, 13);
            this.lPassword.TabIndex = 0;
            this.lPassword.Text = "Passwort";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(80, 12);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(180, 20);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // bOk
            // 
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(12, 45);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 2;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += bOk_Click;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(93, 45);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // fTornerelPW
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(272, 80);
            this.Controls.Add(this.lPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fTornerelPW";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "tornerel";
            this.ResumeLayout( false );
            this.PerformLayout();

        }
    }
}
