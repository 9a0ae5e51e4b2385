using System;

namespace DortaNex
{
    /// <summary>
    /// Receives the messages of xLx; set by the program with xLx.SetMessageHandler.
    /// </summary>
    public interface iMessageHandler
    {
        void ShowInfo(string i_sInfo);
        void ShowError(string i_sError);
        void ShowError(Exception e);
        void LogDebug(string i_sDebug);
    }
}
