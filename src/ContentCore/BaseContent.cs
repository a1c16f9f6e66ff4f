/*
 * Defines the operations every parameter panel provides, so MainForm's buttons and manual send can
 * drive a panel without knowing its type. SendManua is one static flag shared by all panels.
 */
using System.Windows.Forms;

namespace ContentCore
{
    /// <summary>
    /// 模块参数面板的基类，主窗口通过它调用面板的各项功能
    /// </summary>
    public abstract class BaseContent : UserControl
    {
        /// <summary>
        /// 用户手动发送后置位，面板收到模块的握手"a"时读取并清除
        /// </summary>
        public static bool SendManua = false;

        public abstract void OpenPort();
        public abstract void ClosePort();
        public abstract void SendFromUI(string msg, bool hex = false);
        public abstract void ExportParams(string path);
        public abstract void ImportParams(string path);
        public abstract void QueryParam();
        public abstract void SetParam();
    }
}
