using System.Windows;

namespace RalroRa.CommonControls.Notification
{
    /// <summary>
    /// NotificationWindow.xaml 的交互逻辑
    /// </summary>
    public partial class NotificationWindow : Window
    {
        // 构造函数 - 初始化组件
        public NotificationWindow()
        {
            // Loads the Grid layout from NotificationWindow.xaml; without it the window stays
            // empty.
            InitializeComponent();
        }
    }
}
