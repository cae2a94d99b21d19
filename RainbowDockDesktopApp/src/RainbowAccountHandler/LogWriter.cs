/*
 * Turns Rainbow SDK callback results into log lines for diagnosis. Log_ChannelMemberCallBack logs
 * the success flag, then three lines: the exception message and text, the inner exception message
 * and text, and the incorrect-use error. Each field is read in its own try, so a null part leaves
 * an empty slot rather than stopping the other lines. TransCallBack applies the same idea to a
 * boolean callback and tags each line with the active and held call ids.
 */
namespace RainbowDockDesktopApp.RainbowAccountHandler
{
    using LogApp;
    using Rainbow.Model;
    using System;
    using System.Collections.Generic;

    public class LogWriter
    {
        public static void Log_ChannelMemberCallBack(String Method, String ChannelName, Rainbow.SdkResult<System.Collections.Generic.List<Rainbow.Model.ChannelMember>> callback)
        {
            try
            {
                // Result is dereferenced directly here, so a null Result sends control to the
                // outer catch and none of the following lines are written.
                Log4Net.WriteLog("Method: [ " + Method + " ] Callback. Channel: [ " + ChannelName + " ]. ChannelMemberCallBack Success: [ " + callback.Result.Success + " ] ", LogType.INFO);
                try
                {
                    String strErrMessage = String.Empty;
                    try
                    {
                        // When ExceptionError is null, this throws and the empty catch leaves
                        // strErrMessage empty, so a successful result still logs a line with blank
                        // fields.
                        if (!String.IsNullOrWhiteSpace(callback.Result.ExceptionError.Message))
                        {
                            strErrMessage = callback.Result.ExceptionError.Message;
                        }
                    }
                    catch (Exception) { }
                    String strErrException = String.Empty;
                    try
                    {
                        if (callback.Result.ExceptionError != null)
                        {
                            strErrException = callback.Result.ExceptionError.ToString();
                        }
                    }
                    catch (Exception) { }
                    Log4Net.WriteLog("Method: [ " + Method + " ] Callback. Channel: [ " + ChannelName + " ]. Result.ExceptionError.Message [ " + strErrMessage + " ] ExceptionError [ " + strErrException + " ] ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    String strErrMessage = String.Empty;
                    try
                    {
                        // Reading through ExceptionError means a null ExceptionError and a null
                        // InnerException give the same empty text.
                        if (callback.Result.ExceptionError.InnerException != null)
                        {
                            strErrMessage = callback.Result.ExceptionError.InnerException.ToString();
                        }
                    }
                    catch (Exception) { }
                    String strIErrMessage = String.Empty;
                    try
                    {
                        if (!String.IsNullOrWhiteSpace(callback.Result.ExceptionError.InnerException.Message))
                        {
                            strIErrMessage = callback.Result.ExceptionError.InnerException.Message;
                        }
                    }
                    catch (Exception) { }
                    Log4Net.WriteLog("Method: [ " + Method + " ] Callback. Channel: [ " + ChannelName + " ]. Result.ExceptionError.InnerException.Message [ " + strIErrMessage + " ] .InnerException [ " + strErrMessage + " ] ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    String strScrErrMessage = String.Empty;
                    try
                    {
                        // IncorrectUseError is logged both as its full ToString and as its
                        // ErrorMsg. Either stays empty when the object or the message is missing.
                        if (callback.Result.IncorrectUseError != null)
                        {
                            strScrErrMessage = callback.Result.IncorrectUseError.ToString();
                        }
                    }
                    catch (Exception) { }

                    String strScrMessage = String.Empty;
                    try
                    {
                        if (!String.IsNullOrWhiteSpace(callback.Result.IncorrectUseError.ErrorMsg))
                        {
                            strScrMessage = callback.Result.IncorrectUseError.ErrorMsg;
                        }
                    }
                    catch (Exception) { }
                    Log4Net.WriteLog("Method: [ " + Method + " ] Callback. Channel: [ " + ChannelName + " ]. Result.IncorrectUseError.ErrorMsg [ " + strScrMessage + " ] . Result.IncorrectUseError [ " + strScrErrMessage + " ] ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void TransCallBack(String Active_CallId, String Held_CallId, Rainbow.SdkResult<bool> callback)
        {
            try
            {
                try
                {
                    // Each value is logged in its own try, so a null Data only loses this line and
                    // the success and error lines are still attempted.
                    Log4Net.WriteLog(" TransCallBack Responce: callback.Result.Data [ " + callback.Data.ToString() + " ] Active_CallId [ " + Active_CallId + " ] Held_CallId [ " + Held_CallId + " ]  ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    Log4Net.WriteLog(" TransCallBack Responce: callback.Result.Success [ " + callback.Result.Success + " ]  Active_CallId [ " + Active_CallId + " ] Held_CallId [ " + Held_CallId + " ] ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
                try
                {
                    // Throws when IncorrectUseError is null. The catch logs the exception instead
                    // of the message.
                    Log4Net.WriteLog("  TransCallBack Responce: Result.IncorrectUseError.ErrorMsg [ " + callback.Result.IncorrectUseError.ErrorMsg + " ]  Active_CallId [ " + Active_CallId + " ] Held_CallId [ " + Held_CallId + " ] ", LogType.INFO);
                }
                catch (Exception ex)
                {
                    Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

    }
}
