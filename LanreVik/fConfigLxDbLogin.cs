/*
 * Shows a masked password box with OK and Cancel buttons. _SetDbLoginPassword prefills it, and
 * null gives an empty box. _GetDbLoginPassword returns the box's text as it stands whichever
 * button closed the dialog, so the caller has to check DialogResult to tell OK from Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVik
{
	/// <summary>
	/// Dialog that asks for the password of the Lexware database login; the caller reads it with
	/// _GetDbLoginPassword after OK.
	/// </summary>
	public class fConfigLxDbLogin : Form
	{
		private IContainer		components			= null;
		private Label			lInfo;
		private Label			lPassword;
		private TextBox			tbPassword;
		private Button			bOk;
		private Button			bCancel;

		public fConfigLxDbLogin()
		{
			InitializeComponent();
			this.Icon = LanreVik.Properties.Resources.Icon_AlroTra;
		}

		public void _SetDbLoginPassword( String i_sPassword )
		{
			tbPassword.Text = i_sPassword ?? "";
		}

		public String _GetDbLoginPassword()
		{
			return tbPassword.Text;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lInfo = new Label();
			this.lPassword = new Label();
			this.tbPassword = new TextBox();
			this.bOk = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// lInfo
			// 
			this.lInfo.Location = new Point( 12, 9 );
			this.lInfo.Name = "lInfo";
			this.lInfo.Size = new Size( 300, 30 );
			this.lInfo.TabIndex = 0;
			this.lInfo.Text = "Die Lexware-Datenbank ist mit einem Passwort geschützt. Bitte geben Sie das Datenbank-Passwort ein.";
			// 
			// lPassword
			// 
			this.lPassword.AutoSize = true;
			this.lPassword.Location = new Point( 12, 48 );
			this.lPassword.Name = "lPassword";
			this.lPassword.Size = new Size( 53, 13 );
			this.lPassword.TabIndex = 1;
			this.lPassword.Text = "Passwort";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new Point( 100, 45 );
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new Size( 212, 20 );
			this.tbPassword.TabIndex = 2;
			this.tbPassword.UseSystemPasswordChar = true;
			// 
			// bOk
			// 
			this.bOk.DialogResult = DialogResult.OK;
			this.bOk.Location = new Point( 12, 80 );
			this.bOk.Name = "bOk";
			this.bOk.Size = new Size( 75, 23 );
			this.bOk.TabIndex = 3;
			this.bOk.Text = "Ok";
			this.bOk.UseVisualStyleBackColor = true;
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point( 93, 80 );
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size( 75, 23 );
			this.bCancel.TabIndex = 4;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// fConfigLxDbLogin
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new Size( 324, 115 );
			this.Controls.Add( this.lInfo );
			this.Controls.Add( this.lPassword );
			this.Controls.Add( this.tbPassword );
			this.Controls.Add( this.bOk );
			this.Controls.Add( this.bCancel );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fConfigLxDbLogin";
			this.Text = "Lexware Datenbank-Anmeldung";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
