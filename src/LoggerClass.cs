/*
 * Routes informational messages to a single NLog logger created once for the class.
 */
using NLog;

namespace TableClock
{
    /// <summary>
    /// NLogへの窓口。出力先はNLog.configで指定する。
    /// </summary>
    public class LoggerClass
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public static void NLogInfo(string msg)
        {
            _logger.Info(msg);
        }
    }
}
