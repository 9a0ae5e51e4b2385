/*
 * MsgHandler implements iMessageHandler without dialogs. Info and error text is passed to
 * Program.Print. Debug lines are kept in memory only if debug mode was chosen in the constructor,
 * and GetDebug reads them back.
 */
using System;

using System.Collections.Generic;

using DortaNex;

namespace LanreVik.DlgMessageBox
{
    internal class MsgHandler : iMessageHandler
    {
        private bool m_bDebug;
        private List<string> m_saDebug = new List<string>();

        public MsgHandler(bool i_bDebug = false)
        {
            m_bDebug = i_bDebug;
        }

        public void ShowInfo(string i_sInfo)
        {
            Program.Print(i_sInfo);
        }

        public void ShowError(string i_sError)
        {
            Program.Print(i_sError);
        }

        public void ShowError(Exception e)
        {
            Program.Print(e.ToString());
        }

        public void LogDebug(string i_sDebug)
        {
            // With debug off, messages are dropped, so GetDebug then returns an empty array.
            if (m_bDebug)
                m_saDebug.Add(i_sDebug);
        }

        public string[] GetDebug()
        {
            // ToArray returns a new array, so later LogDebug calls do not change an array that has
            // already been returned.
            return m_saDebug.ToArray();
        }
    }
}
