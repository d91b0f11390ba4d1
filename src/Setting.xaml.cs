/*
 * Settings window owned by a MainWindow. Each time it becomes visible it copies the owner's
 * options into its controls. The OK button writes them back, creates the storage folder tree,
 * re-registers changed Alt hotkeys, and adds or removes the registry Run value. Hotkeys typed into
 * the four hotkey boxes wait in private Keys fields until OK compares them with the owner's keys.
 * The window also holds the global hotkey handlers, which toggle the owner or entries of its
 * winCollection and open the help target. Nearly every handler casts Owner to MainWindow, so Owner
 * must be set to one before the window is shown.
 */
using iOrder.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace iOrder
{
    /// <summary>
    /// 设置窗口
    /// </summary>
    public partial class Setting : Window
    {
        /// <summary>
        /// 始终置顶标识
        /// </summary>
        public bool isTopmost = false;

        /// <summary>
        /// Pending hotkey choices. Window_Loaded seeds them from the owner and TextBox_KeyDown
        /// overwrites them, but the owner only receives them in btnOk_Click, and only when they
        /// differ from its current keys.
        /// </summary>
        private System.Windows.Forms.Keys setKeyOpen;
        private System.Windows.Forms.Keys setKeySet;
        private System.Windows.Forms.Keys setKeyHelp;
        private System.Windows.Forms.Keys setKeySkin;
        public Setting()
        {
            InitializeComponent();
            // The close image changes its picture on hover, and a left-button press on it hides
            // the window.
            this.img_close.MouseLeave += new System.Windows.Input.MouseEventHandler(img_close_MouseLeave);
            this.img_close.MouseEnter += new System.Windows.Input.MouseEventHandler(img_close_MouseEnter);
            this.img_close.MouseDown += new MouseButtonEventHandler(img_close_MouseDown);
            // Loaded fires only once, so the controls are loaded each time the window is shown,
            // the first time included.
            this.IsVisibleChanged += (sender, e) => { if (this.IsVisible) Window_Loaded(sender, null); };
          }

        #region 关闭按钮事件
        private void img_close_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Pack URI into the application's resources. This red image is shown while the pointer
            // is over the close button, and MouseLeave swaps back to the transparent one.
            string imgUri = "Pack://application:,,,/Images/sysbtn/红叉叉.png";
            this.img_close.Source = new BitmapImage(new Uri(imgUri));
        }

        private void img_close_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            string imgUri = "Pack://application:,,,/Images/sysbtn/透明关闭.png";
            this.img_close.Source = new BitmapImage(new Uri(imgUri));
        }

        private void img_close_MouseDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // The window is hidden rather than closed so the same instance and its hotkey
                // handlers stay usable.
                this.Hide();
               
            }
        }
        #endregion
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, which this event guarantees, so dragging
            // this border moves the whole window.
            this.DragMove();
        }
        /// <summary>
        /// 打开窗口快捷事件
        /// </summary>
        public void hotKeyOpen_OnHotKey()
        {
            // This toggles the owner. Visible hides it and Hidden shows it again, while a
            // Collapsed owner matches neither branch and stays as it is.
            if (this.Owner.Visibility == Visibility.Visible)
            {
                Owner.Hide();
            }
            else if (this.Owner.Visibility == Visibility.Hidden)
            {
                Owner.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// 设置快捷事件
        /// </summary>
        public void hotKeySet_OnHotKey()
        {
            // Entry 1 of the owner's winCollection is toggled. It is hidden through its Visibility
            // property and brought back with Show, so any state other than Visible, Collapsed
            // included, leads to Show.
            MainWindow mw = (MainWindow)this.Owner;
            if (mw.winCollection[1].Visibility == Visibility.Visible)
            {
                mw.winCollection[1].Visibility = Visibility.Hidden;
            }
            else
            {
                mw.winCollection[1].Show();
            }
        }
        /// <summary>
        /// 帮助快捷事件
        /// </summary>
        public void hotKeyHelp_OnHotKey()
        {
            // The path or URL stored in the iOrderHelp application setting is handed to the shell,
            // which opens it with its associated program.
            System.Diagnostics.Process.Start(iOrder.Properties.Settings.Default.iOrderHelp);
        }
        /// <summary>
        /// 更换皮肤快捷事件
        /// </summary>
        public void hotKeySkin_OnHotKey()
        {
            MainWindow mw = (MainWindow)this.Owner;
            if (mw.winCollection[2].Visibility == Visibility.Visible)
            {
                mw.winCollection[2].Visibility = Visibility.Hidden;
            }
            else
            {
                mw.winCollection[2].Show();
            }
        }

        /// <summary>
        /// 更改存储位置
        /// </summary>
        private void btnChageFolder_Click(object sender, RoutedEventArgs e)
        {
            // The chosen folder only goes into tbFolder. Nothing is created or stored until OK,
            // and cancelling the dialog leaves the box unchanged.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.tbFolder.Text = dlg.SelectedPath;
            }
        }
        /// <summary>
        /// 打开存储位置
        /// </summary>
        private void btnOpenFolder_Click(object sender, RoutedEventArgs e)
        {
            // An empty box is skipped; otherwise the folder text is passed to the shell to open.
            if (!string.IsNullOrEmpty(tbFolder.Text))
            {
                System.Diagnostics.Process.Start(tbFolder.Text);
            }
        }

        private void tbMaxSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // \D matches any single non-digit, so "5a0" or "-3" resets the box to "500". An empty
            // box has no non-digit and passes, and btnOk_Click's TryParse then fails and leaves
            // maxSize unchanged.
            Match matchNonDigit = Regex.Match(tbMaxSize.Text, @"\D");
            if (matchNonDigit.Success)
            {
                this.tbMaxSize.ToolTip = "请输入一个整数";
                tbMaxSize.Text = "500";

            }
            else
            {
                this.tbMaxSize.ToolTip = null;
            }
        }


        private void createAllLnk()
        {
         // The lists come from the owner's datahelper. If a list were empty, Count - 1 would be -1
         // and its loop would not run.
         MainWindow iorder = (MainWindow)Owner;
         for (int i = 0; i < iorder.datahelper.LVDatas1.Count - 1; i++)
            {
                // Each list is passed through createLnk one FileName at a time, eighteen lists in
                // a fixed order. Count - 1 leaves out the 添加软件 placeholder, which is always last.
                DataHelper.createLnk(iorder.datahelper.LVDatas1[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas2.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas2[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas3.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas3[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas4.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas4[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas5.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas5[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas6.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas6[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas7.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas7[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas8.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas8[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas9.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas9[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas10.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas10[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas11.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas11[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas12.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas12[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas13.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas13[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas14.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas14[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas15.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas15[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas16.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas16[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas17.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas17[i].FileName);
            }
            for (int i = 0; i < iorder.datahelper.LVDatas18.Count - 1; i++)
            {
                DataHelper.createLnk(iorder.datahelper.LVDatas18[i].FileName);
            }
        }
        private void btnCreateLnk_Click(object sender, RoutedEventArgs e)
        {
            // The button only runs the shortcut pass over every list.
            createAllLnk();
        }

        /// <summary>
        /// 设置开机启动
        /// </summary>
        public static bool setAutoRun()
        {
            try
            {
                // BaseDirectory normally ends with a separator, so "C:\Apps\iOrder\" gives
                // "C:\Apps\iOrder\iOrder.exe" with no separator added here.
                String path = AppDomain.CurrentDomain.BaseDirectory + @"iOrder.exe";

                // The code walks HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Run and opens only
                // the last key for writing. Any exception, such as having no write access to HKLM
                // or a null key along the way, is caught and reported as false.
                Microsoft.Win32.RegistryKey local = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey software = local.OpenSubKey("SOFTWARE");
                Microsoft.Win32.RegistryKey microsoft = software.OpenSubKey("Microsoft");
                Microsoft.Win32.RegistryKey win = microsoft.OpenSubKey("Windows");
                Microsoft.Win32.RegistryKey currentVersion = win.OpenSubKey("CurrentVersion");
                Microsoft.Win32.RegistryKey run = currentVersion.OpenSubKey("Run", true);


                run.SetValue("iOrder", path);
                return true;
            }
            catch
            {
                return false;
            }
            
        }
        /// <summary>
        /// 取消开机启动
        /// </summary>
        public static bool deleteAutoRun()
        {
            try
            {
                // Registry key names are case-insensitive, so "Software" here opens the same key
                // as "SOFTWARE" in setAutoRun.
                Microsoft.Win32.RegistryKey local = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey software = local.OpenSubKey("Software");
                Microsoft.Win32.RegistryKey microsoft = software.OpenSubKey("Microsoft");
                Microsoft.Win32.RegistryKey win = microsoft.OpenSubKey("Windows");
                Microsoft.Win32.RegistryKey currentVersion = win.OpenSubKey("CurrentVersion");
                Microsoft.Win32.RegistryKey run = currentVersion.OpenSubKey("Run", true);
                // DeleteValue throws when there is no iOrder value, so an entry that is already
                // gone also returns false. The caller keeps its previous isAutoRun in that case.
                run.DeleteValue("iOrder");
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        #region 自定义热键

        /// <summary>
        /// 自定义快捷键
        /// </summary>
        private void TextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // The key is built as "Alt+" plus the KeysConverter name of the WPF key name,
                // which only works when both enums share the name. For example, Key.A gives "A"
                // and then "Alt+A". Names the converter rejects throw, and the catch shows the
                // letter-key message.
                MainWindow iOrder = (MainWindow)this.Owner;
                System.Windows.Controls.TextBox tb = sender as System.Windows.Controls.TextBox;
                string key = "Alt"+"+"+ new System.Windows.Forms.KeysConverter().ConvertFromString(e.Key.ToString()).ToString();
                // The check runs against all four boxes, including the one being edited, so
                // pressing the key it already shows is also reported as a duplicate and nothing
                // changes.
                if (key == tbOpen.Text || key == tbSet.Text || key == tbHelp.Text || key == tbSkin.Text)
                {
                    System.Windows.MessageBox.Show("已存在该快捷键！");
                    return;
                }
                // The sender's Name decides which pending field and box get the new key. A box
                // with any other name converts the key and then discards it.
                if (tb.Name=="tbOpen")
                {
                    setKeyOpen = (Keys)(new KeysConverter()).ConvertFromString(e.Key.ToString());
                    tbOpen.Text = key;
                }
                else if(tb.Name=="tbSet")
                {
                    setKeySet = (Keys)(new KeysConverter()).ConvertFromString(e.Key.ToString());
                    tbSet.Text = key;
                }
                else if (tb.Name == "tbHelp")
                {
                    setKeyHelp = (Keys)(new KeysConverter()).ConvertFromString(e.Key.ToString());
                    tbHelp.Text = key;
                }
                else if (tb.Name == "tbSkin")
                {
                    setKeySkin = (Keys)(new KeysConverter()).ConvertFromString(e.Key.ToString());
                    tbSkin.Text = key;
                }

            }
            catch
            {
                System.Windows.MessageBox.Show("请键入字母键！");
            }
        }


        #endregion

        /// <summary>
        /// Every control is reloaded from MainWindow each time the window is shown, so edits left
        /// unconfirmed in the controls do not carry over.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The method is also called with null event args from IsVisibleChanged and does not
            // use them. Every value is read straight from the owner.
            MainWindow iOrder = (MainWindow)this.Owner;
            cbTopmost.IsChecked = Owner.Topmost;
            cbNotifyIconVisible.IsChecked = iOrder.getNotifyIconVisible();

            // Exactly one of the two radio buttons is checked, based on the owner's isHide.
            if (iOrder.isHide)
            {
                this.rbHide.IsChecked = true;
            }
            else
            {
                this.rbExit.IsChecked = true;
            }
           
            this.tbFolder.Text = iOrder.sysFolder;
            this.cbRemind.IsChecked = iOrder.isRemind;
            this.tbMaxSize.Text = iOrder.maxSize.ToString();
            this.cbAutoRun.IsChecked = iOrder.isAutoRun;
            this.cbDeletLnk.IsChecked = iOrder.isDeleteLnk;
            this.cbiOrderFile.IsChecked = iOrder.isiOrderFile;
            //热键显示
            setKeyOpen = iOrder.keyOpen;
            setKeySet = iOrder.keySet;
            setKeySkin = iOrder.keySkin;
            setKeyHelp = iOrder.keyHelp;
            // This "Alt+" format must match the one TextBox_KeyDown produces, or its duplicate
            // check would miss keys loaded from the owner.
            this.tbOpen.Text = "Alt" + "+" + iOrder.keyOpen;
            this.tbSet.Text = "Alt" + "+" + iOrder.keySet;
            this.tbSkin.Text = "Alt" + "+" + iOrder.keySkin;
            this.tbHelp.Text = "Alt" + "+" + iOrder.keyHelp;
            //自动更新
            if (iOrder.isAutoUpdate)
            {
                this.rbAutoUpdate.IsChecked = true;
            }
            else
            {
                this.rbHandUpdate.IsChecked = true;
            }
        }

        private void btnCallfor_Click(object sender, RoutedEventArgs e)
        {
            // Cancel hides the window without writing anything back. The controls are refilled
            // from the owner the next time it is shown, so the edits are lost.
            this.Hide();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            MainWindow iOrder = (MainWindow)this.Owner;

            #region 基本设置

            Owner.Topmost = cbTopmost.IsChecked.Value;
            iOrder.setNotifyIconVisible(cbNotifyIconVisible.IsChecked.Value);
            // If neither radio button is checked, isHide keeps its previous value. The update
            // radio buttons further down follow the same rule.
            if (rbHide.IsChecked == true)
            {
                iOrder.isHide = true;
            }
            if (rbExit.IsChecked == true)
            {
                iOrder.isHide = false;
            }
            // The folder tree is created before sysFolder is updated, so the stored folder always
            // has the category subfolders that createFolder makes. CreateDirectory also creates
            // missing parent folders.
            if (!System.IO.Directory.Exists(tbFolder.Text))
            {
                System.IO.Directory.CreateDirectory(tbFolder.Text);
            }
            if (!System.IO.Directory.Exists(tbFolder.Text + @"\视频"))
            {
                System.IO.Directory.CreateDirectory(tbFolder.Text + @"\视频");
            }
            if (!System.IO.Directory.Exists(tbFolder.Text + @"\音乐"))
            {
                System.IO.Directory.CreateDirectory(tbFolder.Text + @"\音乐");
            }
            if (!System.IO.Directory.Exists(tbFolder.Text + @"\图片"))
            {
                System.IO.Directory.CreateDirectory(tbFolder.Text + @"\图片");
            }
            if (!System.IO.Directory.Exists(tbFolder.Text + @"\文档"))
            {
                System.IO.Directory.CreateDirectory(tbFolder.Text + @"\文档");
            }
            if (!System.IO.Directory.Exists(tbFolder.Text + @"\其他"))
            {
                System.IO.Directory.CreateDirectory(tbFolder.Text + @"\其他");
                
            }
            iOrder.sysFolder = tbFolder.Text;

            iOrder.isRemind = cbRemind.IsChecked.Value;
            long maxSize;
            // Only text that parses as a long is stored. For example, "500" becomes 500, while
            // empty or overflowing text leaves maxSize unchanged.
            if (long.TryParse(tbMaxSize.Text, out maxSize))
            {
                iOrder.maxSize = maxSize;
            }
            // The (bool) casts, like IsChecked.Value above, read the nullable IsChecked as a plain
            // bool.
            iOrder.isDeleteLnk = (bool)cbDeletLnk.IsChecked;
            iOrder.isiOrderFile = (bool)cbiOrderFile.IsChecked;
            #endregion

            #region 快捷键

            // For each changed key, the old Alt registration is first removed through a fresh
            // HotKey using the owner's current key. Only then is the new key stored on the owner
            // and registered with its handler. Doing it in this order keeps the old key from
            // staying bound.
            if (iOrder.keyOpen != setKeyOpen)
            {
                HotKey unOpen = new HotKey();
                unOpen.UnHotKey(Owner, HotKey.KeyFlags.MOD_ALT, iOrder.keyOpen);
                iOrder.keyOpen = setKeyOpen;
                HotKey hkOpen = new HotKey(Owner, HotKey.KeyFlags.MOD_ALT, iOrder.keyOpen);
                // The open hotkey is routed to the owner's open_OnHotKey. The other three go to
                // this window's handlers, which is why this instance must outlive the
                // registrations.
                hkOpen.OnHotKey += new HotKey.OnHotkeyEventHandeler(iOrder.open_OnHotKey);
            }
            if (iOrder.keySet != setKeySet) 
            {
                HotKey unSet = new HotKey();
                unSet.UnHotKey(Owner, HotKey.KeyFlags.MOD_ALT, iOrder.keySet);
                iOrder.keySet = setKeySet;
                // The new registration uses setKeySet, which equals iOrder.keySet after the
                // assignment above, so this is the same key the owner now stores.
                HotKey hkSet = new HotKey(Owner, HotKey.KeyFlags.MOD_ALT , setKeySet);

                hkSet.OnHotKey += new HotKey.OnHotkeyEventHandeler(this.hotKeySet_OnHotKey);
            }
            if (iOrder.keyHelp != setKeyHelp)
            {
                HotKey unHelp = new HotKey();
                unHelp.UnHotKey(Owner, HotKey.KeyFlags.MOD_ALT, iOrder.keyHelp);
                iOrder.keyHelp = setKeyHelp;
                HotKey hkHelp = new HotKey(Owner, HotKey.KeyFlags.MOD_ALT, setKeyHelp);
                hkHelp.OnHotKey += new HotKey.OnHotkeyEventHandeler(this.hotKeyHelp_OnHotKey);
            }
         
            if (iOrder.keySkin != setKeySkin)
            {
                HotKey unSkin = new HotKey();
                unSkin.UnHotKey(Owner, HotKey.KeyFlags.MOD_ALT, iOrder.keySkin);
                iOrder.keySkin = setKeySkin;
                HotKey hkSkin = new HotKey(Owner, HotKey.KeyFlags.MOD_ALT, setKeySkin);
                hkSkin.OnHotKey += new HotKey.OnHotkeyEventHandeler(this.hotKeySkin_OnHotKey);
            }
            #endregion
            #region 服务设置

            // isAutoRun records whether the Run value is set: it is true only when setAutoRun
            // succeeds, and stays true when deleteAutoRun fails for a value that was set.
            if (cbAutoRun.IsChecked == true)
            {
                iOrder.isAutoRun = setAutoRun();
            }
            else
            {
                iOrder.isAutoRun = !deleteAutoRun() && iOrder.isAutoRun;
            }
            // The update mode, like isHide, changes only when one of its two radio buttons is
            // checked.
            if (rbAutoUpdate.IsChecked == true)
            {
                iOrder.isAutoUpdate = true;
            }
            if (rbHandUpdate.IsChecked == true)
            {
                iOrder.isAutoUpdate = false;
            }
            #endregion
            // The window is hidden after saving, and showing it again reloads the values just
            // stored.
            this.Hide();
        }
    }
}
