/*
 * Log verbosity; ClientConfig.LogLevel maps variable values "1" to "3" onto Info, Trace and Debug.
 */
namespace De.Elranix.Core.Connect.Util
{
    public enum LoggerLevel
    {
        Off,
        Info,
        Trace,
        Debug,
    }
}
