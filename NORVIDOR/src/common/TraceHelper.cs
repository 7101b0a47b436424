/*
 * Writes errors and messages through an NLog logger, and adds or removes one file-backed listener
 * on the shared Trace listener collection according to a config flag. Write logs an exception and
 * every nested inner exception at error level and logs a string at info level. The listener is
 * created once, when the class is first used, and is closed when error logging is turned off.
 */
using System;
using System.Diagnostics;
using System.IO;
using NLog;
using Logger = NLog.Logger;

namespace NORVIDOR.common
{
    public static class TraceHelper
    {
        private const string LogFileName = "NORVIDOR_Error_Log.txt";
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Relative file name, so the listener's file resolves against the process's current
        /// directory and not the folder that BuildLogFileName is given.
        /// </summary>
        private static TraceListener _errorTraceListener = new TextWriterTraceListener(LogFileName);

        public static void ActivateErrorLoggingIfNecessary(NorvoNia config, bool writeActivationChangedToLogfile)
        {
            // Adds the listener when the config asks for error logging; otherwise removes and
            // closes it when it is registered.
            if(config.errorLoggingActivated)
            {
                // The Contains check keeps the same listener from being registered twice when the
                // config is applied again.
                if(!Trace.Listeners.Contains(_errorTraceListener)) Trace.Listeners.Add(_errorTraceListener);
            }
            else if(Trace.Listeners.Contains(_errorTraceListener))
            {
                // The message goes out before the listener is removed and closed.
                if(writeActivationChangedToLogfile) Write("ErrorLogging deactivated.");
                Trace.Listeners.Remove(_errorTraceListener);
                _errorTraceListener.Close();
            }
        }

        /// <summary>
        /// Returns the bare file name when the folder is null or empty; otherwise it joins the two,
        /// so folder "logs" gives "logs\NORVIDOR_Error_Log.txt" on Windows.
        /// </summary>
        public static string BuildLogFileName(string applicationDataFolder)
        {
            if (!String.IsNullOrEmpty(applicationDataFolder))
                return Path.Combine(applicationDataFolder, LogFileName);
            return LogFileName;
        }

        public static void Write(object obj)
        {
            if(obj is Exception)
            {
                var ex = obj as Exception;
                Logger.Error("Error Occured. Message: {0}, Source: {1}, StackTrace: {2}", ex.Message, ex.Source, ex.StackTrace);
                // Walks the InnerException chain until it reaches null and writes one tab-indented
                // error entry for each level.
                for(var innerEx = ex.InnerException; innerEx!=null; innerEx = innerEx.InnerException)
                    Logger.Error("\tInnerException: Message: {0}, Source: {1}, StackTrace: {2}", innerEx.Message, innerEx.Source, innerEx.StackTrace);
            }
            // This is a separate if, not an else; null and objects that are neither an Exception
            // nor a string are dropped without any log entry.
            if(obj is String)
            {
                var message = obj as String;
                Logger.Info("Message: {0}", message);
            }
        }
    }
}
