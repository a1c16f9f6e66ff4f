/*
 * Log kinds; MainForm.Trace rewrites 串口未打开 as Error with fixed text.
 */
namespace ContentCore.Events
{
    public enum TraceType
    {
        Message,
        Warning,
        Error,
        Fail,
        串口未打开
    }
}
