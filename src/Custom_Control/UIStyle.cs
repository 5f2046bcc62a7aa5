using System.Windows.Forms;
namespace Custom_Control
{
    public static class UIStyle
    {
        /// <summary>
        /// 设置窗体的统一风格
        /// </summary>
        public static void UIStyle_Setting(Form form)
        {
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowIcon = false;
        }
    }
}
