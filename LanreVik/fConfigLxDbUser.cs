/*
 * Shows a user name box and a masked password box with OK and Cancel buttons. _SetUser prefills
 * both and turns null into empty text. The two getters return the boxes' current text whichever
 * button closed the dialog, so the caller has to check DialogResult to tell OK from Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVik
{
	/// <summary>
	/// Dialog that asks for the Lexware user and password when the company cannot be opened; the
	/// caller reads both with _GetUserName and _GetUserPassword after OK.
	/// </summary>
	public class fConfigLxDbUser : Form
	{
		private IContainer		components			= null;
		private Label			lInfo;
		private Label			lUserName;
		private TextBox			tbUserName;
		private Label			lPassword;
		private TextBox			tbPassword;
		private Button			bOk;
		private Button			bCancel;

		public fConfigLxDbUser()
		{
			InitializeComponent();
			this.Icon = LanreVik.Properties.Resources.Icon_AlroTra;
		}

		public void _SetUser( String i_sUserName, String i_sPassword )
		{
			tbUserName.Text = i_sUserName ?? "";
			tbPassword.Text = i_sPassword ?? "";
		}

		public String _GetUserName()
		{
			return tbUserName.Text;
		}

		public String _GetUserPassword()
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
			this.lUserName = new Label();
			this.tbUserName = new TextBox();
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
			this.lInfo.Text = "Anmeldung am Mandanten fehlgeschlagen. Bitte geben Sie Ihren Lexware-Benutzer und das Passwort ein.";
			// 
			// lUserName
			// 
			this.lUserName.AutoSize = true;
			this.lUserName.Location = new Point( 12, 48 );
			this.lUserName.Name = "lUserName";
			this.lUserName.Size = new Size( 49, 13 );
			this.lUserName.TabIndex = 1;
			this.lUserName.Text = "Benutzer";
			// 
			// tbUserName
			// 
			this.tbUserName.Location = new Point( 100, 45 );
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Size = new Size( 212, 20 );
			this.tbUserName.TabIndex = 2;
			// 
			// lPassword
			// 
			this.lPassword.AutoSize = true;
			this.lPassword.Location = new Point( 12, 74 );
			this.lPassword.Name = "lPassword";
			this.lPassword.Size = new Size( 53, 13 );
			this.lPassword.TabIndex = 3;
			this.lPassword.Text = "Passwort";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new Point( 100, 71 );
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new Size( 212, 20 );
			this.tbPassword.TabIndex = 4;
			this.tbPassword.UseSystemPasswordChar = true;
			// 
			// bOk
			// 
			this.bOk.DialogResult = DialogResult.OK;
			this.bOk.Location = new Point( 12, 106 );
			this.bOk.Name = "bOk";
			this.bOk.Size = new Size( 75, 23 );
			this.bOk.TabIndex = 5;
			this.bOk.Text = "Ok";
			this.bOk.UseVisualStyleBackColor = true;
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point( 93, 106 );
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size( 75, 23 );
			this.bCancel.TabIndex = 6;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// fConfigLxDbUser
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new Size( 324, 141 );
			this.Controls.Add( this.lInfo );
			this.Controls.Add( this.lUserName );
			this.Controls.Add( this.tbUserName );
			this.Controls.Add( this.lPassword );
			this.Controls.Add( this.tbPassword );
			this.Controls.Add( this.bOk );
			this.Controls.Add( this.bCancel );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fConfigLxDbUser";
			this.Text = "Lexware Benutzer-Anmeldung";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
