/*
 * Logging contract implemented by MainForm and the tests' ListLogger.
 */
using ContentCore.Events;

namespace ContentCore.Abstracts
{
    /// <summary>
    /// 文本日志，任何线程都可以调用
    /// </summary>
    public interface ISimpleLogger
    {
        void Trace(string msg, TraceType type);
    }
}
