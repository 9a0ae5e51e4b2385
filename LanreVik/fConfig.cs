/*
 * Loads the stored settings into the controls when the form is shown and logs in to the database
 * through xLx. It asks for the login password, then for user credentials, until each is accepted
 * or its dialog is cancelled. It then fills the company list, and selecting a company loads the
 * article groups. On OK every control is copied back into one Config object, which is then
 * written. The credentials live in form fields rather than controls, and two changed flags make
 * closing ask before unsaved credential edits are discarded. Reset and delete-login both run the
 * Shown handler again, so that handler must tolerate repeated calls.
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
	/// PromptUpdateDownload, used when the version check fails, is not defined here and comes from
	/// the base types.
	/// </summary>
	public class fConfig : fUpdateDummy
	{
		/// <summary>
		/// Filled by Read in fConfig_Shown and persisted only by Write in bOk_Click. Its
		/// m_sIts_ApiKey is also the key that the mapping label and the request file use, even
		/// while the text box holds something else.
		/// </summary>
		private Config	m_rConfig					= new Config();

		/// <summary>
		/// Set only by bDeleteDbLogin_Click, just before it calls fConfig_Shown, and cleared by
		/// that call.
		/// </summary>
		private bool	m_bDbResetCredentials		= false;
		/// <summary>
		/// Set when a dialog returns text that differs from the current field, and cleared only
		/// after a successful Write. Checked in fConfig_FormClosing.
		/// </summary>
		private bool	m_bDbLoginPwChanged			= false;
		private bool	m_bDbUserChanged			= false;
		/// <summary>
		/// Plain-text working copies of the stored credentials. They are encrypted only when passed
		/// to xLx, and null means no value is set.
		/// </summary>
		private string	m_sDbLoginPassword			= null;
		private string	m_sDbUserName				= null;
		private string	m_sDbUserPassword			= null;

		private IContainer		components			= null;
		private Button			bReset;
		private Button			bCancel;
		private Button			bOk;
		private GroupBox		gbImport;
		private TableLayoutPanel	tlpImport;
		private ComboBox		cbArticleNo;
		private Label			lArticleNo;
		private ComboBox		cbTextShortDesc;
		private Label			lTextShortDesc;
		private ComboBox		cbSerialNumber;
		private ComboBox		cbGrossProfit;
		private ComboBox		cbGrossProfitType;
		private Label			lGrossProfitType;
		private Label			lGrossProfit;
		private Label			lSerialNumber;
		private ComboBox		cbStockItem;
		private Label			lStockItem;
		private ComboBox		cbMainBarcode;
		private Label			lMainBarcode;
		private ComboBox		cbSuppliers;
		private Label			lProtocol;
		private Label			lPrice;
		private ComboBox		cbTextLong;
		private Label			lTextLong;
		private Label			lWeight;
		private Label			lTextShort;
		private ComboBox		cbWeight;
		private ComboBox		cbTextShort;
		private Button			bProtocol;
		private Label			lSuppliers;
		private Label			lUsedArticles;
		private CheckBox		chUsedArticles;
		private GroupBox		gbAlroTra;
		private TableLayoutPanel	tlpAlroTra;
		private Label			lAPI_Key;
		private TextBox			tbAPI_Key;
		private GroupBox		gbLexware;
		private TableLayoutPanel	tlpLexware;
		private Label			lCompany;
		private Label			lArticleGroup;
		private ComboBox		cbCompany;
		private ComboBox		cbArticleGroup;
		private Button			bArticleGroup;
		private PictureBox		pbLogo;
		private ComboBox		cbPicture;
		private Label			lPicture;
		private Panel			panel1;
		private CheckBox		chPictureNew;
		private Button			bDeleteDbLogin;
		private Label			lCustom;
		private Button			bCustom;
		private Label			lCustomFound;
		private Button			bCustomRequest;
		private Panel			pPrice;
		private ComboBox		cbPriceGroup;
		private ComboBox		cbPrice;
		private Panel			pSeparator;

		public fConfig()
		{
			InitializeComponent();

			// Global
			Cursor = Cursors.WaitCursor;
			this.Icon = LanreVik.Properties.Resources.Icon_AlroTra;
			// The title combines the two version strings from Program.
			Text = "LanreVik Konfiguration " + Program.m_sVERSION_LX_YEAR + " " + Program.m_sVERSION_NICE;

			// Kept disabled until fConfig_Shown has logged in and filled the lists, so no
			// selection event reaches the database before the login is set.
			cbCompany.Enabled = false;
			cbArticleGroup.Enabled = false;
			bArticleGroup.Enabled = false;
		}

		/// <summary>
		/// Runs on first display and again from bReset_Click and bDeleteDbLogin_Click with null
		/// arguments. Every step must survive a repeat: FillComboBox clears each list before
		/// refilling it, and Read replaces the config values.
		/// </summary>
		private void fConfig_Shown(object sender, EventArgs e)
		{
			// Discards any unsaved values in m_rConfig, which is how a reset undoes edits.
			m_rConfig.Read();

			// After bDeleteDbLogin the cleared fields must not be refilled from the stored config,
			// or the reset would be undone at once. The flag covers a single pass and is cleared
			// below.
			if( !m_bDbResetCredentials )
			{
				m_sDbLoginPassword = m_rConfig.m_sLx_DbLoginPassword;
				m_sDbUserName = m_rConfig.m_sLx_DbUserName;
				m_sDbUserPassword = m_rConfig.m_sLx_DbUserPassword;
			}
			m_bDbResetCredentials = false;

			// The version year is set before any other xLx call in this form.
			xLx.SetLX_VERSION_YEAR( Program.m_sVERSION_LX_YEAR );

			// Queried once, so every pass of the loop below uses the same answer.
			bool bHasDbLoginPw = xLx.LxHasDbLoginPassword();
			// Retries until the firm can be set without error. Without a stored login password one
			// pass is enough, even if setting the firm failed. With one, the user is asked again
			// until it works or the prompt is cancelled.
			while( true )
			{
				if( bHasDbLoginPw )
				{
					// The stored value is plain text and is encrypted only for the library. A null
					// result means the encryption library could not be loaded, so the window
					// closes instead of prompting in a loop.
					String sPwEncryptedNew = xLx.LxEncryptLoginPassword( m_sDbLoginPassword );
					if( sPwEncryptedNew == null )
					{
						DlgMessageBox.Msg.ShowError( "Lexware-Bibliothek zur Datenbankverschlüsselung nicht gefunden.", this );
						Close();
						return;
					}
					xLx.LxSetDbLoginPassword( sPwEncryptedNew );
				}

				// A null firm only checks that the database login is accepted; the real firm is
				// set later when cbCompany changes.
				if( xLx.SetLXG_FIRMA( null ) || !bHasDbLoginPw )
					break;		// no error or no password (and erroneous firm), break

				// Ask for password
				String sPwPlain = m_sDbLoginPassword;
				var dlg = new fConfigLxDbLogin();
				dlg.StartPosition = FormStartPosition.Manual;
				dlg.Location = this.Location;
				// The dialog starts at the form's position, prefilled with the current plain
				// password.
				dlg._SetDbLoginPassword( sPwPlain );
				// Cancelling closes the form instead of continuing without a database login.
				if( dlg.ShowDialog( this ) != DialogResult.OK )
				{
					Close();
					return;
				}
				sPwPlain = dlg._GetDbLoginPassword();
				// Marks the login as changed only when the text differs, so FormClosing asks for
				// confirmation only for real edits.
				if( m_sDbLoginPassword != sPwPlain )
					m_bDbLoginPwChanged = true;
				m_sDbLoginPassword = sPwPlain;
			}

			// Reached also when no password exists and setting the firm failed, so the company
			// list is still loaded in that case.
			KeyValuePair<string,string>[] aCompanies = xLx.GetCompanies();

			// Lexware ComboBoxes
			FillComboBox( cbCompany, aCompanies, m_rConfig.m_sLx_Company );

			// AlroTra GroupBox
			tbAPI_Key.Text = m_rConfig.m_sIts_ApiKey;

			// Import
			var aMode = new KeyValuePair<eMode,string>[3] { new KeyValuePair<eMode, string>( eMode.Ask, "Fragen" ), new KeyValuePair<eMode, string>( eMode.Overwrite, "Überschreiben" ), new KeyValuePair<eMode, string>( eMode.Ignore, "Ignorieren" ) };
			// The yes/no list reuses the eMode keys with other texts, so stock item, serial number
			// and gross profit are stored as eMode values like the other import options.
			var aModeBools = new KeyValuePair<eMode, string>[3] { new KeyValuePair<eMode, string>( eMode.Ask, "Fragen" ), new KeyValuePair<eMode, string>( eMode.Overwrite, "Ja" ), new KeyValuePair<eMode, string>( eMode.Ignore, "Nein" ) };
			FillComboBox( cbArticleNo, aMode, m_rConfig.m_eIm_ArticleNo );
			FillComboBox( cbWeight, aMode, m_rConfig.m_eIm_Weight );
			FillComboBox( cbTextShort, aMode, m_rConfig.m_eIm_TextShort );
			FillComboBox( cbTextShortDesc, aMode, m_rConfig.m_eIm_TextShortDesc );
			FillComboBox( cbTextLong, aMode, m_rConfig.m_eIm_TextLong );
			FillComboBox( cbMainBarcode, aMode, m_rConfig.m_eIm_Barcode );
			FillComboBox( cbPrice, aMode, m_rConfig.m_eIm_Price );
			// The selection comes from GetPriceGroup, while bOk_Click writes the result back into
			// m_eIm_PriceGroup.
			FillComboBox( cbPriceGroup, Config.m_aPRICEGROUP, m_rConfig.GetPriceGroup() );
			FillComboBox( cbSuppliers, aMode, m_rConfig.m_eIm_Suppliers );
			// Setting the selection fires cbPicture_SelectedIndexChanged, which sets whether
			// chPictureNew is enabled before the next line sets its check state.
			FillComboBox( cbPicture, Config.m_aPICTURE, m_rConfig.m_eIm_Picture );
			chPictureNew.Checked = m_rConfig.m_bIm_PictureNew;
			FillComboBox( cbStockItem, aModeBools, m_rConfig.m_eIm_ArticleStock );
			FillComboBox( cbSerialNumber, aModeBools, m_rConfig.m_eIm_ArticleSerialNo );
			FillComboBox( cbGrossProfit, aModeBools, m_rConfig.m_eIm_GrossProfit );
			// The type is stored as a string key. If the stored key is the average purchase price,
			// selecting it here fires cbGrossProfitType_SelectedIndexChanged, and the hint appears
			// during loading.
			FillComboBox( cbGrossProfitType, Config.m_aGROSS_PROFIT, m_rConfig.m_sIm_GrossProfitType );
			chUsedArticles.Checked = m_rConfig.m_bIm_UsedArticles;

			// Yes runs the same CreateRegKey as bProtocol_Click. No leaves the association as it
			// is.
			if( m_rConfig.RegKeyNeeded() )
			{
				const String sMsg = "Das Protokoll 'evbenia://' scheint dieser Anwendung nicht korrekt zugeordnet zu sein. Die Importfunktionen aus der AlroTra Plattform können daher vermutlich nicht ordungsgemäß genutzt werden.\n\nJetzt Zuordnung anlegen/ändern? \n(Beantworten Sie die ggf. erfolgenden Nachfragen des Betriebssystems positiv.)";
				if( MessageBox.Show( sMsg, "Warnung", MessageBoxButtons.YesNo ) == DialogResult.Yes )
					m_rConfig.CreateRegKey();
			}


			// Enabled only after the company list is filled. Filling it has already fired
			// cbCompany_SelectedIndexChanged, which loads the article groups for the stored firm.
			cbCompany.Enabled = true;
			cbArticleGroup.Enabled = true;
			bArticleGroup.Enabled = true;

			// Uses the API key that Read has just loaded.
			Custom_RefreshLabel();

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Fires when FillComboBox selects the stored company during fConfig_Shown and whenever the
		/// user picks another company. Its credential loop works like the one in fConfig_Shown, but
		/// with user name and password instead of the login password.
		/// </summary>
		private void cbCompany_SelectedIndexChanged( object sender, EventArgs e )
		{
			Cursor = Cursors.WaitCursor;

			// The early return leaves the wait cursor set. FillComboBox produces a null selection
			// whenever the stored key matches no company.
			Object oSelectedItem = cbCompany.SelectedItem;
			if( oSelectedItem == null )
				return;
			// The cast holds because cbCompany is filled only with string pairs from GetCompanies.
			var keyValue = (KeyValuePair<string, string>)oSelectedItem;

			String sFirmaV = keyValue.Key;

			// Clears the cache so that article groups from a previously selected firm are not
			// reused.
			xLx.ClearCache();

			while( true )
			{
				// Copies into locals so that failed attempts do not touch the fields until a
				// dialog is confirmed.
				String sDbUserName = m_sDbUserName;
				String sDbUserPw = m_sDbUserPassword;
				// User credentials are pushed only when a name or password is present. Otherwise
				// the library keeps its defaults, and the first failure opens the user dialog.
				if( !String.IsNullOrEmpty( sDbUserName ) || !String.IsNullOrEmpty( sDbUserPw ) )
				{
					// The password is encrypted even when only the name is present.
					sDbUserPw = xLx.LxEncryptLoginPassword( sDbUserPw );
					xLx.LxSetDbUser( sDbUserName, sDbUserPw );
				}

				if( xLx.SetLXG_FIRMA( sFirmaV ) ) break;


				var dlg = new fConfigLxDbUser();
				dlg.StartPosition = FormStartPosition.Manual;
				dlg.Location = this.Location;
				// An empty name is shown as "Supervisor" in the dialog only. m_sDbUserName changes
				// only once the dialog is confirmed.
				if( String.IsNullOrEmpty( sDbUserName ) )
					sDbUserName = "Supervisor";
				// Passes the plain m_sDbUserPassword, because sDbUserPw may already hold the
				// encrypted form from the attempt above.
				dlg._SetUser( sDbUserName, m_sDbUserPassword );
				// Cancelling closes the whole form, not only the company change.
				if( dlg.ShowDialog( this ) != DialogResult.OK )
				{
					Close();
					return;
				}
				sDbUserName = dlg._GetUserName();
				sDbUserPw = dlg._GetUserPassword();
				// Compares against the plain fields. Confirming the dialog with unchanged text
				// leaves the flag as it was.
				if( m_sDbUserName != sDbUserName || m_sDbUserPassword != sDbUserPw )
					m_bDbUserChanged = true;
				m_sDbUserName = sDbUserName;
				m_sDbUserPassword = sDbUserPw;
			}

			// An unsupported version exits the program only when the user accepts the update
			// prompt; otherwise loading continues.
			if( ! xLx.LxIsVersionSupported() && PromptUpdateDownload() )
			{
				// Exits the application rather than closing the form, and the return skips loading
				// the article groups.
				Application.Exit();
				return;
			}

			// Read after ClearCache and a successful SetLXG_FIRMA, so the groups belong to the
			// firm just selected.
			var aArticleGroups = xLx.GetArticleGroups();

			// The stored article group is preselected. If the new firm lacks that key, the
			// selection becomes empty.
			FillComboBox( cbArticleGroup, aArticleGroups, m_rConfig.m_sLx_ArticleGroup );

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Selects the item whose key equals i_sKeySelected. A key that is not in the list selects
		/// a default KeyValuePair, which is not among the items, so the selection ends up empty. A
		/// null key leaves the selection untouched after Clear.
		/// </summary>
		private void FillComboBox( ComboBox i_cbComboBox, KeyValuePair<string,string>[] i_aItems, String i_sKeySelected )
		{
			KeyValuePair<string,string> keyValueSelected = new KeyValuePair<string,string>();
			i_cbComboBox.Items.Clear();
			// Only the text is displayed, but each item is the whole pair, which the Read helpers
			// cast back.
			i_cbComboBox.DisplayMember = "Value";
			foreach( var kvCur in i_aItems )
			{
				i_cbComboBox.Items.Add( kvCur );
				if( i_sKeySelected != null && i_sKeySelected == kvCur.Key )
					keyValueSelected = kvCur;
			}
			// SelectedItem looks the item up with Equals, and for KeyValuePair that compares both
			// key and text. A copy of a listed pair is therefore found, while the default pair
			// matches nothing and leaves no selection.
			if( i_sKeySelected != null )
				i_cbComboBox.SelectedItem = keyValueSelected;
		}

		/// <summary>
		/// The enum overloads always set a selection. An unknown value falls back to a default pair
		/// (key default(eMode), null text), which is not in the list.
		/// </summary>
		private void FillComboBox( ComboBox i_cbComboBox, KeyValuePair<eMode, string>[] i_aItems, eMode i_eKeySelected )
		{
			var keyValueSelected = new KeyValuePair<eMode, string>();
			i_cbComboBox.Items.Clear();
			i_cbComboBox.DisplayMember = "Value";
			// ValueMember is set, but the Read helpers cast SelectedItem directly and do not
			// depend on it.
			i_cbComboBox.ValueMember = "Key";
			foreach( var kvCur in i_aItems )
			{
				i_cbComboBox.Items.Add( kvCur );
				if( i_eKeySelected == kvCur.Key )
					keyValueSelected = kvCur;
			}
			i_cbComboBox.SelectedItem = keyValueSelected;
		}

		/// <summary>
		/// Same logic as the eMode overload, used for cbPicture with Config.m_aPICTURE.
		/// </summary>
		private void FillComboBox( ComboBox i_cbComboBox, KeyValuePair<ePicture, string>[] i_aItems, ePicture i_eKeySelected )
		{
			var keyValueSelected = new KeyValuePair<ePicture, string>();
			i_cbComboBox.Items.Clear();
			i_cbComboBox.DisplayMember = "Value";
			i_cbComboBox.ValueMember = "Key";
			foreach( var kvCur in i_aItems )
			{
				i_cbComboBox.Items.Add( kvCur );
				if( i_eKeySelected == kvCur.Key )
					keyValueSelected = kvCur;
			}
			i_cbComboBox.SelectedItem = keyValueSelected;
		}

		/// <summary>
		/// Same logic again, used for cbPriceGroup with Config.m_aPRICEGROUP.
		/// </summary>
		private void FillComboBox( ComboBox i_cbComboBox, KeyValuePair<ePriceGroup, string>[] i_aItems, ePriceGroup i_eKeySelected )
		{
			var keyValueSelected = new KeyValuePair<ePriceGroup, string>();
			i_cbComboBox.Items.Clear();
			i_cbComboBox.DisplayMember = "Value";
			i_cbComboBox.ValueMember = "Key";
			foreach( var kvCur in i_aItems )
			{
				i_cbComboBox.Items.Add( kvCur );
				if( i_eKeySelected == kvCur.Key )
					keyValueSelected = kvCur;
			}
			i_cbComboBox.SelectedItem = keyValueSelected;
		}

		/// <summary>
		/// An empty selection yields "" rather than null, so an unselected company or article group
		/// is saved as an empty string.
		/// </summary>
		private String ReadComboBoxString( ComboBox i_cbComboBox )
		{
			// Used for company, article group and gross profit type, whose items are all string
			// pairs.
			var oSelectedItem = i_cbComboBox.SelectedItem;
			if( oSelectedItem == null )
				return "";
			// The key is returned, not the displayed text. For example, a company shown by name is
			// saved by its key.
			var keyValue = (KeyValuePair<String, String>)oSelectedItem;
			return keyValue.Key;
		}

		/// <summary>
		/// No selection reads as Ask, the most cautious mode.
		/// </summary>
		private eMode ReadComboBox_eMode( ComboBox i_cbComboBox )
		{
			var oSelectedItem = i_cbComboBox.SelectedItem;
			if( oSelectedItem == null )
				return eMode.Ask;
			var keyValue = (KeyValuePair<eMode, string>) oSelectedItem;
			return keyValue.Key;
		}

		/// <summary>
		/// With no selection this returns None, which also disables chPictureNew in
		/// cbPicture_SelectedIndexChanged.
		/// </summary>
		private ePicture ReadComboBox_ePicture( ComboBox i_cbComboBox )
		{
			var oSelectedItem = i_cbComboBox.SelectedItem;
			if( oSelectedItem == null )
				return ePicture.None;
			var keyValue = (KeyValuePair<ePicture,string>)oSelectedItem;
			return keyValue.Key;
		}

		/// <summary>
		/// With no selection the first price group is saved.
		/// </summary>
		private ePriceGroup ReadComboBox_ePriceGroup( ComboBox i_cbComboBox )
		{
			var oSelectedItem = i_cbComboBox.SelectedItem;
			if( oSelectedItem == null )
				return ePriceGroup.One;
			var keyValue = (KeyValuePair<ePriceGroup, string>)oSelectedItem;
			return keyValue.Key;
		}

		/// <summary>
		/// Every control is copied into m_rConfig before Write. Only Write persists anything, so a
		/// failed save leaves the stored file unchanged while the dialog keeps the edits.
		/// </summary>
		private void bOk_Click(object sender, EventArgs e)
		{
			// Write
			m_rConfig.m_sLx_DbLoginPassword		= m_sDbLoginPassword;
			// The credentials come from the form fields as plain text, matching how fConfig_Shown
			// reads them back from the config.
			m_rConfig.m_sLx_DbUserName			= m_sDbUserName;
			m_rConfig.m_sLx_DbUserPassword		= m_sDbUserPassword;
			m_rConfig.m_sLx_Company				= ReadComboBoxString( cbCompany );
			m_rConfig.m_sLx_ArticleGroup		= ReadComboBoxString( cbArticleGroup );
			// Surrounding spaces are removed before the key is saved.
			m_rConfig.m_sIts_ApiKey				= tbAPI_Key.Text.Trim();
			m_rConfig.m_eIm_ArticleNo			= ReadComboBox_eMode( cbArticleNo );
			m_rConfig.m_eIm_Weight				= ReadComboBox_eMode( cbWeight );
			m_rConfig.m_eIm_TextShort			= ReadComboBox_eMode( cbTextShort );
			m_rConfig.m_eIm_TextShortDesc		= ReadComboBox_eMode( cbTextShortDesc );
			m_rConfig.m_eIm_TextLong			= ReadComboBox_eMode( cbTextLong );
			m_rConfig.m_eIm_Barcode				= ReadComboBox_eMode( cbMainBarcode );
			m_rConfig.m_eIm_Price				= ReadComboBox_eMode( cbPrice );
			m_rConfig.m_eIm_PriceGroup			= ReadComboBox_ePriceGroup( cbPriceGroup );
			m_rConfig.m_eIm_Suppliers			= ReadComboBox_eMode( cbSuppliers );
			m_rConfig.m_eIm_Picture				= ReadComboBox_ePicture( cbPicture );
			m_rConfig.m_bIm_PictureNew			= chPictureNew.Checked;
			m_rConfig.m_eIm_ArticleStock		= ReadComboBox_eMode( cbStockItem );
			m_rConfig.m_eIm_ArticleSerialNo		= ReadComboBox_eMode( cbSerialNumber );
			m_rConfig.m_eIm_GrossProfit			= ReadComboBox_eMode( cbGrossProfit );
			m_rConfig.m_sIm_GrossProfitType		= ReadComboBoxString( cbGrossProfitType );
			m_rConfig.m_bIm_UsedArticles		= chUsedArticles.Checked;

			string sError;
			if( m_rConfig.Write( out sError ) )
			{
				// Success
				m_bDbLoginPwChanged = false;
				m_bDbUserChanged = false;

				Application.Exit();
				Close();
				return;
			}

			// Write returns either a message or, with a null message, an unexplained failure. The
			// latter is reported as a rights problem when the process is not running as
			// administrator.
			if( sError != null )
			{
				MessageBox.Show( text: sError, caption: "Fehler" );
				return;
			}

			// Reached only when Write failed without a message.
			var principal = new System.Security.Principal.WindowsPrincipal( System.Security.Principal.WindowsIdentity.GetCurrent() );
			if( ! principal.IsInRole( System.Security.Principal.WindowsBuiltInRole.Administrator ) )
				MessageBox.Show( text: "Sie müssen das Programm als Administrator ausführen, um Änderungen zu speichern.", caption: "Fehler" );
			else
				MessageBox.Show( text: "Unbekannter Fehler beim Speichern.", caption: "Fehler" );
		}

		/// <summary>
		/// Exits without writing. Application.Exit runs fConfig_FormClosing, so unsaved credential
		/// edits still prompt there.
		/// </summary>
		private void bCancel_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void bReset_Click(object sender, EventArgs e)
		{
			// Discards edits by reading the stored config again and repeating the whole login
			// sequence.
			fConfig_Shown( null, null );
		}

		/// <summary>
		/// Creates the association directly, without the RegKeyNeeded check that fConfig_Shown
		/// makes.
		/// </summary>
		private void bProtocol_Click( object sender, EventArgs e )
		{
			m_rConfig.CreateRegKey();
		}

		/// <summary>
		/// Fires both for user changes and when fConfig_Shown fills the list.
		/// </summary>
		private void cbGrossProfitType_SelectedIndexChanged( object sender, EventArgs e )
		{
			Object oSelectedItem = cbGrossProfitType.SelectedItem;
			if( oSelectedItem == null )
				return;
			var kv = (KeyValuePair<String, String>)oSelectedItem;
			// The average supplier price type warns about the dummy supplier skewing that
			// average.
			if( kv.Key == ((int)eGrossProfit.PurchasePriceAverage).ToString() )
			{
				MessageBox.Show( text: "Der Durchschnittspreis aller Lieferanten wird evtl. durch den Dummy-Lieferanten AlroTra verfälscht.", caption: "Hinweis" );
			}
		}

		/// <summary>
		/// Opens the article group picker seeded with the current key, or null when nothing is
		/// selected.
		/// </summary>
		private void bArticleGroup_Click( object sender, EventArgs e )
		{
			var dlg = new fConfigArticleGroups();
			dlg.StartPosition = FormStartPosition.Manual;
			dlg.Location = this.Location;
			String sSelectedArticleGroupOld = null;
			Object oSelectedItemOld = cbArticleGroup.SelectedItem;
			if( oSelectedItemOld != null )
			{
				var kv = (KeyValuePair<String, String>)oSelectedItemOld;
				sSelectedArticleGroupOld = kv.Key;
			}

			dlg.SetSelected( sSelectedArticleGroupOld );

			// A cancelled dialog keeps the old article group. A group that is missing from the
			// loaded list clears the selection, since the default pair is not one of the items.
			if( dlg.ShowDialog( this ) == DialogResult.OK )
			{
				String sSelectedArticleGroupNew = dlg.GetSelected();
				var aItems = cbArticleGroup.Items;

				var kvNew = new KeyValuePair<String,String>();
				// Only the list already loaded for the current firm is searched, and the search
				// stops at the first matching key.
				if( aItems != null && sSelectedArticleGroupNew != null )
				{
					foreach( KeyValuePair<String,String> kv in aItems )
					{
						if( sSelectedArticleGroupNew == kv.Key )
						{
							kvNew = kv;
							break;
						}
					}
				}

				// A null result from the dialog removes the selection, which saves as an empty
				// string.
				if( sSelectedArticleGroupNew == null )
					cbArticleGroup.SelectedItem = null;
				else
					cbArticleGroup.SelectedItem = kvNew;
			}
		}

		/// <summary>
		/// Fires when fConfig_Shown fills cbPicture and on each user change.
		/// </summary>
		private void cbPicture_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( sender == null )
				return;
			var cb = (ComboBox)sender;
			ePicture ePic = ReadComboBox_ePicture( cb );
			// The option to create new pictures only makes sense when some picture choice other
			// than None is selected.
			this.chPictureNew.Enabled = ePic != ePicture.None;
		}

		private void fConfig_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Runs on every close path, including Application.Exit from OK and Cancel, so changed
			// credentials that were not saved still prompt. Answering No keeps the window open.
			if( m_bDbLoginPwChanged || m_bDbUserChanged )
			{
				const String sMsg = "Datenbankbenutzer und/oder Kennwörter wurden geändert.\n\n" +
									"Ungespeicherte Änderungen verwerfen?";
				if( MessageBox.Show( text: sMsg, caption: "Nachfrage", buttons: MessageBoxButtons.YesNo ) == DialogResult.No )
					e.Cancel = true;
			}
		}

		private void bDeleteDbLogin_Click( object sender, EventArgs e )
		{
			// Both flags are set so that closing without saving asks for confirmation. The library
			// credentials are reset first, then the login flow runs again with empty values.
			m_bDbLoginPwChanged = m_bDbUserChanged = true;
			m_sDbUserPassword = m_sDbLoginPassword = m_sDbUserName = null;
			xLx.LxResetDbCredentials();
			// Set after the fields are nulled and before fConfig_Shown, which then skips reloading
			// them from the config and clears the flag.
			m_bDbResetCredentials = true;
			fConfig_Shown( null, null );
		}

		/// <summary>
		/// Reads and checks the chosen file with a fresh Custom instance, and copies the file only
		/// when Read and Is both succeed.
		/// </summary>
		private void bCustom_Click( object sender, EventArgs e )
		{
			var cCustom = new Custom();

			var ofd = new System.Windows.Forms.OpenFileDialog();
			ofd.FileName = "custom";
			ofd.CheckFileExists = true;
			if( ofd.ShowDialog() != DialogResult.OK )
				return;
			// The selected file is read and checked, then copied over the "custom" file in the
			// program data folder. Copy errors are reported, and the label below shows whether a
			// usable mapping is in place.
			String sCustomFile = ofd.FileName;
			if( ! String.IsNullOrEmpty( sCustomFile ) )
			{
				var bSuccess = false;
				try
				{
					// An exception while reading counts as a failed read, so the same error
					// message is shown.
					bSuccess = cCustom.Read( sCustomFile ) && cCustom.Is();
				}
				catch
				{
				}
				if( ! bSuccess )
				{
					MessageBox.Show( text: "Fehler beim Einlesen der Datei.", caption: "Fehler" );
				}
				else
				{
					try
					{
						String sCustomFileTarget = System.IO.Path.Combine( Program.GetPath_PROGRAM_DATA(), "custom" );
						// The third argument overwrites an existing mapping file.
						System.IO.File.Copy( sCustomFile, sCustomFileTarget, true );
					}
					catch( Exception )
					{
						MessageBox.Show( text: "Fehler beim Speichern der Datei.", caption: "Fehler" );
					}
				}
			}

			// Refreshed whether or not the import worked, so the label shows the state of the file
			// now in place.
			Custom_RefreshLabel();
		}

		/// <summary>
		/// The mapping counts as active only when the file can be read, passes Is(), and passes
		/// AkVal against the API key as it was last loaded into m_rConfig, not the text box
		/// content.
		/// </summary>
		private void Custom_RefreshLabel()
		{
			// Called at the end of fConfig_Shown and after each import. Read is called here with
			// no path given.
			var cCustom = new Custom();
			var bReadCustom = cCustom.Read( null );
			if( bReadCustom )
			{
				// &= evaluates each call even after a false result, so AkVal runs whenever Read
				// succeeded.
				bReadCustom &= cCustom.Is();
				bReadCustom &= cCustom.AkVal( m_rConfig.m_sIts_ApiKey );
			}
			if( bReadCustom )
				lCustomFound.Text = "Zuordnung aktiv";
			else
				lCustomFound.Text = "Zuordnung nicht aktiv";
		}

		private void bCustomRequest_Click( object sender, EventArgs e )
		{
			// The request uses the saved API key, not unsaved text in tbAPI_Key. The key also
			// serves as the suggested file name.
			String sApiKeyNew = m_rConfig.m_sIts_ApiKey;
			var dr = MessageBox.Show( text: "Anfrage für den gespeicherten API-Key erstellen? Wert:\n" + sApiKeyNew, caption: "Frage", buttons: MessageBoxButtons.YesNo );
			if( dr != DialogResult.Yes )
				return;
			var sfd = new System.Windows.Forms.SaveFileDialog();
			// The suggested file name is the key followed by ".txt". The user may change it, and
			// an existing file prompts before it is overwritten.
			sfd.FileName = sApiKeyNew + ".txt";
			sfd.OverwritePrompt = true;
			sfd.ValidateNames = true;
			if( sfd.ShowDialog() != DialogResult.OK )
				return;
			String sSaveFileTarget = sfd.FileName;
			if( ! String.IsNullOrEmpty( sSaveFileTarget ) )
			{
				var bSuccess = false;
				try
				{
					// The file holds only the key text. A write error leaves bSuccess false and
					// shows the message below.
					System.IO.File.WriteAllText( sSaveFileTarget, sApiKeyNew );
					bSuccess = true;
				}
				catch( Exception )
				{
				}
				if( !bSuccess )
					MessageBox.Show( text: "Fehler beim Speichern", caption: "Fehler" );
			}
		}

		/// <summary>
		/// Disposes the container when it is set, then lets the base form dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Places the credential and API key groups above the import table, with 15 rows of 25
		/// pixels, and the buttons and mapping controls anchored to the bottom. The form can grow
		/// only in width, since the minimum and maximum heights are both 675. Shown and FormClosing
		/// are attached here, so the login sequence starts only once the form is displayed.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager( typeof( fConfig ) );
			this.bReset = new Button();
			this.bCancel = new Button();
			this.bOk = new Button();
			this.gbImport = new GroupBox();
			this.tlpImport = new TableLayoutPanel();
			this.pPrice = new Panel();
			this.cbPriceGroup = new ComboBox();
			this.cbPrice = new ComboBox();
			this.lPicture = new Label();
			this.cbArticleNo = new ComboBox();
			this.lArticleNo = new Label();
			this.cbTextShortDesc = new ComboBox();
			this.lTextShortDesc = new Label();
			this.cbSerialNumber = new ComboBox();
			this.cbGrossProfit = new ComboBox();
			this.cbGrossProfitType = new ComboBox();
			this.lGrossProfitType = new Label();
			this.lGrossProfit = new Label();
			this.lSerialNumber = new Label();
			this.cbStockItem = new ComboBox();
			this.lStockItem = new Label();
			this.cbMainBarcode = new ComboBox();
			this.lMainBarcode = new Label();
			this.cbSuppliers = new ComboBox();
			this.lProtocol = new Label();
			this.lPrice = new Label();
			this.cbTextLong = new ComboBox();
			this.lTextLong = new Label();
			this.lWeight = new Label();
			this.lTextShort = new Label();
			this.cbWeight = new ComboBox();
			this.cbTextShort = new ComboBox();
			this.bProtocol = new Button();
			this.lSuppliers = new Label();
			this.lUsedArticles = new Label();
			this.chUsedArticles = new CheckBox();
			this.panel1 = new Panel();
			this.chPictureNew = new CheckBox();
			this.cbPicture = new ComboBox();
			this.gbAlroTra = new GroupBox();
			this.tlpAlroTra = new TableLayoutPanel();
			this.lAPI_Key = new Label();
			this.tbAPI_Key = new TextBox();
			this.gbLexware = new GroupBox();
			this.tlpLexware = new TableLayoutPanel();
			this.lCompany = new Label();
			this.lArticleGroup = new Label();
			this.cbCompany = new ComboBox();
			this.cbArticleGroup = new ComboBox();
			this.bArticleGroup = new Button();
			this.pbLogo = new PictureBox();
			this.bDeleteDbLogin = new Button();
			this.lCustom = new Label();
			this.bCustom = new Button();
			this.lCustomFound = new Label();
			this.bCustomRequest = new Button();
			this.pSeparator = new Panel();
			this.gbImport.SuspendLayout();
			this.tlpImport.SuspendLayout();
			this.pPrice.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gbAlroTra.SuspendLayout();
			this.tlpAlroTra.SuspendLayout();
			this.gbLexware.SuspendLayout();
			this.tlpLexware.SuspendLayout();
			((ISupportInitialize)( this.pbLogo )).BeginInit();
			this.SuspendLayout();
			//
			// bReset
			//
			this.bReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bReset.Location = new Point( 174, 601 );
			this.bReset.Name = "bReset";
			this.bReset.Size = new Size( 75, 23 );
			this.bReset.TabIndex = 35;
			this.bReset.Text = "Rückgängig";
			this.bReset.UseVisualStyleBackColor = true;
			this.bReset.Click += new EventHandler( this.bReset_Click );
			//
			// bCancel
			//
			this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point( 93, 601 );
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size( 75, 23 );
			this.bCancel.TabIndex = 34;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new EventHandler( this.bCancel_Click );
			//
			// bOk
			//
			this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bOk.DialogResult = DialogResult.OK;
			this.bOk.Location = new Point( 12, 601 );
			this.bOk.Name = "bOk";
			this.bOk.Size = new Size( 75, 23 );
			this.bOk.TabIndex = 33;
			this.bOk.Text = "Ok";
			this.bOk.UseVisualStyleBackColor = true;
			this.bOk.Click += new EventHandler( this.bOk_Click );
			//
			// gbImport
			//
			this.gbImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbImport.Controls.Add( this.tlpImport );
			this.gbImport.Location = new Point( 12, 167 );
			this.gbImport.Name = "gbImport";
			this.gbImport.Size = new Size( 393, 393 );
			this.gbImport.TabIndex = 36;
			this.gbImport.TabStop = false;
			this.gbImport.Text = "Import";
			//
			// tlpImport
			//
			this.tlpImport.ColumnCount = 2;
			this.tlpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 100F ) );
			this.tlpImport.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			this.tlpImport.Controls.Add( this.pPrice, 1, 7 );
			this.tlpImport.Controls.Add( this.lPicture, 0, 9 );
			this.tlpImport.Controls.Add( this.cbArticleNo, 1, 1 );
			this.tlpImport.Controls.Add( this.lArticleNo, 0, 1 );
			this.tlpImport.Controls.Add( this.cbTextShortDesc, 1, 4 );
			this.tlpImport.Controls.Add( this.lTextShortDesc, 0, 4 );
			this.tlpImport.Controls.Add( this.cbSerialNumber, 1, 11 );
			this.tlpImport.Controls.Add( this.cbGrossProfit, 1, 12 );
			this.tlpImport.Controls.Add( this.cbGrossProfitType, 1, 13 );
			this.tlpImport.Controls.Add( this.lGrossProfitType, 0, 13 );
			this.tlpImport.Controls.Add( this.lGrossProfit, 0, 12 );
			this.tlpImport.Controls.Add( this.lSerialNumber, 0, 11 );
			this.tlpImport.Controls.Add( this.cbStockItem, 1, 10 );
			this.tlpImport.Controls.Add( this.lStockItem, 0, 10 );
			this.tlpImport.Controls.Add( this.cbMainBarcode, 1, 6 );
			this.tlpImport.Controls.Add( this.lMainBarcode, 0, 6 );
			this.tlpImport.Controls.Add( this.cbSuppliers, 1, 8 );
			this.tlpImport.Controls.Add( this.lProtocol, 0, 0 );
			this.tlpImport.Controls.Add( this.lPrice, 0, 7 );
			this.tlpImport.Controls.Add( this.cbTextLong, 1, 5 );
			this.tlpImport.Controls.Add( this.lTextLong, 0, 5 );
			this.tlpImport.Controls.Add( this.lWeight, 0, 2 );
			this.tlpImport.Controls.Add( this.lTextShort, 0, 3 );
			this.tlpImport.Controls.Add( this.cbWeight, 1, 2 );
			this.tlpImport.Controls.Add( this.cbTextShort, 1, 3 );
			this.tlpImport.Controls.Add( this.bProtocol, 1, 0 );
			this.tlpImport.Controls.Add( this.lSuppliers, 0, 8 );
			this.tlpImport.Controls.Add( this.lUsedArticles, 0, 14 );
			this.tlpImport.Controls.Add( this.chUsedArticles, 1, 14 );
			this.tlpImport.Controls.Add( this.panel1, 1, 9 );
			this.tlpImport.Dock = DockStyle.Top;
			this.tlpImport.Location = new Point( 3, 16 );
			this.tlpImport.Name = "tlpImport";
			this.tlpImport.RowCount = 15;
			for( int iRow = 0; iRow < 15; iRow++ )
				this.tlpImport.RowStyles.Add( new RowStyle( SizeType.Absolute, 25F ) );
			this.tlpImport.RowStyles.Add( new RowStyle( SizeType.Absolute, 20F ) );
			this.tlpImport.Size = new Size( 387, 374 );
			this.tlpImport.TabIndex = 2;
			//
			// pPrice
			//
			this.pPrice.Controls.Add( this.cbPriceGroup );
			this.pPrice.Controls.Add( this.cbPrice );
			this.pPrice.Dock = DockStyle.Fill;
			this.pPrice.Location = new Point( 100, 175 );
			this.pPrice.Margin = new Padding( 0 );
			this.pPrice.Name = "pPrice";
			this.pPrice.Size = new Size( 287, 25 );
			this.pPrice.TabIndex = 45;
			//
			// cbPriceGroup
			//
			this.cbPriceGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cbPriceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPriceGroup.FormattingEnabled = true;
			this.cbPriceGroup.Location = new Point( 191, 3 );
			this.cbPriceGroup.Name = "cbPriceGroup";
			this.cbPriceGroup.Size = new Size( 93, 21 );
			this.cbPriceGroup.TabIndex = 43;
			//
			// cbPrice
			//
			this.cbPrice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cbPrice.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPrice.FormattingEnabled = true;
			this.cbPrice.Location = new Point( 3, 3 );
			this.cbPrice.Name = "cbPrice";
			this.cbPrice.Size = new Size( 182, 21 );
			this.cbPrice.TabIndex = 42;
			//
			// lPicture
			//
			this.lPicture.Anchor = AnchorStyles.Left;
			this.lPicture.AutoSize = true;
			this.lPicture.Location = new Point( 3, 231 );
			this.lPicture.Name = "lPicture";
			this.lPicture.Size = new Size( 88, 13 );
			this.lPicture.TabIndex = 39;
			this.lPicture.Text = "Bild (Vorauswahl)";
			this.lPicture.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbArticleNo
			//
			this.cbArticleNo.Dock = DockStyle.Top;
			this.cbArticleNo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbArticleNo.FormattingEnabled = true;
			this.cbArticleNo.Location = new Point( 103, 28 );
			this.cbArticleNo.Name = "cbArticleNo";
			this.cbArticleNo.Size = new Size( 281, 21 );
			this.cbArticleNo.TabIndex = 38;
			//
			// lArticleNo
			//
			this.lArticleNo.Anchor = AnchorStyles.Left;
			this.lArticleNo.AutoSize = true;
			this.lArticleNo.Location = new Point( 3, 31 );
			this.lArticleNo.Name = "lArticleNo";
			this.lArticleNo.Size = new Size( 73, 13 );
			this.lArticleNo.TabIndex = 37;
			this.lArticleNo.Text = "Artikelnummer";
			this.lArticleNo.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbTextShortDesc
			//
			this.cbTextShortDesc.Dock = DockStyle.Top;
			this.cbTextShortDesc.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTextShortDesc.FormattingEnabled = true;
			this.cbTextShortDesc.Location = new Point( 103, 103 );
			this.cbTextShortDesc.Name = "cbTextShortDesc";
			this.cbTextShortDesc.Size = new Size( 281, 21 );
			this.cbTextShortDesc.TabIndex = 36;
			//
			// lTextShortDesc
			//
			this.lTextShortDesc.Anchor = AnchorStyles.Left;
			this.lTextShortDesc.AutoSize = true;
			this.lTextShortDesc.Location = new Point( 3, 106 );
			this.lTextShortDesc.Name = "lTextShortDesc";
			this.lTextShortDesc.Size = new Size( 89, 13 );
			this.lTextShortDesc.TabIndex = 35;
			this.lTextShortDesc.Text = "Kurzbezeichnung";
			this.lTextShortDesc.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbSerialNumber
			//
			this.cbSerialNumber.Dock = DockStyle.Top;
			this.cbSerialNumber.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbSerialNumber.FormattingEnabled = true;
			this.cbSerialNumber.Location = new Point( 103, 278 );
			this.cbSerialNumber.Name = "cbSerialNumber";
			this.cbSerialNumber.Size = new Size( 281, 21 );
			this.cbSerialNumber.TabIndex = 18;
			//
			// cbGrossProfit
			//
			this.cbGrossProfit.Dock = DockStyle.Top;
			this.cbGrossProfit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbGrossProfit.FormattingEnabled = true;
			this.cbGrossProfit.Location = new Point( 103, 303 );
			this.cbGrossProfit.Name = "cbGrossProfit";
			this.cbGrossProfit.Size = new Size( 281, 21 );
			this.cbGrossProfit.TabIndex = 19;
			//
			// cbGrossProfitType
			//
			this.cbGrossProfitType.Dock = DockStyle.Top;
			this.cbGrossProfitType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbGrossProfitType.FormattingEnabled = true;
			this.cbGrossProfitType.Location = new Point( 103, 328 );
			this.cbGrossProfitType.Name = "cbGrossProfitType";
			this.cbGrossProfitType.Size = new Size( 281, 21 );
			this.cbGrossProfitType.TabIndex = 20;
			this.cbGrossProfitType.SelectedIndexChanged += new EventHandler( this.cbGrossProfitType_SelectedIndexChanged );
			//
			// lGrossProfitType
			//
			this.lGrossProfitType.Anchor = AnchorStyles.Left;
			this.lGrossProfitType.AutoSize = true;
			this.lGrossProfitType.Location = new Point( 3, 331 );
			this.lGrossProfitType.Name = "lGrossProfitType";
			this.lGrossProfitType.Size = new Size( 74, 13 );
			this.lGrossProfitType.TabIndex = 32;
			this.lGrossProfitType.Text = "Rohertrag aus";
			this.lGrossProfitType.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lGrossProfit
			//
			this.lGrossProfit.Anchor = AnchorStyles.Left;
			this.lGrossProfit.AutoSize = true;
			this.lGrossProfit.Location = new Point( 3, 306 );
			this.lGrossProfit.Name = "lGrossProfit";
			this.lGrossProfit.Size = new Size( 54, 13 );
			this.lGrossProfit.TabIndex = 31;
			this.lGrossProfit.Text = "Rohertrag";
			this.lGrossProfit.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lSerialNumber
			//
			this.lSerialNumber.Anchor = AnchorStyles.Left;
			this.lSerialNumber.AutoSize = true;
			this.lSerialNumber.Location = new Point( 3, 281 );
			this.lSerialNumber.Name = "lSerialNumber";
			this.lSerialNumber.Size = new Size( 80, 13 );
			this.lSerialNumber.TabIndex = 30;
			this.lSerialNumber.Text = "Seriennummern";
			this.lSerialNumber.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbStockItem
			//
			this.cbStockItem.Dock = DockStyle.Top;
			this.cbStockItem.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbStockItem.FormattingEnabled = true;
			this.cbStockItem.Location = new Point( 103, 253 );
			this.cbStockItem.Name = "cbStockItem";
			this.cbStockItem.Size = new Size( 281, 21 );
			this.cbStockItem.TabIndex = 17;
			//
			// lStockItem
			//
			this.lStockItem.Anchor = AnchorStyles.Left;
			this.lStockItem.AutoSize = true;
			this.lStockItem.Location = new Point( 3, 256 );
			this.lStockItem.Name = "lStockItem";
			this.lStockItem.Size = new Size( 62, 13 );
			this.lStockItem.TabIndex = 28;
			this.lStockItem.Text = "Lagerartikel";
			this.lStockItem.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbMainBarcode
			//
			this.cbMainBarcode.Dock = DockStyle.Top;
			this.cbMainBarcode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbMainBarcode.FormattingEnabled = true;
			this.cbMainBarcode.Location = new Point( 103, 153 );
			this.cbMainBarcode.Name = "cbMainBarcode";
			this.cbMainBarcode.Size = new Size( 281, 21 );
			this.cbMainBarcode.TabIndex = 14;
			//
			// lMainBarcode
			//
			this.lMainBarcode.Anchor = AnchorStyles.Left;
			this.lMainBarcode.AutoSize = true;
			this.lMainBarcode.Location = new Point( 3, 156 );
			this.lMainBarcode.Name = "lMainBarcode";
			this.lMainBarcode.Size = new Size( 75, 13 );
			this.lMainBarcode.TabIndex = 26;
			this.lMainBarcode.Text = "Hauptbarcode";
			this.lMainBarcode.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbSuppliers
			//
			this.cbSuppliers.Dock = DockStyle.Top;
			this.cbSuppliers.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbSuppliers.FormattingEnabled = true;
			this.cbSuppliers.Location = new Point( 103, 203 );
			this.cbSuppliers.Name = "cbSuppliers";
			this.cbSuppliers.Size = new Size( 281, 21 );
			this.cbSuppliers.TabIndex = 16;
			//
			// lProtocol
			//
			this.lProtocol.Anchor = AnchorStyles.Left;
			this.lProtocol.AutoSize = true;
			this.lProtocol.Location = new Point( 3, 6 );
			this.lProtocol.Name = "lProtocol";
			this.lProtocol.Size = new Size( 41, 13 );
			this.lProtocol.TabIndex = 23;
			this.lProtocol.Text = "evbenia://";
			this.lProtocol.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lPrice
			//
			this.lPrice.Anchor = AnchorStyles.Left;
			this.lPrice.AutoSize = true;
			this.lPrice.Location = new Point( 3, 181 );
			this.lPrice.Name = "lPrice";
			this.lPrice.Size = new Size( 81, 13 );
			this.lPrice.TabIndex = 21;
			this.lPrice.Text = "VK-Preis pro St.";
			this.lPrice.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbTextLong
			//
			this.cbTextLong.Dock = DockStyle.Top;
			this.cbTextLong.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTextLong.FormattingEnabled = true;
			this.cbTextLong.Location = new Point( 103, 128 );
			this.cbTextLong.Name = "cbTextLong";
			this.cbTextLong.Size = new Size( 281, 21 );
			this.cbTextLong.TabIndex = 13;
			//
			// lTextLong
			//
			this.lTextLong.Anchor = AnchorStyles.Left;
			this.lTextLong.AutoSize = true;
			this.lTextLong.Location = new Point( 3, 131 );
			this.lTextLong.Name = "lTextLong";
			this.lTextLong.Size = new Size( 48, 13 );
			this.lTextLong.TabIndex = 6;
			this.lTextLong.Text = "Langtext";
			this.lTextLong.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lWeight
			//
			this.lWeight.Anchor = AnchorStyles.Left;
			this.lWeight.AutoSize = true;
			this.lWeight.Location = new Point( 3, 56 );
			this.lWeight.Name = "lWeight";
			this.lWeight.Size = new Size( 46, 13 );
			this.lWeight.TabIndex = 1;
			this.lWeight.Text = "Gewicht";
			this.lWeight.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lTextShort
			//
			this.lTextShort.Anchor = AnchorStyles.Left;
			this.lTextShort.AutoSize = true;
			this.lTextShort.Location = new Point( 3, 81 );
			this.lTextShort.Name = "lTextShort";
			this.lTextShort.Size = new Size( 45, 13 );
			this.lTextShort.TabIndex = 3;
			this.lTextShort.Text = "Kurztext";
			this.lTextShort.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbWeight
			//
			this.cbWeight.Dock = DockStyle.Top;
			this.cbWeight.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbWeight.FormattingEnabled = true;
			this.cbWeight.Location = new Point( 103, 53 );
			this.cbWeight.Name = "cbWeight";
			this.cbWeight.Size = new Size( 281, 21 );
			this.cbWeight.TabIndex = 11;
			//
			// cbTextShort
			//
			this.cbTextShort.Dock = DockStyle.Top;
			this.cbTextShort.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTextShort.FormattingEnabled = true;
			this.cbTextShort.Location = new Point( 103, 78 );
			this.cbTextShort.Name = "cbTextShort";
			this.cbTextShort.Size = new Size( 281, 21 );
			this.cbTextShort.TabIndex = 12;
			//
			// bProtocol
			//
			this.bProtocol.Location = new Point( 103, 3 );
			this.bProtocol.Name = "bProtocol";
			this.bProtocol.Size = new Size( 152, 19 );
			this.bProtocol.TabIndex = 10;
			this.bProtocol.Text = "Jetzt Protokoll zuordnen";
			this.bProtocol.UseVisualStyleBackColor = true;
			this.bProtocol.Click += new EventHandler( this.bProtocol_Click );
			//
			// lSuppliers
			//
			this.lSuppliers.Anchor = AnchorStyles.Left;
			this.lSuppliers.AutoSize = true;
			this.lSuppliers.Location = new Point( 3, 206 );
			this.lSuppliers.Name = "lSuppliers";
			this.lSuppliers.Size = new Size( 60, 13 );
			this.lSuppliers.TabIndex = 24;
			this.lSuppliers.Text = "Lieferanten";
			this.lSuppliers.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lUsedArticles
			//
			this.lUsedArticles.Anchor = AnchorStyles.Left;
			this.lUsedArticles.AutoSize = true;
			this.lUsedArticles.Location = new Point( 3, 356 );
			this.lUsedArticles.Name = "lUsedArticles";
			this.lUsedArticles.Size = new Size( 92, 13 );
			this.lUsedArticles.TabIndex = 33;
			this.lUsedArticles.Text = "Gebrauchte Ware";
			this.lUsedArticles.TextAlign = ContentAlignment.MiddleLeft;
			//
			// chUsedArticles
			//
			this.chUsedArticles.Anchor = AnchorStyles.Left;
			this.chUsedArticles.AutoSize = true;
			this.chUsedArticles.Location = new Point( 103, 354 );
			this.chUsedArticles.Name = "chUsedArticles";
			this.chUsedArticles.Size = new Size( 133, 17 );
			this.chUsedArticles.TabIndex = 34;
			this.chUsedArticles.Text = "Preise berücksichtigen";
			this.chUsedArticles.UseVisualStyleBackColor = true;
			//
			// panel1
			//
			this.panel1.Controls.Add( this.chPictureNew );
			this.panel1.Controls.Add( this.cbPicture );
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point( 100, 225 );
			this.panel1.Margin = new Padding( 0 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size( 287, 25 );
			this.panel1.TabIndex = 40;
			//
			// chPictureNew
			//
			this.chPictureNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chPictureNew.AutoSize = true;
			this.chPictureNew.Location = new Point( 191, 5 );
			this.chPictureNew.Name = "chPictureNew";
			this.chPictureNew.Size = new Size( 93, 17 );
			this.chPictureNew.TabIndex = 41;
			this.chPictureNew.Text = "Neue anlegen";
			this.chPictureNew.UseVisualStyleBackColor = true;
			//
			// cbPicture
			//
			this.cbPicture.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cbPicture.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPicture.FormattingEnabled = true;
			this.cbPicture.Location = new Point( 3, 3 );
			this.cbPicture.Name = "cbPicture";
			this.cbPicture.Size = new Size( 182, 21 );
			this.cbPicture.TabIndex = 40;
			this.cbPicture.SelectedIndexChanged += new EventHandler( this.cbPicture_SelectedIndexChanged );
			//
			// gbAlroTra
			//
			this.gbAlroTra.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbAlroTra.Controls.Add( this.tlpAlroTra );
			this.gbAlroTra.Location = new Point( 12, 42 );
			this.gbAlroTra.Name = "gbAlroTra";
			this.gbAlroTra.Size = new Size( 393, 44 );
			this.gbAlroTra.TabIndex = 37;
			this.gbAlroTra.TabStop = false;
			this.gbAlroTra.Text = "AlroTra";
			//
			// tlpAlroTra
			//
			this.tlpAlroTra.ColumnCount = 2;
			this.tlpAlroTra.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 100F ) );
			this.tlpAlroTra.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			this.tlpAlroTra.Controls.Add( this.lAPI_Key, 0, 0 );
			this.tlpAlroTra.Controls.Add( this.tbAPI_Key, 1, 0 );
			this.tlpAlroTra.Dock = DockStyle.Top;
			this.tlpAlroTra.Location = new Point( 3, 16 );
			this.tlpAlroTra.Name = "tlpAlroTra";
			this.tlpAlroTra.RowCount = 1;
			this.tlpAlroTra.RowStyles.Add( new RowStyle( SizeType.Absolute, 25F ) );
			this.tlpAlroTra.Size = new Size( 387, 24 );
			this.tlpAlroTra.TabIndex = 0;
			//
			// lAPI_Key
			//
			this.lAPI_Key.Anchor = AnchorStyles.Left;
			this.lAPI_Key.AutoSize = true;
			this.lAPI_Key.Location = new Point( 3, 6 );
			this.lAPI_Key.Name = "lAPI_Key";
			this.lAPI_Key.Size = new Size( 45, 13 );
			this.lAPI_Key.TabIndex = 0;
			this.lAPI_Key.Text = "API Key";
			this.lAPI_Key.TextAlign = ContentAlignment.MiddleLeft;
			//
			// tbAPI_Key
			//
			this.tbAPI_Key.Dock = DockStyle.Top;
			this.tbAPI_Key.Location = new Point( 103, 3 );
			this.tbAPI_Key.Name = "tbAPI_Key";
			this.tbAPI_Key.Size = new Size( 281, 20 );
			this.tbAPI_Key.TabIndex = 4;
			//
			// gbLexware
			//
			this.gbLexware.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbLexware.Controls.Add( this.tlpLexware );
			this.gbLexware.Location = new Point( 12, 92 );
			this.gbLexware.Name = "gbLexware";
			this.gbLexware.Size = new Size( 393, 69 );
			this.gbLexware.TabIndex = 38;
			this.gbLexware.TabStop = false;
			this.gbLexware.Text = "Lexware";
			//
			// tlpLexware
			//
			this.tlpLexware.ColumnCount = 3;
			this.tlpLexware.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 100F ) );
			this.tlpLexware.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			this.tlpLexware.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 30F ) );
			this.tlpLexware.Controls.Add( this.lCompany, 0, 0 );
			this.tlpLexware.Controls.Add( this.lArticleGroup, 0, 1 );
			this.tlpLexware.Controls.Add( this.cbCompany, 1, 0 );
			this.tlpLexware.Controls.Add( this.cbArticleGroup, 1, 1 );
			this.tlpLexware.Controls.Add( this.bArticleGroup, 2, 1 );
			this.tlpLexware.Dock = DockStyle.Top;
			this.tlpLexware.Location = new Point( 3, 16 );
			this.tlpLexware.Name = "tlpLexware";
			this.tlpLexware.RowCount = 2;
			this.tlpLexware.RowStyles.Add( new RowStyle( SizeType.Absolute, 25F ) );
			this.tlpLexware.RowStyles.Add( new RowStyle( SizeType.Absolute, 25F ) );
			this.tlpLexware.Size = new Size( 387, 49 );
			this.tlpLexware.TabIndex = 1;
			//
			// lCompany
			//
			this.lCompany.Anchor = AnchorStyles.Left;
			this.lCompany.AutoSize = true;
			this.lCompany.Location = new Point( 3, 6 );
			this.lCompany.Name = "lCompany";
			this.lCompany.Size = new Size( 32, 13 );
			this.lCompany.TabIndex = 1;
			this.lCompany.Text = "Firma";
			this.lCompany.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lArticleGroup
			//
			this.lArticleGroup.Anchor = AnchorStyles.Left;
			this.lArticleGroup.AutoSize = true;
			this.lArticleGroup.Location = new Point( 3, 31 );
			this.lArticleGroup.Name = "lArticleGroup";
			this.lArticleGroup.Size = new Size( 72, 13 );
			this.lArticleGroup.TabIndex = 3;
			this.lArticleGroup.Text = "Warengruppe";
			this.lArticleGroup.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cbCompany
			//
			this.cbCompany.Dock = DockStyle.Top;
			this.cbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbCompany.FormattingEnabled = true;
			this.cbCompany.Location = new Point( 103, 3 );
			this.cbCompany.Name = "cbCompany";
			this.cbCompany.Size = new Size( 251, 21 );
			this.cbCompany.TabIndex = 1;
			this.cbCompany.SelectedIndexChanged += new EventHandler( this.cbCompany_SelectedIndexChanged );
			//
			// cbArticleGroup
			//
			this.cbArticleGroup.Dock = DockStyle.Top;
			this.cbArticleGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbArticleGroup.FormattingEnabled = true;
			this.cbArticleGroup.Location = new Point( 103, 28 );
			this.cbArticleGroup.Name = "cbArticleGroup";
			this.cbArticleGroup.Size = new Size( 251, 21 );
			this.cbArticleGroup.TabIndex = 2;
			//
			// bArticleGroup
			//
			this.bArticleGroup.Location = new Point( 360, 28 );
			this.bArticleGroup.Name = "bArticleGroup";
			this.bArticleGroup.Size = new Size( 24, 19 );
			this.bArticleGroup.TabIndex = 3;
			this.bArticleGroup.Text = "→";
			this.bArticleGroup.UseVisualStyleBackColor = true;
			this.bArticleGroup.Click += new EventHandler( this.bArticleGroup_Click );
			//
			// pbLogo
			//
			this.pbLogo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pbLogo.BackgroundImage = (Image)resources.GetObject( "pbLogo.BackgroundImage" );
			this.pbLogo.BackgroundImageLayout = ImageLayout.Center;
			this.pbLogo.InitialImage = null;
			this.pbLogo.Location = new Point( 0, 2 );
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new Size( 417, 34 );
			this.pbLogo.TabIndex = 39;
			this.pbLogo.TabStop = false;
			//
			// bDeleteDbLogin
			//
			this.bDeleteDbLogin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bDeleteDbLogin.Location = new Point( 298, 601 );
			this.bDeleteDbLogin.Name = "bDeleteDbLogin";
			this.bDeleteDbLogin.Size = new Size( 107, 23 );
			this.bDeleteDbLogin.TabIndex = 40;
			this.bDeleteDbLogin.Text = "DB Login löschen";
			this.bDeleteDbLogin.UseVisualStyleBackColor = true;
			this.bDeleteDbLogin.Click += new EventHandler( this.bDeleteDbLogin_Click );
			//
			// lCustom
			//
			this.lCustom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lCustom.AutoSize = true;
			this.lCustom.Location = new Point( 18, 571 );
			this.lCustom.Name = "lCustom";
			this.lCustom.Size = new Size( 77, 13 );
			this.lCustom.TabIndex = 41;
			this.lCustom.Text = "Feldzuordnung";
			//
			// bCustom
			//
			this.bCustom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bCustom.Location = new Point( 101, 566 );
			this.bCustom.Name = "bCustom";
			this.bCustom.Size = new Size( 75, 23 );
			this.bCustom.TabIndex = 42;
			this.bCustom.Text = "Importieren";
			this.bCustom.UseVisualStyleBackColor = true;
			this.bCustom.Click += new EventHandler( this.bCustom_Click );
			//
			// lCustomFound
			//
			this.lCustomFound.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lCustomFound.AutoSize = true;
			this.lCustomFound.Location = new Point( 182, 571 );
			this.lCustomFound.Name = "lCustomFound";
			this.lCustomFound.Size = new Size( 16, 13 );
			this.lCustomFound.TabIndex = 43;
			this.lCustomFound.Text = "...";
			//
			// bCustomRequest
			//
			this.bCustomRequest.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bCustomRequest.Location = new Point( 303, 566 );
			this.bCustomRequest.Name = "bCustomRequest";
			this.bCustomRequest.Size = new Size( 102, 23 );
			this.bCustomRequest.TabIndex = 44;
			this.bCustomRequest.Text = "Anfrage erstellen";
			this.bCustomRequest.UseVisualStyleBackColor = true;
			this.bCustomRequest.Click += new EventHandler( this.bCustomRequest_Click );
			//
			// pSeparator
			//
			this.pSeparator.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.pSeparator.BackColor = SystemColors.ControlText;
			this.pSeparator.Location = new Point( 12, 594 );
			this.pSeparator.Name = "pSeparator";
			this.pSeparator.Size = new Size( 393, 1 );
			this.pSeparator.TabIndex = 50;
			//
			// fConfig
			//
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new Size( 417, 648 );
			this.Controls.Add( this.pSeparator );
			this.Controls.Add( this.bCustomRequest );
			this.Controls.Add( this.lCustomFound );
			this.Controls.Add( this.bCustom );
			this.Controls.Add( this.lCustom );
			this.Controls.Add( this.bDeleteDbLogin );
			this.Controls.Add( this.pbLogo );
			this.Controls.Add( this.gbLexware );
			this.Controls.Add( this.gbAlroTra );
			this.Controls.Add( this.gbImport );
			this.Controls.Add( this.bReset );
			this.Controls.Add( this.bCancel );
			this.Controls.Add( this.bOk );
			this.MaximumSize = new Size( 65536, 675 );
			this.MinimumSize = new Size( 425, 675 );
			this.Name = "fConfig";
			this.Text = "fConfig";
			this.FormClosing += new FormClosingEventHandler( this.fConfig_FormClosing );
			this.Shown += new EventHandler( this.fConfig_Shown );
			this.gbImport.ResumeLayout( false );
			this.tlpImport.ResumeLayout( false );
			this.tlpImport.PerformLayout();
			this.pPrice.ResumeLayout( false );
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			this.gbAlroTra.ResumeLayout( false );
			this.tlpAlroTra.ResumeLayout( false );
			this.tlpAlroTra.PerformLayout();
			this.gbLexware.ResumeLayout( false );
			this.tlpLexware.ResumeLayout( false );
			this.tlpLexware.PerformLayout();
			((ISupportInitialize)( this.pbLogo )).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
