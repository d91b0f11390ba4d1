/*
 * Shows the About window. The constructor puts the executing assembly's version into tbVersion.
 * Two link handlers open addresses read from application settings. Pressing the left mouse button
 * on a label drags the borderless window. A close image switches between two pack images as the
 * pointer enters and leaves it, and a click hides the window.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace iOrder
{
    /// <summary>
    /// 关于窗口
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            tbVersion.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version;
        }
        #region 链接
        private void privacy_Click(object sender, RoutedEventArgs e)
        {
            // Process.Start with a link string lets the system's default handler open it, so the
            // link opens in the browser.
            System.Diagnostics.Process.Start(Properties.Settings.Default.iOrderPrivacy);
        }

        private void sina_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Settings.Default.MinerSina);
        }
        #endregion
        #region 拖动窗口
        private void Label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is down, which is why it is called from
            // MouseLeftButtonDown.
            this.DragMove();
        }
        #endregion
        #region 关闭按钮
        private void image1_MouseEnter(object sender, MouseEventArgs e)
        {
            String str = "Pack://application:,,,/Images/sysbtn/白.png";
            // The pack URI loads an image built into the application, not a file on disk.
            image1.Source = new BitmapImage(new Uri(str));
        }

        private void image1_MouseLeave(object sender, MouseEventArgs e)
        {
            String str = "Pack://application:,,,/Images/sysbtn/灰.png";
            image1.Source = new BitmapImage(new Uri(str));
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // 隐藏而不关闭，主窗口可再次显示同一实例
            this.Hide();
        }
        #endregion
    }
}
