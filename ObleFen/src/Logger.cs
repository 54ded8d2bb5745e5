using log4net;
using System;
using System.Windows.Forms;

namespace ObleFen
{
    /// <summary>
    /// Handlers receive the raw error message; ErrorLog discards the bool they return.
    /// </summary>
    public delegate bool Del_UploadLogHandler(object message);

    public class Logger
    {
        /// <summary>
        /// Each logger is fetched once by name when the type initializes, so output is routed only
        /// if the log4net configuration defines loggers with these exact names.
        /// </summary>
        private static readonly ILog Error_Logger = LogManager.GetLogger("Error_Logger");
        private static readonly ILog Sys_Logger = LogManager.GetLogger("Sys_Logger");

        private static readonly ILog Socket_Logger = LogManager.GetLogger("Socket_Logger");

        private static readonly ILog VeldaVoLogger = LogManager.GetLogger("Machine_Logger");
        private static readonly ILog ZalroLioLogger = LogManager.GetLogger("Software_Logger");

        public static event Del_UploadLogHandler ErrHandler;

        public static void ErrorLog(object message)
        {
            // The null check skips raising the event when nothing has subscribed; if a handler
            // throws, the exception escapes before Error_Logger writes the message.
            if (ErrHandler != null)
            {
                ErrHandler(message);
            }
            Error_Logger.Error(message);
        }

        public static void SystemInfoLog(object message)
        {
            Sys_Logger.Info(message);
        }
        public static void SystemDebugLog(object message)
        {
            Sys_Logger.Debug(message);
        }

        public static void SocketInfoLog(object message)
        {
            Socket_Logger.Info(message);
        }
        public static void SocketDebugLog(object message)
        {
            Socket_Logger.Debug(message);
        }

        public static void MachineInfoLog(object message)
        {
            VeldaVoLogger.Info(message);
        }

        public static void MachineDebugLog(object message)
        {
            VeldaVoLogger.Debug(message);
        }

        public static void SoftwareInfoLog(object message)
        {
            ZalroLioLogger.Info(message);
        }

        public static void SoftwareDebugLog(object message)
        {
            ZalroLioLogger.Debug(message);
        }

        /// <summary>
        /// ToString includes the exception type, message and stack trace, so the error log keeps
        /// the full trace of unhandled UI-thread exceptions.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Logger.ErrorLog(e.Exception.ToString());
        }

        /// <summary>
        /// Attach before Application.Run so no exception is missed; each extra call adds another
        /// subscription, logging every exception once more.
        /// </summary>
        public static void Listen()
        {
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
        }
    }


}
