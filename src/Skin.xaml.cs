/*
 * A skin picker window, owned by MainWindow, shows tiles built as a Border holding a Grid.
 * Hovering over a tile reveals its caption. Clicking a tile sets its picture as the owner's
 * background and moves a marker image onto that tile. Each tile Grid must keep a fixed child
 * order: index 0 is the picture, 1 a TextBlock, 2 a Label and 3 the marker Image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace iOrder
{
    /// <summary>
    /// Skin.xaml 的交互逻辑
    /// </summary>
    public partial class Skin : Window
    {
        public Skin()
        {
            InitializeComponent();
        }
        #region 鼠标事件
        /// <summary>
        /// Shows the tile's TextBlock and Label, at indexes 1 and 2, while the pointer is over the
        /// tile; Border_MouseLeave hides them again.
        /// </summary>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            Grid g = border.Child as Grid;
            TextBlock tb = g.Children[1] as TextBlock;
            tb.Visibility = Visibility.Visible;
            Label lb = g.Children[2] as Label;
            lb.Visibility = Visibility.Visible;
        }
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            Grid g = border.Child as Grid;
            TextBlock tb = g.Children[1] as TextBlock;
            tb.Visibility = Visibility.Hidden;
            Label lb = g.Children[2] as Label;
            lb.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Copies the tile's picture source to MainWindow.background, and also wraps it in an
        /// ImageBrush for the owner's Background. The marker's Name is stored in selectImage so
        /// that Window_Loaded can find this tile again later.
        /// </summary>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mw = (MainWindow)this.Owner;          
            Border border = sender as Border;
            Grid g = border.Child as Grid;
            Image image = g.Children[0] as Image;
            ImageBrush brush = new ImageBrush();
            brush.ImageSource = image.Source;
            mw.background = image.Source;
            mw.selectImage = (g.Children[3] as Image).Name;
            this.Owner.Background = brush;
            Image img = g.Children[3] as Image;
            // Hides the marker on every tile found two levels down (Border, Grid, Border, Grid)
            // before the clicked tile's marker is shown, so one marker stays visible.
            foreach (UIElement ui in mainGrid.Children)
            {
                if (ui is Border)
                {
                    foreach (UIElement uu in ((ui as Border).Child as Grid).Children)
                    {
                        if (uu is Border &&(uu as Border).Child is Grid)
                        {
                            ((uu as Border).Child as Grid).Children[3].Visibility = Visibility.Hidden;
                        }
                    }
                }
            }
            img.Visibility = Visibility.Visible;
        }

        #endregion
        #region 拖动窗口
        /// <summary>
        /// DragMove has to be called while the left button is down, so it runs from this handler.
        /// </summary>
        private void Label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        #endregion
        #region 关闭按钮
        /// <summary>
        /// Swaps the close button's image between two pack URI resources on hover.
        /// </summary>
        private void image1_MouseEnter(object sender, MouseEventArgs e)
        {
            String str = "Pack://application:,,,/Images/sysbtn/白.png";
            image1.Source = new BitmapImage(new Uri(str));

        }

        private void image1_MouseLeave(object sender, MouseEventArgs e)
        {
            String str = "Pack://application:,,,/Images/sysbtn/灰.png";
            image1.Source = new BitmapImage(new Uri(str));
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Hiding keeps the window instance reusable, whereas a closed WPF window cannot be
            // shown again.
            this.Hide();
        }
        #endregion

        /// <summary>
        /// Shows the marker whose Name equals the owner's selectImage, leaving the other markers
        /// untouched.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow mw = (MainWindow)this.Owner;
            foreach (UIElement ui in mainGrid.Children)
            {
                if (ui is Border)
                {
                    Border border = ui as Border;
                    Grid g = border.Child as Grid;
                    // The foreach casts each child to Border, so any other child type in a tile
                    // Grid throws InvalidCastException.
                    foreach (Border b in g.Children)
                    {

                        if (b.Child is Grid)
                        {
                            Grid grid = b.Child as Grid;
                            if ((grid.Children[3] as Image).Name == mw.selectImage)
                            {
                                (grid.Children[3] as Image).Visibility = Visibility.Visible;
                            }
                        }
                    }
                }
            }
        }
    }
}
