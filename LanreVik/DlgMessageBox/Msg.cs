/*
 * Static helpers show modal message boxes with fixed captions. ShowInfo and both ShowError
 * overloads go through Show, which shows nothing when Program.m_bUnattended is set.
 */
using System;
using System.Windows.Forms;

namespace LanreVik.DlgMessageBox
{
	class Msg
	{
		public static void Show(string i_sMessage, string i_sCaption, Form i_rForm = null)
		{
			if (Program.m_bUnattended)
				return;
			// With a form, the box is shown with that form as its owner; otherwise no owner is
			// passed.
			if (i_rForm != null)
				MessageBox.Show(i_rForm, i_sMessage, i_sCaption);
			else
				MessageBox.Show(i_sMessage, i_sCaption);
			return;
		}

		public static void ShowInfo(string i_sMessage)
		{
			Show(i_sMessage, "Info");
		}

		public static void ShowError(string i_sMessage, Form i_rForm = null)
		{
			Show(i_sMessage, "Fehler", i_rForm);
		}

		public static void ShowError(Exception e, Form i_rForm = null)
		{
			Show(e.ToString(), "Ausnahmefehler", i_rForm);
		}

		public static bool ShowQuestion(string i_sMessage, bool i_bDefault=false)
		{
			// When unattended, no question is asked and the caller's default is returned;
			// otherwise only a Yes click gives true.
			if (!Program.m_bUnattended)
				return MessageBox.Show( i_sMessage, "Nachfrage", MessageBoxButtons.YesNo) == DialogResult.Yes;
			return i_bDefault;
		}
	}
}
