using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// 面板使用的文本框
    /// </summary>
    public class TextBoxUi : TextBox
    {
    }
}
