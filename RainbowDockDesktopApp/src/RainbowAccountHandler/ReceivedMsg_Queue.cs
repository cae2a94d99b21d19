/*
 * Holds one received message text paired with its creation time, in public fields that the
 * constructor fills.
 */
namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    #region Using Directives.
    using System;
    #endregion
    public class ReceivedMsg_Queue
    {
        #region Public Attributes.
        /// <summary>
        /// This DateTime.Now initializer runs first and is then overwritten by the constructor's
        /// argument.
        /// </summary>
        public DateTime Creation = DateTime.Now;
        public string Msg = string.Empty;
        #endregion
        public ReceivedMsg_Queue(string _Msg, DateTime _Creation)
        {
            try
            {
                this.Creation = _Creation;
                this.Msg = _Msg;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
    }
}
