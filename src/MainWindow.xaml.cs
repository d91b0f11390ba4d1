/*
 * Runs a WPF launcher window: eighteen lists of program shortcuts and five lists of personal
 * files, plus a tray icon, hotkeys, date and weather, notices, a note editor and an update check.
 * The constructor loads saved settings before OnSourceInitialized registers hotkeys with them.
 * Window_Loaded creates folders and fills and binds the lists, and Window_Closed saves lists and
 * settings. Mouse-down handlers store the clicked item's Uid in fields that the context-menu
 * handlers read later, and the tab-lookup helpers set lvOrfile and type as side effects. Index
 * checks treat the last row of each list as its add placeholder and row 0 of each file list as a
 * header.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using iOrder.Core;
using Keys = System.Windows.Forms.Keys;
using MenuItem = System.Windows.Forms.MenuItem;
using Label = System.Windows.Controls.Label;
using ListView = System.Windows.Controls.ListView;
using ComboBox = System.Windows.Controls.ComboBox;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using System.Configuration;
using System.ComponentModel;

namespace iOrder
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Replaced in Window_Loaded by OwnedWindows. The handlers then index it as 0 for the About
        /// window, 1 for Setting and 2 for Skin, the order in which their Owner is set.
        /// </summary>
        public WindowCollection winCollection = new WindowCollection();
        public About winAbout = new About();
        public Setting winSetting = new Setting();
        public Skin winSkin = new Skin();
        /// <summary>
        /// Created with the window and hidden in Window_Closed; setNotifyIconVisible and
        /// getNotifyIconVisible read and write its Visible flag.
        /// </summary>
        private readonly NotifyIcon notifyIcon = new NotifyIcon();
        /// <summary>
        /// Modifier and key pairs for the four global hotkeys registered in OnSourceInitialized.
        /// Only the keys are saved to and loaded from config, and every modifier here is Alt, so
        /// the defaults are Alt+O, Alt+T, Alt+H and Alt+S.
        /// </summary>
        public HotKey.KeyFlags keyflagsOpen = HotKey.KeyFlags.MOD_ALT;
        public HotKey.KeyFlags keyflagsSet = HotKey.KeyFlags.MOD_ALT;
        public HotKey.KeyFlags keyflagsHelp = HotKey.KeyFlags.MOD_ALT;
        public HotKey.KeyFlags keyflagsSkin = HotKey.KeyFlags.MOD_ALT;
        public Keys keyOpen = Keys.O;
        public Keys keySet = Keys.T;
        public Keys keyHelp = Keys.H;
        public Keys keySkin = Keys.S;
        /// <summary>
        /// When true, the close button hides the window instead of closing it, and the window can
        /// come back from the tray or the open hotkey. Stored as the text "true" or "false".
        /// </summary>
        public bool isHide = true;
        // A machine with no D: drive keeps the folder under the user's documents instead.
        public string sysFolder = Directory.Exists("D:\\") ? "D:\\iOrderFolder" : Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\iOrderFolder";
        /// <summary>
        /// Together with maxSize, decides whether checkClean warns at load time that sysFolder has
        /// grown past the limit.
        /// </summary>
        public bool isRemind = true;
        /// <summary>
        /// Parsed back from config with Convert.ToInt64, so the stored text must be a whole number.
        /// </summary>
        public long maxSize = 500;
        /// <summary>
        /// When true, files and folders added to the file lists are copied into the matching
        /// sysFolder subfolder, the originals are deleted, and the list keeps the new path.
        /// </summary>
        public bool isiOrderFile = true;
        /// <summary>
        /// When true, a .lnk picked for a software list is deleted after getTarget has read its
        /// target.
        /// </summary>
        public bool isDeleteLnk = true;
        /// <summary>
        /// Set only by personalSkin_Click, and saveSysset writes it only when it is non-null, so a
        /// session with no new pick leaves the stored path as it was. sysSet puts the restored
        /// picture straight into Background, not into this field.
        /// </summary>
        public ImageSource background = null;
        /// <summary>
        /// isAutoUpdate lets iOrderUpdate start the updater when a newer version is found;
        /// isAutoRun is only read and saved in this window.
        /// </summary>
        public bool isAutoRun;
        public bool isAutoUpdate;
        /// <summary>
        /// Saved and loaded as plain text; nothing else in this window reads it.
        /// </summary>
        public string selectImage = "img1";
        /// <summary>
        /// Holds every collection the list views bind to. The same instance is used for loading,
        /// binding, edits and saving.
        /// </summary>
        public DataHelper datahelper = new DataHelper();

        //右键菜单
        private string uidFileName = "";
        /// <summary>
        /// Together with uidFileName above, these fields carry the item chosen by a mouse-down to
        /// the handlers that run after it. uidFileName is the path behind the last right-clicked
        /// row. imgFileName is the last image clicked in a software list, and hadUsed reads its
        /// Uid, so it must be set before hadUsed runs.
        /// </summary>
        private Image imgFileName = new Image();
        /// <summary>
        /// Last TextBlock handled by the file-list, folder and notice handlers.
        /// </summary>
        private TextBlock textBlock = new TextBlock();
        /// <summary>
        /// Working references refreshed from getSelectedLVData or getSelectedFileData at the start
        /// of each handler that edits a list.
        /// </summary>
        private ObservableCollection<DataHelper.LVData> selectedLVData = new ObservableCollection<DataHelper.LVData>();
        private ObservableCollection<DataHelper.FileData> selectedFileData = new ObservableCollection<DataHelper.FileData>();
        /// <summary>
        /// Set by selectedListView to "soft" or "file" as a side effect. Label_MouseDown reads it
        /// to choose which kind of collection to filter.
        /// </summary>
        private string lvOrfile = "";
        /// <summary>
        /// Lower-cased file type of uidFileName. The value "exe" routes a context-menu action to
        /// the software lists, and any other value routes it to the file lists.
        /// </summary>
        private string extension = "";
        /// <summary>
        /// Subfolder segment such as "\\视频\\", set by getSelectedFileData and appended to sysFolder
        /// by TextBlock_OpenFolder_MouseLeftButtonDown.
        /// </summary>
        private string type = "";
        /// <summary>
        /// Position of the last right-click relative to this window, recorded in exe_ico_MouseDown.
        /// </summary>
        private System.Windows.Point point = new System.Windows.Point();

        /// <summary>
        /// InitializeComponent must run first, because img_register attaches handlers to named XAML
        /// images. sysSet runs here, before the window handle exists, so the hotkeys built in
        /// OnSourceInitialized already use the saved keys.
        /// </summary>
        public MainWindow()
        {
            

            InitializeComponent();
            
            img_register();
            notifyIconSet();//托盘图标
            sysSet();
            
        }

        //窗口加载时
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owners are assigned in Loaded rather than in the constructor, because WPF refuses as
            // Owner a window that has not been shown yet.
            winAbout.Owner = this;
            winSetting.Owner = this;
            winSkin.Owner = this;
            // From here on, the About, Setting and Skin windows are reached through this
            // collection by index rather than through winAbout, winSetting and winSkin.
            winCollection = OwnedWindows;

            // createFolder must come before checkClean, which measures sysFolder. addHeader runs
            // before loadData and addExe after it, which gives the layout the index checks
            // elsewhere assume: a header at index 0 of each file list and the add placeholder last
            // in every list. dataBinding comes after the lists are filled.
            createFolder();//首次打开iOrder时检查文件夹是否存在
            // The update check downloads its XML on the UI thread before the lists are built, and
            // it also fills the notice list shown in lvMessage.
            iOrderUpdate();//检测更新
            checkClean();//检查文件夹是否超过设定值，推荐清理
            addHeader();
            loadData();
            addExe();
            dataBinding();

            // setFont and setColor fill the note editor's combo boxes, and setColor also puts a
            // prompt item at index 0 of all three.
            setFont();
            // The date is written once per load by setTime and is not refreshed while the window
            // stays open. Weather is fetched on a worker thread and appears later.
            setColor();
            //时间设置
            setTime();
            //设置天气
            setWeather();
            //显示快捷列表
            DataHelper.setUsed(datahelper.lvDatasUsed);
            
                
        }

        //窗口关闭时保存数据和设置
        private void Window_Closed(object sender, EventArgs e)
        {
            // The tray icon is hidden first so it does not linger in the notification area after
            // the window goes away; lists and then settings are written next.
            notifyIcon.Visible = false;
            saveData();
            saveSysset();
        }

        //保存系统设置
        private void saveSysset()
        {
            // Booleans are stored as the exact strings "true" and "false", and sysSet compares
            // against those same strings when reading them back.
            if (!isHide)
            {
                DataHelper.setConfig("isHide", "false");
            }
            if (isHide)
            {
                DataHelper.setConfig("isHide", "true");
            }
            DataHelper.setConfig("sysFolder", sysFolder);
            if (!isRemind)
            {
                DataHelper.setConfig("isRemind", "false");
            }
            if (isRemind)
            {
                DataHelper.setConfig("isRemind", "true");
            }
            DataHelper.setConfig("maxSize", maxSize.ToString());
            if (isiOrderFile)
            {
                DataHelper.setConfig("isiOrderFile", "true");
            }
            else
            {
                DataHelper.setConfig("isiOrderFile", "false");
            }
            if (isDeleteLnk)
            {
                DataHelper.setConfig("isDeleteLnk", "true");
            }
            else
            {
                DataHelper.setConfig("isDeleteLnk", "false");
            }
            // Stored as the image's URI text, which sysSet turns back into a BitmapImage on the
            // next start.
            if (background != null)
            {
                DataHelper.setConfig("background", background.ToString());
            }
            DataHelper.setConfig("selectImage", selectImage);
            if (isAutoRun)
            {
                DataHelper.setConfig("isAutoRun", "true");
            }
            else
            {
                DataHelper.setConfig("isAutoRun", "false");
            }
            if (isAutoUpdate)
            {
                DataHelper.setConfig("isAutoUpdate", "true");
            }
            else
            {
                DataHelper.setConfig("isAutoUpdate", "false");
            }
            // Only key names are saved, e.g. Keys.O as "O"; the Alt modifiers are not stored.
            DataHelper.setConfig("hotKeyOpen", keyOpen.ToString());
            DataHelper.setConfig("hotKeySet", keySet.ToString());
            DataHelper.setConfig("hotKeySkin", keySkin.ToString());
            DataHelper.setConfig("hotKeyHelp", keyHelp.ToString());
        }

        //加载系统设置
        private void sysSet()
        {
            // Flags that default to true become false only for the exact text "false", so a
            // missing or empty value keeps them true. isAutoRun and isAutoUpdate, which default to
            // false, need the exact text "true".
            if (DataHelper.getConfig("isHide") == "false")
            {
                isHide = false;
            }
            else
            {
                isHide = true;
            }
            // An empty value keeps the default chosen in the field initializer.
            if (DataHelper.getConfig("sysFolder") != "")
            {
                sysFolder = DataHelper.getConfig("sysFolder");
            }
            if (DataHelper.getConfig("isRemind") == "false")
            {
                isRemind = false;
            }
            else
            {
                isRemind = true;
            }
            if (DataHelper.getConfig("maxSize") != "")
            {
                // Convert.ToInt64 throws FormatException for non-numeric text, and this runs
                // inside the constructor.
                maxSize = Convert.ToInt64(DataHelper.getConfig("maxSize"));
            }
            if (DataHelper.getConfig("isiOrderFile") == "false")
            {
                isiOrderFile = false;
            }
            else
            {
                isiOrderFile = true;
            }
            if (DataHelper.getConfig("isDeleteLnk") == "false")
            {
                isDeleteLnk = false;
            }
            else
            {
                isDeleteLnk = true;
            }
            if (DataHelper.getConfig("background") != "")
            {
                string path = DataHelper.getConfig("background");
                ImageBrush i = new ImageBrush();
                // A saved background path that no longer resolves to an image leaves the default
                // background, so the window still opens.
                try
                {
                    i.ImageSource = new BitmapImage(new Uri(path));
                    Background = i;
                }
                catch
                {
                }
            }
            if (DataHelper.getConfig("selectImage") != "")
            {
                selectImage = DataHelper.getConfig("selectImage");
            }
            if (DataHelper.getConfig("isAutoRun") == "true")
            {
                isAutoRun = true;
            }
            else
            {
                isAutoRun = false;
            }
            if (DataHelper.getConfig("isAutoUpdate") == "true")
            {
                isAutoUpdate = true;
            }
            else
            {
                isAutoUpdate = false;
            }
            // All four keys are read only when hotKeyOpen has a value, because saveSysset writes
            // the four together. KeysConverter turns text such as "O" back into Keys.O, and a name
            // it does not know throws.
            if (DataHelper.getConfig("hotKeyOpen") != "")
            {
                keyOpen = (Keys)TypeDescriptor.GetConverter(typeof(Keys)).ConvertFromString(DataHelper.getConfig("hotKeyOpen"));
                keySet = (Keys)TypeDescriptor.GetConverter(typeof(Keys)).ConvertFromString(DataHelper.getConfig("hotKeySet"));
                keySkin = (Keys)TypeDescriptor.GetConverter(typeof(Keys)).ConvertFromString(DataHelper.getConfig("hotKeySkin"));
                keyHelp = (Keys)TypeDescriptor.GetConverter(typeof(Keys)).ConvertFromString(DataHelper.getConfig("hotKeyHelp"));
            }
        }

        //清理iOrder文件夹
        private void checkClean()
        {
            // With the default of 500, the warning appears once the folder passes 524,288,000
            // bytes. Nothing is measured when reminders are off.
            if (isRemind)
            {
                // maxSize is shown to the user in MB, and getFolderSize returns bytes, so the
                // limit is maxSize * 1024 * 1024.
                if (DataHelper.getFolderSize(sysFolder) > maxSize*1024*1024)
                {
                    // Choosing Yes only opens sysFolder in the shell so the user can tidy it;
                    // nothing is deleted here.
                    if (System.Windows.MessageBox.Show("您的个人本地文件夹内容已超过" + maxSize + "MB,您要整理个人文件夹吗？", "个人文件夹整理提醒", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        System.Diagnostics.Process.Start(sysFolder);
                    }
                }
            }
        }

        //设置字体
        private void setFont()
        {
            //字体赋值
            foreach (FontFamily ff in Fonts.SystemFontFamilies)
            {
                // Each installed family is listed under its Simplified Chinese name when it has
                // one, otherwise under its US English name, and a family with neither is left out.
                // Names are added as plain strings, which cbFontFamily_SelectionChanged turns back
                // into a FontFamily.
                LanguageSpecificStringDictionary lssd = ff.FamilyNames;
                string name = null;
                if (lssd.ContainsKey(XmlLanguage.GetLanguage("zh-cn")))
                {
                    if (lssd.TryGetValue(XmlLanguage.GetLanguage("zh-cn"), out name))
                        cbFontFamily.Items.Add(name);
                }
                else if (lssd.TryGetValue(XmlLanguage.GetLanguage("en-us"), out name))
                    cbFontFamily.Items.Add(name);
            }
            
        }
        //设置颜色
        private void setColor()
        {
            // Reflection over the public properties of Colors yields every named color, e.g.
            // "AliceBlue", so the list follows the framework's set of names.
            var colorNames = typeof(Colors).GetMembers().Where(color =>
            color.MemberType == MemberTypes.Property).Select(color => color.Name);

            // ColorConverter parses each property name back into its Color value.
            var colors = colorNames.Select(name => new { name, color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(name) });

            // colorBlocks is a deferred query, so each foreach below builds a fresh set of
            // TextBlocks. The combo box keeps the first set, and the brush array is filled from
            // the second, with the same colors in the same order.
            var colorBlocks = colors.Select(color => new TextBlock { Text = color.name, Background = new SolidColorBrush(color.color) });
            var colorBorders = colorBlocks.Select(textblock => new Border { BorderThickness = new Thickness(5), Child = textblock });


            int count = 0;
            foreach (var textblock in colorBlocks)
                cbForeground.Items.Add(textblock);
            // Sized before the prompt item is inserted, so once the prompt takes index 0, brush[i]
            // has the color of combo item i + 1.
            brush = new Brush[cbForeground.Items.Count];
            foreach (var textblock in colorBlocks)
            {
                brush[count] = textblock.Background;
                count++;
            }

            //字体及颜色下拉框设置
            ComboBoxItem cbiFontFamily = new ComboBoxItem();
            cbiFontFamily.Content = "请选择字体";
            // The handlers ignore index 0, so the prompt items and selecting them below change
            // nothing in the editor.
            cbFontFamily.Items.Insert(0, cbiFontFamily);

            ComboBoxItem cbiFontSize = new ComboBoxItem();
            cbiFontSize.Content = "字体大小";
            cbFontSize.Items.Insert(0, cbiFontSize);

            ComboBoxItem cbiFontColor = new ComboBoxItem();
            cbiFontColor.Content = "字体颜色";
            cbForeground.Items.Insert(0, cbiFontColor);

            cbFontFamily.SelectedIndex = 0;
            cbFontSize.SelectedIndex = 0;
            cbForeground.SelectedIndex = 0;
        }

        //添加文件列表表头
        private void addHeader()
        {
            // Header row of each file list. Its FileName is "名称", and addVideo_MouseLeftButtonDown
            // refuses to open an item with that Uid. The other fields hold the column captions.
            datahelper.FileDatasVideo.Add(new DataHelper.FileData { ShortName = "名称", ModifyTime = "日期", FileType = "类型", FileSize = "大小", FileName = "名称" });
            datahelper.FileDatasMusic.Add(new DataHelper.FileData { ShortName = "名称", ModifyTime = "日期", FileType = "类型", FileSize = "大小", FileName = "名称" });
            datahelper.FileDatasPicture.Add(new DataHelper.FileData { ShortName = "名称", ModifyTime = "日期", FileType = "类型", FileSize = "大小", FileName = "名称" });
            datahelper.FileDatasDocument.Add(new DataHelper.FileData { ShortName = "名称", ModifyTime = "日期", FileType = "类型", FileSize = "大小", FileName = "名称" });
            datahelper.FileDatasOther.Add(new DataHelper.FileData { ShortName = "名称", ModifyTime = "日期", FileType = "类型", FileSize = "大小", FileName = "名称" });
        }
        //添加默认exe
        private void addExe()
        {
            //系统软件-办公软件-学习软件-其他软件
            datahelper.LVDatas1.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            // Each software list gets one placeholder whose FileName is "添加软件". exe_ico_MouseDown
            // treats an image with that Uid as the add button, and exe_ico_Initialized strips its
            // context menu. The open, delete, move and property handlers reject index Count - 1,
            // the slot this row takes.
            datahelper.LVDatas2.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas3.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas4.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
  
            //视频播放器-音乐播放器-聊天工具-网络游戏-程序设计
            datahelper.LVDatas5.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas6.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas7.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            
            datahelper.LVDatas8.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas9.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas10.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });

            datahelper.LVDatas11.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas12.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas13.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas14.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas15.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });

            datahelper.LVDatas16.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas17.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });
            datahelper.LVDatas18.Add(new DataHelper.LVData { FileName = "添加软件", PinYin = "", WholeName = "添加软件", ShortName = "添加软件", ExePic = new BitmapImage(new Uri("Pack://application:,,,/Images/exe_add.png")) });


            // File placeholders carry a "添加..." text that addVideo_MouseDown checks with Contains
            // to pick the filter, subfolder and category. Their ModifyTime "添加文件夹" is the text
            // TextBlock_OpenFolder_MouseLeftButtonDown compares against the clicked TextBlock.
            datahelper.FileDatasVideo.Add(new DataHelper.FileData { FileName = "添加视频", ShortName = "添加视频", ModifyTime = "添加文件夹", FileType = "", FileSize = "" });
            datahelper.FileDatasMusic.Add(new DataHelper.FileData { FileName = "添加音乐", ShortName = "添加音乐", ModifyTime = "添加文件夹", FileType = "", FileSize = "" });
            datahelper.FileDatasPicture.Add(new DataHelper.FileData { FileName = "添加图片", ShortName = "添加图片", ModifyTime = "添加文件夹", FileType = "", FileSize = "" });
            datahelper.FileDatasDocument.Add(new DataHelper.FileData { FileName = "添加文档", ShortName = "添加文档", ModifyTime = "添加文件夹", FileType = "", FileSize = "" });
            datahelper.FileDatasOther.Add(new DataHelper.FileData { FileName = "添加文件", ShortName = "添加文件", ModifyTime = "添加文件夹", FileType = "", FileSize = "" });

            
        }
        //载入数据
        private void loadData()
        {
            //软件数据载入
            //系统应用
            DataHelper.setLVData(datahelper.LVDatas1, "app_soft", "system_soft");
            //办公软件
            DataHelper.setLVData(datahelper.LVDatas2, "app_soft", "office_soft");
            //学习软件
            DataHelper.setLVData(datahelper.LVDatas3, "app_soft", "study_soft");
            //其他软件
            DataHelper.setLVData(datahelper.LVDatas4, "app_soft", "other_first");
            //视频播放器
            DataHelper.setLVData(datahelper.LVDatas5, "vm_soft", "video_soft");
            //音乐播放器
            DataHelper.setLVData(datahelper.LVDatas6, "vm_soft", "music_soft");
            //其他
            DataHelper.setLVData(datahelper.LVDatas7, "vm_soft", "other_second");
            //聊天工具
            DataHelper.setLVData(datahelper.LVDatas8, "chat_soft", "IM_soft");
            // Each software collection is loaded under a section and key pair, and saveData writes
            // back under the very same pairs, so a pair must be changed in both methods together.
            DataHelper.setLVData(datahelper.LVDatas9, "chat_soft", "shopping_soft");
            DataHelper.setLVData(datahelper.LVDatas10, "chat_soft", "other_third");
            
            //休闲游戏
            DataHelper.setLVData(datahelper.LVDatas11, "game_soft", "online_soft");
            DataHelper.setLVData(datahelper.LVDatas12, "game_soft", "single_soft");
            DataHelper.setLVData(datahelper.LVDatas13, "game_soft", "card_soft");
            DataHelper.setLVData(datahelper.LVDatas14, "game_soft", "play_soft");
            DataHelper.setLVData(datahelper.LVDatas15, "game_soft", "other_forth");
            
            
            //程序设计
            DataHelper.setLVData(datahelper.LVDatas16, "pro_soft", "programming_soft");
            DataHelper.setLVData(datahelper.LVDatas17, "pro_soft", "paint_soft");
            DataHelper.setLVData(datahelper.LVDatas18, "pro_soft", "other_fifth");

            //文件数据载入
            DataHelper.setFileData(datahelper.FileDatasVideo, "Video");
            // File lists are loaded by category name. addVideo_MouseDown passes the same names,
            // "Video" to "Other", to DataHelper.add.
            DataHelper.setFileData(datahelper.FileDatasMusic, "Music");
            DataHelper.setFileData(datahelper.FileDatasPicture, "Picture");
            DataHelper.setFileData(datahelper.FileDatasDocument, "Document");
            DataHelper.setFileData(datahelper.FileDatasOther, "Other");

        }
        //保存数据
        private void saveData()
        {
            //软件数据保存
            //系统应用
            DataHelper.saveLVData(datahelper.LVDatas1, "app_soft", "system_soft");
            //办公软件
            DataHelper.saveLVData(datahelper.LVDatas2, "app_soft", "office_soft"); 
            //学习软件
            DataHelper.saveLVData(datahelper.LVDatas3, "app_soft", "study_soft");
            //其他软件
            DataHelper.saveLVData(datahelper.LVDatas4, "app_soft", "other_first");
            //视频播放器
            DataHelper.saveLVData(datahelper.LVDatas5, "vm_soft", "video_soft");
            //音乐播放器
            DataHelper.saveLVData(datahelper.LVDatas6, "vm_soft", "music_soft");
            //其他
            DataHelper.saveLVData(datahelper.LVDatas7, "vm_soft", "other_second");
            //聊天工具
            DataHelper.saveLVData(datahelper.LVDatas8, "chat_soft", "IM_soft");
            // Runs from Window_Closed after any in-session edits and mirrors loadData pair by
            // pair.
            DataHelper.saveLVData(datahelper.LVDatas9, "chat_soft", "shopping_soft");
            DataHelper.saveLVData(datahelper.LVDatas10, "chat_soft", "other_third");
            //休闲游戏
            DataHelper.saveLVData(datahelper.LVDatas11, "game_soft", "online_soft");
            DataHelper.saveLVData(datahelper.LVDatas12, "game_soft", "single_soft");
            DataHelper.saveLVData(datahelper.LVDatas13, "game_soft", "card_soft");
            DataHelper.saveLVData(datahelper.LVDatas14, "game_soft", "play_soft");
            DataHelper.saveLVData(datahelper.LVDatas15, "game_soft", "other_forth");
            //程序设计
            DataHelper.saveLVData(datahelper.LVDatas16, "pro_soft", "programming_soft");
            DataHelper.saveLVData(datahelper.LVDatas17, "pro_soft", "paint_soft");
            DataHelper.saveLVData(datahelper.LVDatas18, "pro_soft", "other_fifth");

            //文件数据保存
            DataHelper.saveFileData(datahelper.FileDatasVideo, "Video");
            DataHelper.saveFileData(datahelper.FileDatasMusic, "Music");
            DataHelper.saveFileData(datahelper.FileDatasPicture, "Picture");
            DataHelper.saveFileData(datahelper.FileDatasDocument, "Document");
            DataHelper.saveFileData(datahelper.FileDatasOther, "Other");
        }

        //数据绑定
        private void dataBinding()
        {
            //绑定
            lvSysSoft.ItemsSource = datahelper.LVDatas1;
            // Binding the collections themselves lets adds, deletes and moves show at once. The
            // letter filter and search box swap other collections into ItemsSource, and the "全部"
            // label puts these back.
            lvOfficeSoft.ItemsSource = datahelper.LVDatas2;
            lvStudySoft.ItemsSource = datahelper.LVDatas3;
            lvOtherFirst.ItemsSource = datahelper.LVDatas4;

            lvVideoPlayer.ItemsSource = datahelper.LVDatas5;
            lvMusicPlayer.ItemsSource = datahelper.LVDatas6;
            lvOtherSecond.ItemsSource = datahelper.LVDatas7;

            lvIM.ItemsSource = datahelper.LVDatas8;
            lvShopping.ItemsSource = datahelper.LVDatas9;
            lvOtherThrid.ItemsSource = datahelper.LVDatas10;

            lvOLGame.ItemsSource = datahelper.LVDatas11;
            lvConsoleGame.ItemsSource = datahelper.LVDatas12;
            lvCardGame.ItemsSource = datahelper.LVDatas13;
            lvCasualGame.ItemsSource = datahelper.LVDatas14;
            lvOtherForth.ItemsSource = datahelper.LVDatas15;

            lvProSoft.ItemsSource = datahelper.LVDatas16;
            lvPaintSoft.ItemsSource = datahelper.LVDatas17;
            lvOtherFifth.ItemsSource = datahelper.LVDatas18;

            lvFileVideo.ItemsSource = datahelper.FileDatasVideo;
            lvFileMusic.ItemsSource = datahelper.FileDatasMusic;
            lvFilePic.ItemsSource = datahelper.FileDatasPicture;
            lvFileDoc.ItemsSource = datahelper.FileDatasDocument;
            lvFileOther.ItemsSource = datahelper.FileDatasOther;

            // hadUsed rebinds lvHadUsed as well. lvMessage shows the notices that
            // checkiOrderUpdate adds.
            lvHadUsed.ItemsSource = datahelper.lvDatasUsed;
            lvMessage.ItemsSource = datahelper.lvMessage;

        }

        #region 时间设置区
        /// <summary>
        /// Month and day are padded to two digits, e.g. March 5 gives "03" and "05". The year gets
        /// "年" appended, and the weekday is shown by its Chinese name.
        /// </summary>
        private void setTime()
        {
            string month, day;
            month = System.DateTime.Now.Month.ToString();
            if (Convert.ToInt32(month) < 10)
            {
                month = "0" + month;
            }
            tbMonth.Text = month;

            day = System.DateTime.Now.Day.ToString();
            if (Convert.ToInt32(day) < 10)
            {
                day = "0" + day;
            }
            tbDay.Text = day;
            
            tbYear.Text = System.DateTime.Now.Year.ToString() + "年";

            // DayOfWeek.ToString gives the English name, e.g. "Monday", and the chain swaps in the
            // Chinese name. Only one branch applies, because a replaced value no longer equals any
            // English name.
            string weekday = System.DateTime.Now.DayOfWeek.ToString();
            if (weekday == System.DayOfWeek.Monday.ToString())
            {
                weekday = "星期一";
            }
            if (weekday == System.DayOfWeek.Tuesday.ToString())
            {
                weekday = "星期二";
            }
            if (weekday == System.DayOfWeek.Wednesday.ToString())
            {
                weekday = "星期三";
            }
            if (weekday == System.DayOfWeek.Thursday.ToString())
            {
                weekday = "星期四";
            }
            if (weekday == System.DayOfWeek.Friday.ToString())
            {
                weekday = "星期五";
            }
            if (weekday == System.DayOfWeek.Saturday.ToString())
            {
                weekday = "星期六";
            }
            if (weekday == System.DayOfWeek.Sunday.ToString())
            {
                weekday = "星期日";
            }
            tbWeekday.Text = weekday;
        }
        //年鼠标悬浮时间显示
        private void tbYear_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Rebuilt on each hover, so the tooltip shows the current date and time in the current
            // culture's format.
            string time = System.DateTime.Now.ToString();
            tbYear.ToolTip = time;
        }
        #endregion

        #region 获取天气
        /// <summary>
        /// Static so the static getWeather, running on a worker thread, can fill them and main_ui
        /// can read them on the UI thread. They keep their old values between fetches.
        /// </summary>
        private static string city = "";
        private static string repTemp = "";
        private static string sky = "";

        public delegate void Delegate_child();
        public delegate void Delegate_ui();


        /// <summary>
        /// Runs on a thread-pool thread. The page at WeatherUrl must contain 'url':'...'; that
        /// address is fetched and its title parsed. If the first match fails, nothing is changed,
        /// and with all three fields still empty main_ui shows the error text.
        /// </summary>
        private static void getWeather()
        {
            string html = HttpHelper.getHtml(Properties.Settings.Default.WeatherUrl, System.Text.Encoding.UTF8);
            string pattern = @"(?<='url':').*?(?=',)";
            string url = "";
            Match urlMatch = Regex.Match(html, pattern);
            if (urlMatch.Success)
            {
                url = urlMatch.Groups[0].ToString();
                html = HttpHelper.getHtml(url, System.Text.Encoding.UTF8);

                string titlePattern = @"(?<=<title>).*?(?=</title>)";
                string title = "";
                Match titleMatch = Regex.Match(html, titlePattern);

                if (titleMatch.Success)
                {
                    title = titleMatch.Groups[0].ToString();
                }

                // City is the text in the title before "天气预报-".
                string cityRegex = @"\b.*?(?=天气预报-)";
                Match match = Regex.Match(title, cityRegex);
                if (match.Success)
                {
                    MainWindow.city = match.Groups[0].ToString();
                }

                // Temperature is the first run that starts with a digit and sits between two
                // double spaces. A range such as "5/12" is shown as "5~12".
                string temp = "(?<=  )\\d.*?(?=  )";
                string degree = "";
                Match tempMatch = Regex.Match(title, temp);
                if (tempMatch.Success)
                {
                    degree = tempMatch.Groups[0].ToString();
                }
                repTemp = degree.Replace("/", "~");

                // Sky is the first double-space-delimited run that does not start with a digit;
                // main_ui also passes it to the icon lookup.
                string info = "(?<=  )[^\\d].*?(?=  )";
                Match skyMatch = Regex.Match(title, info);
                if (skyMatch.Success)
                {
                    sky = skyMatch.Groups[0].ToString();
                }
            }
        }

        /// <summary>
        /// Called on the worker thread when getWeather returns. Controls belong to the UI thread,
        /// so the update is queued to the Dispatcher instead of being done here.
        /// </summary>
        private void ChildComplete(IAsyncResult itfAR)
        {
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Delegate_ui(main_ui));
        }

        /// <summary>
        /// The error text replaces the temperature only when city, temperature and sky are all
        /// empty, e.g. when the first request matched nothing.
        /// </summary>
        private void main_ui()
        {
            tbCity.Text = MainWindow.city;
            tbTemp.Text = MainWindow.repTemp;
            tbSky.Text = MainWindow.sky;
            //天气获取出错处理

            if (tbCity.Text == "" && tbTemp.Text == "" && tbSky.Text == "")
            {
                tbTemp.Text = "天气获取出错！";
            }

            img_Weather.Source = GetWeatherIcon.getWeatherIcon(MainWindow.sky);
        }

        //实例化天气委托
        private void setWeather()
        {
            // Delegate.BeginInvoke runs getWeather on the thread pool and calls ChildComplete when
            // it returns, so loading does not wait for the network.
            Delegate_child dchild = new Delegate_child(getWeather);

            dchild.BeginInvoke(new AsyncCallback(ChildComplete), null);
        }
        //绑定鼠标悬浮问题
        private void tbTemp_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hovering the error text starts a new fetch and shows a waiting text until main_ui
            // overwrites it.
            if (tbTemp.Text == "天气获取出错！")
            {
                tbTemp.ToolTip = "鼠标移至此处可重新获取天气";
                tbTemp.Text = "天气获取中...";
                setWeather();
                return;
            }
            tbTemp.ToolTip = null;
        }

        #endregion

        //刷新公告
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clearing first keeps notices from piling up, since checkiOrderUpdate appends one
            // entry per advert element on every run. Its return value is not used here.
            datahelper.lvMessage.Clear();
            checkiOrderUpdate();
        }

        #region 热键
        /// <summary>
        /// Hotkeys need the window handle, which exists only once the source is initialized. The
        /// key fields were loaded by sysSet in the constructor, and registration happens only here,
        /// once per window.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            HotKey open = new HotKey(this, keyflagsOpen, keyOpen);
            open.OnHotKey += open_OnHotKey;
            HotKey set = new HotKey(this, keyflagsSet, keySet);
            set.OnHotKey += set_OnHotKey;
            HotKey help = new HotKey(this, keyflagsHelp, keyHelp);
            help.OnHotKey += help_OnHotKey;
            HotKey skin = new HotKey(this, keyflagsSkin, keySkin);
            skin.OnHotKey += skin_OnHotKey;

            
        }

        public void open_OnHotKey()
        {
            // Toggles the main window. A Collapsed window matches neither branch and is left as it
            // is.
            if (Visibility == Visibility.Visible)
            {
                Hide();
            }
            else if (Visibility == Visibility.Hidden)
            {
                Visibility = Visibility.Visible;
            }
        }
        public void set_OnHotKey()
        {
            // Toggles the Setting window. Hiding keeps the same instance, so Show brings it back
            // with its state.
            if (winCollection[1].Visibility == Visibility.Visible)
            {
                winCollection[1].Visibility = Visibility.Hidden;
            }
            else
            {
                winCollection[1].Show();
            }
        }
        public void help_OnHotKey()
        {
            // Opens the configured help address through the shell.
            System.Diagnostics.Process.Start(Properties.Settings.Default.iOrderHelp);
        }
        public void skin_OnHotKey()
        {
            // Toggles the Skin window in the same way as the Setting hotkey.
            if (winCollection[2].Visibility == Visibility.Visible)
            {
                winCollection[2].Visibility = Visibility.Hidden;
            }
            else
            {
                winCollection[2].Show();
            }
        }
        #endregion

        #region 托盘
        //托盘
        private void notifyIconSet()
        {
            // The icon lies two folders above the executable's directory, as App_Data does.
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "..\\..\\Images\\exe.ico";
            // ExtractAssociatedIcon throws FileNotFoundException when the icon file is missing,
            // and this method runs from the constructor.
            notifyIcon.Icon = System.Drawing.Icon.ExtractAssociatedIcon(filePath);
            notifyIcon.Visible = true;
            notifyIcon.Text = "iOrder，让您的生活更简单";
            // The tray double-click binds to the EventArgs overload of open_Click, which only
            // shows the window. The RoutedEventArgs overload further down is the list items'
            // context-menu Open.
            notifyIcon.MouseDoubleClick += open_Click;
            MenuItem open = new MenuItem("打开iOrder");
            MenuItem set = new MenuItem("设置");
            MenuItem checkupdate = new MenuItem("检查更新");
            MenuItem about = new MenuItem("关于");
            MenuItem exit = new MenuItem("退出");
            open.Click += new EventHandler(open_Click);
            set.Click += new EventHandler(set_Click);
            checkupdate.Click += new EventHandler(checkupdate_Click);
            about.Click += new EventHandler(about_Click);
            exit.Click += new EventHandler(exit_Click);
            // The array order is the order the entries appear in the tray menu.
            MenuItem[] mi = { open, set, checkupdate, about, exit };
            notifyIcon.ContextMenu = new System.Windows.Forms.ContextMenu(mi);
        }
        public void setNotifyIconVisible(bool value)
        {
            notifyIcon.Visible = value;
        }
        public bool getNotifyIconVisible()
        {
            return notifyIcon.Visible;
        }
        private void open_Click(object sender, EventArgs e)
        {
            // Makes the window visible again after Hide or the close button.
            Visibility = Visibility.Visible;
        }
        private void set_Click(object sender, EventArgs e)
        {
            winCollection[1].Show();
        }

        /// <summary>
        /// Shared by both update-check handlers: set to 1 when a process named iorderupdate is
        /// running, otherwise 0.
        /// </summary>
        int state = 0;
        /// <summary>
        /// Named-color brushes in the order of cbForeground's items after its prompt, filled by
        /// setColor.
        /// </summary>
        private Brush[] brush;

        /// <summary>
        /// Starts the updater only when no process with that name is running; names are compared in
        /// lower case. Its path is relative and does not start from BaseDirectory, unlike the path
        /// in iOrderUpdate.
        /// </summary>
        private void checkupdate_Click(object sender, EventArgs e)
        {
            //检查更新
            System.Diagnostics.Process[] pcs = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process pc in pcs)
            {
                if (pc.ProcessName.ToLower() == "iorderupdate")
                {
                    state = 1;
                    break;
                }
                else
                {
                    state = 0;
                }
            }
            if (state == 0)
            {
                string path = @"..\..\..\..\iOrderUpdate\iOrderUpdate\bin\Release\iOrderUpdate.exe";
                System.Diagnostics.Process.Start(path);
            }
        }

        private void about_Click(object sender, EventArgs e)
        {
            // Modeless Show here, while about_Click from the window menu uses ShowDialog.
            winCollection[0].Show();
        }
        private void exit_Click(object sender, EventArgs e)
        {
            // Close raises Window_Closed, which saves lists and settings.
            Close();
        }
        #endregion

        private void iOrder_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens the configured home address through the shell.
            System.Diagnostics.Process.Start(Properties.Settings.Default.iOrderIndex);
        }
        #region 菜单
        private void Label_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove lets the borderless window be dragged by this label. It needs the left
            // button held, which this handler's event ensures.
            DragMove();
        }

        //意见反馈的悬浮颜色
        private void tbFeedback_MouseEnter(object sender, MouseEventArgs e)
        {
            tbFeedback.Foreground = System.Windows.Media.Brushes.White;
        }

        private void tbFeedback_MouseLeave(object sender, MouseEventArgs e)
        {
            tbFeedback.Foreground = System.Windows.Media.Brushes.Black;
        }
        private void tbFeedback_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Settings.Default.iOrderFeedback);
        }
        #endregion

        #region 右上角按钮

        /// <summary>
        /// Wires hover and click handlers for the four title-bar images in code. Each hover swaps
        /// in a highlighted picture, and leaving restores the transparent one.
        /// </summary>
        public void img_register()
        {
            //皮肤浏览
            img_pifu.MouseEnter += img_pifu_MouseEnter;
            img_pifu.MouseLeave += img_pifu_MouseLeave;
            img_pifu.MouseDown += img_pifu_MouseDown;

            //更多
            img_more.MouseEnter += img_more_MouseEnter;
            img_more.MouseLeave += img_more_MouseLeave;
            img_more.MouseDown += img_more_MouseDown;

            //缩小
            img_min.MouseEnter += img_min_MouseEnter;
            img_min.MouseLeave += img_min_MouseLeave;
            img_min.MouseDown += img_min_MouseDown;

            //关闭
            img_close.MouseEnter += img_close_MouseEnter;
            img_close.MouseLeave += img_close_MouseLeave;
            img_close.MouseDown += img_close_MouseDown;
        }
        //皮肤浏览
        private void img_pifu_MouseEnter(object sender, MouseEventArgs e)
        {
            string uri1 = @"Pack://application:,,,/Images/sysbtn/高光皮肤.png";
            img_pifu.Source = new BitmapImage(new Uri(uri1));
        }

        private void img_pifu_MouseLeave(object sender, MouseEventArgs e)
        {
            string uri1 = @"Pack://application:,,,/Images/sysbtn/透明皮肤.png";
            img_pifu.Source = new BitmapImage(new Uri(uri1));
        }

        private void img_pifu_MouseDown(object sender, MouseEventArgs e)
        {
            // ShowDialog blocks the main window until the Skin window closes.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                winCollection[2].ShowDialog();
            }
        }

        private void personalSkin_Click(object sender, RoutedEventArgs e)
        {
            // Two BitmapImages are built from the chosen file: one painted as Background, and one
            // kept in background, whose URI text saveSysset stores. The message box shows that URI
            // text.
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "背景图片|*.jpg;*.JPG;*.png;*.PNG;*.bmp;*.BMP";
            if (openFileDialog.ShowDialog() == true)
            {
                ImageBrush i = new ImageBrush();
                i.ImageSource = new BitmapImage(new Uri(openFileDialog.FileName));
                background = new BitmapImage(new Uri(openFileDialog.FileName));
                System.Windows.MessageBox.Show(background.ToString());
                Background = i;
            }
        }

        //更多
        private void img_more_MouseEnter(object sender, MouseEventArgs e)
        {
            string uri = "Pack://application:,,,/Images/sysbtn/高光向下.png";
            img_more.Source = new BitmapImage(new Uri(uri));
        }

        private void img_more_MouseLeave(object sender, MouseEventArgs e)
        {
            string uri = "Pack://application:,,,/Images/sysbtn/透明向下.png";
            img_more.Source = new BitmapImage(new Uri(uri));
        }

        private void img_more_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Left-click opens more_menu just below the image.
                more_menu.PlacementTarget = img_more;
                more_menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                more_menu.IsOpen = true;
            }
        }

        //去掉more图片的右键菜单
        private void img_more_Initialized(object sender, EventArgs e)
        {
            // With its own ContextMenu cleared, a right-click on the image opens nothing; only a
            // left-click opens more_menu.
            img_more.ContextMenu = null;
        }

        private void setCenter_Click(object sender, RoutedEventArgs e)
        {
            // Opens the Setting window modally unless it is already visible; the two branches
            // together cover Hidden and Collapsed.
            if (winCollection[1].Visibility == Visibility.Hidden)
            {
                winCollection[1].ShowDialog();
            }
            else if (winCollection[1].Visibility != Visibility.Visible)
            {
                winCollection[1].ShowDialog();
            }
        }

        private void checkUpdate_Click(object sender, RoutedEventArgs e)
        {
            //检查更新
            System.Diagnostics.Process[] pcs = System.Diagnostics.Process.GetProcesses();
            // Same process scan as the tray handler, and it shares the state field with it.
            foreach (System.Diagnostics.Process pc in pcs)
            {
                if (pc.ProcessName.ToLower() == "iorderupdate")
                {
                    state = 1;
                    break;
                }
                else
                {
                    state = 0;
                }
            }
            if (state == 0)
            {
                string path = @"..\..\..\..\iOrderUpdate\iOrderUpdate\bin\Release\iOrderUpdate.exe";
                System.Diagnostics.Process.Start(path);
            }
        }

        private void help_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Settings.Default.iOrderHelp);
        }

        private void about_Click(object sender, RoutedEventArgs e)
        {
            // Opens the About window modally unless it is already visible.
            if (winCollection[0].Visibility == Visibility.Hidden)
            {
                winCollection[0].ShowDialog();
            }
            else if (winCollection[0].Visibility != Visibility.Visible)
            {
                winCollection[0].ShowDialog();
            }
        }

        //缩小
        private void img_min_MouseEnter(object sender, MouseEventArgs e)
        {
            string uri1 = @"Pack://application:,,,/Images/sysbtn/高光缩小.png";
            img_min.Source = new BitmapImage(new Uri(uri1));
        }

        private void img_min_MouseLeave(object sender, MouseEventArgs e)
        {
            string uri1 = @"Pack://application:,,,/Images/sysbtn/透明缩小.png";
            img_min.Source = new BitmapImage(new Uri(uri1));
        }

        private void img_min_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Minimizes only on the left button, like the other title-bar images.
                WindowState = WindowState.Minimized;
            }
        }

        //关闭
        private void img_close_MouseEnter(object sender, MouseEventArgs e)
        {
            string uri1 = @"Pack://application:,,,/Images/sysbtn/红叉叉.png";
            img_close.Source = new BitmapImage(new Uri(uri1));
        }

        private void img_close_MouseLeave(object sender, MouseEventArgs e)
        {
            string uri1 = @"Pack://application:,,,/Images/sysbtn/透明关闭.png";
            img_close.Source = new BitmapImage(new Uri(uri1));
        }

        private void img_close_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // With isHide set, the window only hides. Otherwise Close runs Window_Closed,
                // which saves.
                if (isHide)
                {
                    Hide();
                }
                else
                {
                    Close();
                }
            }
        }



        #endregion

        #region 点击图片打开exe
        //判断是哪个lvData
        private ObservableCollection<DataHelper.LVData> getSelectedLVData()
        {
            // Maps the selected top tab and its selected inner tab to one of the eighteen software
            // collections, e.g. tabItem4 with tbCardGame gives LVDatas13. It returns null on the
            // file tab or when no listed inner tab is selected, so callers on the software path
            // assume a software tab is open.
            if (tabItem1.IsSelected)
            {
                if (tbSysSoft.IsSelected)
                {
                    return datahelper.LVDatas1;
                }
                else if (tbOfficeSoft.IsSelected)
                {
                    return datahelper.LVDatas2;
                }
                else if (tbStudySoft.IsSelected)
                {
                    return datahelper.LVDatas3;
                }
                else if (tbOtherFirst.IsSelected)
                {
                    return datahelper.LVDatas4;
                }
            }
            else if (tabItem2.IsSelected)
            {
                if (tbVideoPlayer.IsSelected)
                {
                    return datahelper.LVDatas5;
                }
                else if (tbMusicPlayer.IsSelected)
                {
                    return datahelper.LVDatas6;
                }
                else if (tbOtherSecond.IsSelected)
                {
                    return datahelper.LVDatas7;
                }
            }
            else if (tabItem3.IsSelected)
            {
                if (tbIM.IsSelected)
                {
                    return datahelper.LVDatas8;
                }
                else if (tbShoppoing.IsSelected)
                {
                    return datahelper.LVDatas9;
                }
                else if (tbOtherThrid.IsSelected)
                {
                    return datahelper.LVDatas10;
                }
            }
            else if (tabItem4.IsSelected)
            {
                if (tbOLGame.IsSelected)
                {
                    return datahelper.LVDatas11;
                }
                else if (tbConsoleGame.IsSelected)
                {
                    return datahelper.LVDatas12;
                }
                else if (tbCardGame.IsSelected)
                {
                    return datahelper.LVDatas13;
                }
                else if (tbCasualGame.IsSelected)
                {
                    return datahelper.LVDatas14;
                }
                else if (tbOtherForth.IsSelected)
                {
                    return datahelper.LVDatas15;
                }
            }
            else if (tabItem5.IsSelected)
            {
                if (tbProSoft.IsSelected)
                {
                    return datahelper.LVDatas16;
                }
                else if (tbPaintSoft.IsSelected)
                {
                    return datahelper.LVDatas17;
                }
                else if (tbOtherFifth.IsSelected)
                {
                    return datahelper.LVDatas18;
                }
            }
            return null;
        }
        private ObservableCollection<DataHelper.FileData> getSelectedFileData()
        {
            // Besides returning the file collection for the selected inner tab of tabItem6, sets
            // the type field to that category's subfolder segment. It returns null on any other
            // tab and leaves type unchanged.
            if (tabItem6.IsSelected)
            {
                if (tiFileVideo.IsSelected)
                {
                    type = "\\视频\\";
                    return datahelper.FileDatasVideo;
                }
                else if (tiFileMusic.IsSelected)
                {
                    type = "\\音乐\\";
                    return datahelper.FileDatasMusic;
                }
                else if (tiFilePic.IsSelected)
                {
                    type = "\\图片\\";
                    return datahelper.FileDatasPicture;
                }
                else if (tiFileDoc.IsSelected)
                {
                    type = "\\文档\\";
                    return datahelper.FileDatasDocument;
                }
                else if (tiFileOther.IsSelected)
                {
                    type = "\\其他\\";
                    return datahelper.FileDatasOther;
                }
            }
            return null;
        }
        private ListView selectedListView()
        {
            // Returns the ListView for the selected inner tab and sets lvOrfile to "soft" on the
            // five software tabs or "file" on tabItem6. When it returns null, lvOrfile keeps its
            // previous value.
            if (tabItem1.IsSelected)
            {
                if (tbSysSoft.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvSysSoft;
                }
                else if (tbOfficeSoft.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvOfficeSoft;
                }
                else if (tbStudySoft.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvStudySoft;
                }
                else if (tbOtherFirst.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvOtherFirst;
                }
            }
            else if (tabItem2.IsSelected)
            {
                if (tbVideoPlayer.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvVideoPlayer;
                }
                else if (tbMusicPlayer.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvMusicPlayer;
                }
                else if (tbOtherSecond.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvOtherSecond;
                }
            }
            else if (tabItem3.IsSelected)
            {
                if (tbIM.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvIM;
                }
                else if (tbShoppoing.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvShopping;
                }
                else if (tbOtherThrid.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvOtherThrid;
                }
            }
            else if (tabItem4.IsSelected)
            {
                if (tbOLGame.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvOLGame;
                }
                else if (tbConsoleGame.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvConsoleGame;
                }
                else if (tbCardGame.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvCardGame;
                }
                else if (tbCasualGame.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvCasualGame;
                }
                else if (tbOtherForth.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvOtherForth;
                }
            }
            else if (tabItem5.IsSelected)
            {
                if (tbProSoft.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvProSoft;
                }
                else if (tbPaintSoft.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvPaintSoft;
                }
                else if (tbOtherFifth.IsSelected)
                {
                    lvOrfile = "soft";
                    return lvOtherFifth;
                }
            }
            else if (tabItem6.IsSelected)
            {
                if (tiFileVideo.IsSelected)
                {
                    lvOrfile = "file";
                    return lvFileVideo;
                }
                else if (tiFileMusic.IsSelected)
                {
                    lvOrfile = "file";
                    return lvFileMusic;
                }
                else if (tiFilePic.IsSelected)
                {
                    lvOrfile = "file";
                    return lvFilePic;
                }
                else if (tiFileDoc.IsSelected)
                {
                    lvOrfile = "file";
                    return lvFileDoc;
                }
                else if (tiFileOther.IsSelected)
                {
                    lvOrfile = "file";
                    return lvFileOther;
                }
            }
            return null;
        }
       
        //鼠标左键添加软件，右键记录选中项
        private void exe_ico_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Left-click on the placeholder adds programs, and right-click on any image records it
            // for the context menu. imgFileName is set for either button, and hadUsed reads it
            // later.
            imgFileName = sender as Image;
            //左键
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Only the placeholder opens the picker. Left-clicking a real entry does nothing
                // here; a double-click in exe_ico_MouseLeftButtonDown opens it.
                if (imgFileName.Uid == "添加软件")
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.Filter = @"添加软件|*.lnk;*.exe";
                    // With DereferenceLinks off, the dialog returns the .lnk path itself, so
                    // getTarget can resolve it and the shortcut can be deleted afterwards.
                    openFileDialog.DereferenceLinks = false;
                    openFileDialog.Multiselect = true;
                    if (openFileDialog.ShowDialog() == true)
                    {
                        foreach (string filePath in openFileDialog.FileNames)
                        {
                            string targetPath = DataHelper.getTarget(filePath);
                            // The extension is the text after the last dot, e.g.
                            // "D:\\tools\\Foo.lnk" gives "lnk". The shortcut file is removed only
                            // when isDeleteLnk is on, after its target has been read.
                            if (filePath.Substring(filePath.LastIndexOf(".") + 1, filePath.Length - filePath.LastIndexOf(".") - 1).ToLower() == "lnk" && isDeleteLnk == true)
                            {
                                DataHelper.deleteLnk(filePath);
                            }
                            // The target path, not the .lnk, is added, and DataHelper.move runs
                            // only when add reports true.
                            selectedLVData = getSelectedLVData();
                            if (DataHelper.add(selectedLVData, targetPath))
                            {
                                //执行动作
                                DataHelper.move(selectedLVData);
                            }
                        }
                    }
                }
            }
            //右键
            if (e.RightButton == MouseButtonState.Pressed)
            {
                // Saved for the context-menu handlers, which run after this mouse-down.
                uidFileName = imgFileName.Uid;
                point = e.GetPosition(this);
            }
        }

        //运行时将lvhadused 中的item去重复添加到第一位
        private void hadUsed()
        {
            // Keeps a most-recently-used list: rows with the opened path are removed, then a fresh
            // row is added at the end and moved to index 0, and the list is trimmed to fifteen.
            for (int i = 0; i < datahelper.lvDatasUsed.Count; i++)
            {
                if (datahelper.lvDatasUsed[i].FileName == imgFileName.Uid)
                {
                    datahelper.lvDatasUsed.Remove(datahelper.lvDatasUsed[i]);
                }
            }
            // Name, icon and pinyin are all derived from the path through DataHelper and
            // HanziToPinyin, so the row does not depend on which list it came from.
            datahelper.lvDatasUsed.Add(new DataHelper.LVData
            {
                FileName = imgFileName.Uid,
                WholeName = DataHelper.getWholeName(imgFileName.Uid),
                ShortName = DataHelper.getShortName(imgFileName.Uid),
                ExePic = DataHelper.getIcon(imgFileName.Uid),
                PinYin = HanziToPinyin.ToPinYin(DataHelper.getWholeName(imgFileName.Uid)),
            });
            if (datahelper.lvDatasUsed.Count > 1)
            {
                datahelper.lvDatasUsed.Move(datahelper.lvDatasUsed.Count - 1, 0);
            }
            // After a new row is moved to the front, index 15 holds the oldest, e.g. fifteen rows
            // plus one new gives sixteen and the last is dropped.
            if (datahelper.lvDatasUsed.Count > 15)
            {
                datahelper.lvDatasUsed.Remove(datahelper.lvDatasUsed[15]);
            }
            lvHadUsed.ItemsSource = datahelper.lvDatasUsed;
            // Saved on every launch rather than only at Window_Closed.
            DataHelper.saveUsed(datahelper.lvDatasUsed);
        }
        //打开exe绑定
        private void exe_ico_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //双击打开exe
            if (e.ClickCount == 2)
            {
                // Only a double-click opens, and the Uid is the program path. If that file no
                // longer exists, a message is shown and the matching row is removed from the
                // selected list.
                imgFileName = sender as Image;
                if (File.Exists(imgFileName.Uid))
                {
                    System.Diagnostics.Process.Start(imgFileName.Uid);
                    //运行时将lvhadused 中的item去重复添加到第一位
                    hadUsed();
                }
                else
                {
                    System.Windows.MessageBox.Show("该软件不存在！");
                    selectedLVData = getSelectedLVData();
                    for (int i = 0; i < selectedLVData.Count; i++)
                    {
                        if (selectedLVData[i].FileName == imgFileName.Uid)
                        {
                            selectedLVData.Remove(selectedLVData[i]);
                        }
                    }
                }
            }
        }

        private void exe_ico_Initialized(object sender, EventArgs e)
        {
            imgFileName = sender as Image;
            // The placeholder gets no context menu, so it cannot be opened, deleted or moved by
            // right-click.
            if (imgFileName.Uid=="添加软件")
            {
                imgFileName.ContextMenu = null;
            }
        }

        //指向
        private int getIndex(ObservableCollection<DataHelper.LVData> lvData, string filename)
        {
            // Linear search for the first row whose FileName equals the path; it returns -1 when
            // there is none. There is one overload per row type.
            for (int i = 0; i < lvData.Count; i++)
            {
                if (filename == lvData[i].FileName)
                {
                    return i;
                }
            }
            return -1;
        }

        private int getIndex(ObservableCollection<DataHelper.FileData> fileData, string filename)
        {
            for (int i = 0; i < fileData.Count; i++)
            {
                if (filename == fileData[i].FileName)
                {
                    return i;
                }
            }
            return -1;
        }

        //右键打开
        private void open_Click(object sender, RoutedEventArgs e)
        {
            // Extension "exe" is taken to mean the item is in a software list, and anything else a
            // file list. Software rows exclude the last index, the placeholder; file rows also
            // exclude index 0, the header.
            extension = DataHelper.getFileType(uidFileName).ToLower();
            if (extension == "exe")
            {
                selectedLVData = getSelectedLVData();
                int index = getIndex(selectedLVData, uidFileName);
                if (index != selectedLVData.Count - 1)
                {
                    System.Diagnostics.Process.Start(uidFileName);
                    hadUsed();
                }
            }
            else
            {
                selectedFileData = getSelectedFileData();
                int index = getIndex(selectedFileData, uidFileName);
                if (index != 0 && index != selectedFileData.Count - 1)
                {
                    System.Diagnostics.Process.Start(uidFileName);
                }
            }
        }

        //右键删除
        private void delete_Click(object sender, RoutedEventArgs e)
        {
            // A software row is only taken off its list and the program stays on disk. For a file,
            // the user chooses whether the file on disk is deleted, and the row is removed either
            // way.
            extension = DataHelper.getFileType(uidFileName).ToLower();
            if (extension == "exe")
            {
                selectedLVData = getSelectedLVData();
                int index = getIndex(selectedLVData, uidFileName);
                if (index != selectedLVData.Count - 1)
                {
                    if (System.Windows.MessageBox.Show("确认删除该快捷方式？(不会删除软件)", "删除提示框", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        selectedLVData.Remove(selectedLVData[index]);
                    }
                }
            }
            else
            {
                selectedFileData = getSelectedFileData();
                int index = getIndex(selectedFileData, uidFileName);
                if (index != 0 && index != selectedFileData.Count - 1)
                {
                    if (System.Windows.MessageBox.Show("是否删除本地文件？", "删除提示框", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        File.Delete(uidFileName);
                    }
                    selectedFileData.Remove(selectedFileData[index]);
                }
            }
        }

        //右键上移
        private void upone_Click(object sender, RoutedEventArgs e)
        {
            // Moves the row one place up. Software rows move only from index 1 or higher, file
            // rows only from index 2, so nothing rises above the header at index 0.
            extension = DataHelper.getFileType(uidFileName).ToLower();
            if (extension == "exe")
            {
                selectedLVData = getSelectedLVData();
                int index = getIndex(selectedLVData, uidFileName);
                if (index != selectedLVData.Count - 1 & index > 0)
                {
                    selectedLVData.Move(index, index - 1);
                }
            }
            else
            {
                selectedFileData = getSelectedFileData();
                int index = getIndex(selectedFileData, uidFileName);
                if (index != 0 && index != selectedFileData.Count - 1)
                {
                    if (index > 1)
                    {
                        selectedFileData.Move(index, index - 1);
                    }
                }
            }
        }

        //右键下移
        private void downone_Click(object sender, RoutedEventArgs e)
        {
            extension = DataHelper.getFileType(uidFileName).ToLower();
            if (extension == "exe")
            {
                selectedLVData = getSelectedLVData();
                int index = getIndex(selectedLVData, uidFileName);
                // index < Count - 2 keeps the last real row from swapping with the placeholder:
                // with four entries plus the placeholder (Count 5), index 3 stays put and index 2
                // moves to 3.
                if (index != selectedLVData.Count - 1 & index < selectedLVData.Count - 2)
                {
                    selectedLVData.Move(index, index + 1);
                }
            }
            else
            {
                selectedFileData = getSelectedFileData();
                int index = getIndex(selectedFileData, uidFileName);
                if (index != 0 && index != selectedFileData.Count - 1)
                {
                    // Same bound for file rows, and the header at index 0 is never moved because
                    // index 0 is excluded above.
                    if (index < selectedFileData.Count - 2)
                    {
                        selectedFileData.Move(index, index + 1);
                    }
                }
            }
        }

        //右键属性
        private void property_Click(object sender, RoutedEventArgs e)
        {
            extension = DataHelper.getFileType(uidFileName).ToLower();
            if (extension == "exe")
            {
                selectedLVData = getSelectedLVData();
                int index = getIndex(selectedLVData, uidFileName);
                if (index != selectedLVData.Count - 1)
                {
                    // Reads the program's version resource; fields it lacks show as empty text.
                    // Non-exe items only show their path.
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(uidFileName);
                    System.Windows.MessageBox.Show("公司名称：" + info.CompanyName + "\n" + "产品名称：" + info.ProductName + "\n" + "语言标志：" + info.Language + "\n" + "版本号：" + info.ProductVersion + "\n" + "版权声明：" + info.LegalCopyright, info.ProductName);
                }
            }
            else
            {
                System.Windows.MessageBox.Show(uidFileName);
            }
        }

        //支持快速搜索
        private void Label_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            
            // Filters the current list by the first letter of each row's pinyin. selectedListView
            // must run before the tests below because it sets lvOrfile. Both clone fields are
            // refreshed, and the one for the other kind of tab becomes null.
            Label tb = sender as Label;
            ListView lv = selectedListView();
            datahelper.lvDatasSearch.Clear();
            datahelper.FileDatasSearch.Clear();
            datahelper.lvDatasClone=getSelectedLVData();
            datahelper.FileDatasClone=getSelectedFileData();
            // The "全部" label puts the full collection back and skips filtering.
            if (tb.Content.ToString() == "全部")
            {
                if (lvOrfile == "soft")
                {
                    lv.ItemsSource = getSelectedLVData();
                }
                if (lvOrfile == "file")
                {
                    lv.ItemsSource = getSelectedFileData();
                }
                
                return;
            }
            if (lvOrfile == "file")
            {
                // File rows 1 through Count - 2 are tested, skipping header and placeholder, while
                // software rows below start at 0. The placeholder is not copied, so a filtered
                // view has no add row.
                for (int i = 1; i < datahelper.FileDatasClone.Count - 1; i++)
                {
                    // \b.{1} takes the first character after the first word boundary, e.g. "yin
                    // yue" gives "y", which is compared case-insensitively with the label text.
                    Match match = Regex.Match(datahelper.FileDatasClone[i].PinYin.Trim(), @"\b.{1}");
                    if (match.Success && match.Groups[0].ToString().ToLower() == tb.Content.ToString().ToLower())
                    {
                        datahelper.FileDatasSearch.Add(datahelper.FileDatasClone[i]);
                    }
                }
                // The "#" label also collects file rows whose WholeName starts with a digit or
                // contains "#"; for software rows the digit test is made on PinYin instead.
                if (tb.Content.ToString() == "#")
                {
                    for (int i = 1; i < datahelper.FileDatasClone.Count - 1; i++)
                    {
                        Match match = Regex.Match(datahelper.FileDatasClone[i].WholeName.Trim(), @"^\d{1}");
                        Match match2 = Regex.Match(datahelper.FileDatasClone[i].WholeName.Trim(), "#");
                        if (match.Success || match2.Success)
                        {
                            datahelper.FileDatasSearch.Add(datahelper.FileDatasClone[i]);
                        }
                    }
                }
                // The filtered collection stays bound until another label is clicked; "全部"
                // restores the full list.
                lv.ItemsSource = datahelper.FileDatasSearch;
                return;
            }
            if (lvOrfile == "soft")
            {
                for (int i = 0; i < datahelper.lvDatasClone.Count - 1; i++)
                {
                    Match match = Regex.Match(datahelper.lvDatasClone[i].PinYin.Trim(), @"\b.{1}");

                    if (match.Success && match.Groups[0].ToString().ToLower() == tb.Content.ToString().ToLower())
                    {
                        datahelper.lvDatasSearch.Add(datahelper.lvDatasClone[i]);
                    }
                }
                if (tb.Content.ToString() == "#")
                {
                    for (int i = 0; i < datahelper.lvDatasClone.Count - 1; i++)
                    {
                        Match match = Regex.Match(datahelper.lvDatasClone[i].PinYin.Trim(), @"^\d{1}");
                        Match match2 = Regex.Match(datahelper.lvDatasClone[i].WholeName, "#");
                        if (match.Success || match2.Success)
                        {
                            datahelper.lvDatasSearch.Add(datahelper.lvDatasClone[i]);
                        }
                    }
                }
                lv.ItemsSource = datahelper.lvDatasSearch;
            }
        }
        //悬浮字母变白，离开变黑
        private void Label_MouseEnter(object sender, MouseEventArgs e)
        {
            Label label = sender as Label;
            label.Foreground = System.Windows.Media.Brushes.White;
        }

        private void Label_MouseLeave(object sender, MouseEventArgs e)
        {
            Label label = sender as Label;
            label.Foreground = System.Windows.Media.Brushes.Black;
        }
        #endregion

        #region 便签工具
        //字体
        private void cbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbFontFamily.SelectedIndex != 0)
            {
                // Items are the family names setFont added as strings, so ToString gives the name
                // directly.
                tbText.FontFamily = new FontFamily(cbFontFamily.SelectedItem.ToString());
            }
        }
        //字体大小
        private void cbFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbFontSize.SelectedIndex != 0)
            {
                // The chosen ComboBoxItem's own FontSize becomes the editor size, so each item is
                // displayed at the size it applies.
                ComboBoxItem cbi = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                tbText.FontSize = cbi.FontSize;
            }
        }
        //颜色
        private void cbFontColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each color item is a TextBlock whose Background is the brush to apply.
            if (cbForeground.SelectedIndex != 0)
                tbText.Foreground = (cbForeground.SelectedItem as TextBlock).Background;
        }

        //保存
        private void bdSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "txt|*.txt|rtf|*.rtf|word|*.doc|xml|*.xml";
            if (saveFileDialog.ShowDialog() == true)
            {
                // Writes plain text as UTF-8 with a byte order mark, whatever extension is chosen.
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8);
                sw.Write(tbText.Text);
                sw.Close();
            }
        }

        //打开另外浏览框
        private void bdOpen_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "txt|*.txt|rtf|*.rtf|word|*.doc|xml|*.xml";
            if (openFileDialog.ShowDialog() == true)
            {
                tbText.Text = string.Empty;
                FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                // Encoding.Default applies only to files without a byte order mark; StreamReader
                // detects the UTF-8 mark, so text saved by bdSave reloads as written.
                StreamReader sr = new StreamReader(fs, Encoding.Default);
                tbText.Text = sr.ReadToEnd();
                sr.Close();
            }
        }

        #endregion

        #region 音乐、视频、下载、图片、文档->视频、音乐、图片、文档、文件
        //添加文件打开本地浏览框
        private void addVideo_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Left-click on a placeholder adds files to the current category, and right-click on
            // any row records its Uid for the context menu. The local type below shadows the field
            // and holds the category key passed to DataHelper.add.
            textBlock = sender as TextBlock;
            string type = "";
            string typePath = "";
            string nowPath = "";
            //左键
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                //添加
                
                if (textBlock.Uid.Contains("添加"))
                {

                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    // The placeholder's Uid, e.g. "添加音乐", picks the filter, the target subfolder
                    // and the category key; each placeholder text matches only one of these tests.
                    if (textBlock.Uid.Contains("视频"))
                    {
                        openFileDialog.Filter = "添加视频|*.mp4;*.MP4;*.rmvb;*.RMVB;*.avi;*.AVI;*.mov;*.MOV;*.asf;*.ASF;*.wmv;*.WMV;*.navi;*.NAVI;*.3gp;*.3GP;*.mkv;*.MKV;*.flv;*.FLV";
                        // These subfolder names must match the ones created in createFolder and
                        // the ones set in getSelectedFileData.
                        typePath = sysFolder + "\\视频\\";
                        type = "Video";
                    }
                    if (textBlock.Uid.Contains("音乐"))
                    {
                        openFileDialog.Filter = "添加音乐|*.mp3;*.MP3;*.wav;*.WAV;*.wma;*.WMA;*.ogg;*.OGG;*.ape;*.APE;*.acc;*.ACC;*.cd;*.CD;*.rm;*.RM;*.vqf;*.VQF";
                        typePath = sysFolder + "\\音乐\\";
                        type = "Music";
                    }
                    if (textBlock.Uid.Contains("图片"))
                    {
                        openFileDialog.Filter = "添加图片|*.bmp;*.BMP;*.jpeg;*.JPEG;*.gif;*.GIF;*.psd;*.PSD;*.png;*.PNG;*.tiff;*.TIFF;*.tga;*.TGA;*.eps;*.EPS;*.jpg;*.JPG";
                        typePath = sysFolder + "\\图片\\";
                        type = "Picture";
                    }
                    if (textBlock.Uid.Contains("文档"))
                    {
                        openFileDialog.Filter = "添加文档|*.txt;*.TXT;*.doc;*.DOC;*.rtf;*.RTF;*.htm;*.HTM;*.html;*.HTML;*.fon;*.FON;*.ppt;*.PPT;*.xml;*.Xml;*.XML";
                        typePath = sysFolder + "\\文档\\";
                        type = "Document";
                    }
                    if (textBlock.Uid.Contains("文件"))
                    {
                        openFileDialog.Filter = "添加文件|*.*";
                        typePath = sysFolder + "\\其他\\";
                        type = "Other";
                    }
                    //选中多个文件
                    openFileDialog.DereferenceLinks = false;
                    openFileDialog.Multiselect = true;
                    if (openFileDialog.ShowDialog() == true)
                    {
                        foreach (string filePath in openFileDialog.FileNames)
                        {
                            string targetPath = DataHelper.getTarget(filePath);

                            if (isiOrderFile)
                            {
                                // copyFile returns "error" when copying fails; the original is
                                // then kept and the list points at it. On success the original is
                                // deleted and the row gets the copied path, e.g.
                                // "C:\\clips\\a.mp4" becomes sysFolder + "\\视频\\a.mp4".
                                nowPath = DataHelper.copyFile(targetPath, typePath);
                                if (nowPath!="error")
                                {
                                    DataHelper.deleteFile(targetPath);
                                    targetPath = typePath + new FileInfo(targetPath).Name;
                                }
                            }
                            // Looked up after copying; add decides whether the path is taken, and
                            // move runs only when it is.
                            selectedFileData = getSelectedFileData();
                            if (DataHelper.add(selectedFileData, targetPath, type))
                            {
                                //执行动作
                                DataHelper.move(selectedFileData);
                            }
                        }
                    }
                }

            }
            //右键
            if (e.RightButton == MouseButtonState.Pressed)
            {
                uidFileName = textBlock.Uid;
                //右键菜单
            }
        }

        //左键打开
        private void addVideo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //双击打开
            if (e.ClickCount == 2)
            {
                textBlock = sender as TextBlock;
                // The header row's Uid is "名称", and every placeholder row's Uid starts with "添加"
                // ("添加视频" to "添加文件"); neither is opened.
                if (!textBlock.Uid.StartsWith("添加") && textBlock.Uid != "名称")
                {
                    System.Diagnostics.Process.Start(textBlock.Uid);
                }
            }
        }

        //切换tabitem时控制搜索框是否显示
        private void tabItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TabItem tb = sender as TabItem;
            // The search box is shown only on tabItem6, since tbSearch_TextChanged filters file
            // lists only.
            if (tb.Name == "tabItem6")
            {
                tbSearch.Visibility = Visibility.Visible;
            }
            else
            {
                tbSearch.Visibility = Visibility.Hidden;
            }
        }

        //搜索框事件
        private void tbSearch_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // "搜索框" is the prompt text; clicking the box clears it so typing starts empty.
            if (tbSearch.Text == "搜索框")
            {
                tbSearch.Text = string.Empty;
            }
        }
        //切换文件分类时重置搜索框
        private void tiFileVideo_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            TabItem tb = sender as TabItem;
            // PreviewMouseDown fires before the tab is selected, so !IsSelected means the user is
            // switching sub-tab. Resetting to the prompt raises TextChanged, which shows the full
            // list again.
            if (!tb.IsSelected)
            {
                tbSearch.Text = "搜索框";
            }
        }

        //按名称或拼音过滤文件
        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Filters the current file list by ShortName or PinYin containing the typed text.
                // A fresh collection is built with the header first and the placeholder last,
                // keeping the layout the rest of the code expects. Any exception clears the box.
                ListView lv = selectedListView();
                if (tbSearch.Text != "搜索框")
                {
                    datahelper.FileDatasClone = new ObservableCollection<DataHelper.FileData>();

                    selectedFileData = getSelectedFileData();
                    lv.ItemsSource = selectedFileData;
                    if (string.IsNullOrEmpty(tbSearch.Text))
                    {
                        lv.ItemsSource = selectedFileData;
                        return;
                    }
                    datahelper.FileDatasClone.Add(selectedFileData[0]);
                    for (int i = 1; i < selectedFileData.Count - 1; i++)
                    {
                        //字段符号处理
                        string searchText = Regex.Escape(tbSearch.Text.ToLower());

                        // Regex.Escape makes the text match literally, e.g. "c++" looks for those
                        // three characters rather than a pattern.
                        Match match = Regex.Match(selectedFileData[i].ShortName.ToLower(), searchText);
                        Match match1 = Regex.Match(selectedFileData[i].PinYin.ToLower(), searchText);
                        if (match.Success || match1.Success)
                        {
                            datahelper.FileDatasClone.Add(selectedFileData[i]);
                        }

                    }
                    datahelper.FileDatasClone.Add(selectedFileData[selectedFileData.Count - 1]);
                    lv.ItemsSource = datahelper.FileDatasClone;
                }
                // When the prompt is back, the full collection replaces the filtered one.
                if (tbSearch.Text == "搜索框" && selectedFileData.Count != 0)
                {
                    lv.ItemsSource = selectedFileData;
                }
            }
            catch
            {
                tbSearch.Text = string.Empty;
            }
        }

        //回车进入搜索页面
        private void tbSearch_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter sends the escaped text to the configured search address, e.g. "a b"
                // becomes "a%20b".
                System.Diagnostics.Process.Start(Properties.Settings.Default.SearchUrl + Uri.EscapeDataString(tbSearch.Text));
            }
        }
        #endregion

        #region 视频区大图标

        //添加文件夹
        private void TextBlock_OpenFolder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            textBlock = sender as TextBlock;
            string folderPath = "";
            // Only the "添加文件夹" text in a placeholder row starts the folder picker.
            if (textBlock.Text == "添加文件夹")
            {
                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // getSelectedFileData also sets the type field to the subfolder path segment,
                    // such as "\\视频\\". copyFolder below depends on that, so this call must come
                    // first.
                    selectedFileData = getSelectedFileData();

                    folderPath = fbd.SelectedPath;

                    if (isiOrderFile)
                    {
                        // With isiOrderFile, the folder is copied under sysFolder + type and the
                        // original removed, and the list stores the path copyFolder returns.
                        folderPath = DataHelper.copyFolder(fbd.SelectedPath, sysFolder + type);
                        DataHelper.deleteFolder(fbd.SelectedPath);
                    }
                    // Stored with the category key "Folder" rather than the list's file category.
                    if (DataHelper.add(selectedFileData, folderPath, "Folder"))
                    {
                        //执行动作
                        DataHelper.move(selectedFileData);
                    }
                }
            }
        }
        #endregion

        //检查是否需要更新
        public bool checkiOrderUpdate()
        {
            // Returns true only when the server version is newer than the local one; any
            // exception, from the network, the XML or a missing version, ends in false. Notices
            // are added to lvMessage while adverts are read, before the compare, so they stay even
            // when a later step fails.
            try
            {
                //获取更新服务器上的Update.xml文件
                string newVersion = "";
                WebClient wc = new WebClient();
                Stream stm = wc.OpenRead(Properties.Settings.Default.UpdateXmlUrl);
                XmlDocument xmlDoc2 = new XmlDocument();
                // With no resolver, loading the downloaded document fetches no external DTD or
                // entity it names.
                xmlDoc2.XmlResolver = null;
                xmlDoc2.Load(stm);
                XmlNode xn2 = xmlDoc2.SelectSingleNode("iOrder");
                stm.Close();
                foreach (XmlNode xn in xn2)
                {
                    //检查版本、
                    if (xn.Name == "version")
                    {
                        newVersion = xn.InnerText;
                    }
                    //公告、url、fontweight、foreground
                    if (xn.Name == "advert")
                    {
                        string value = ((System.Xml.XmlElement)xn).GetAttribute("value");
                        string url = ((System.Xml.XmlElement)xn).GetAttribute("url");
                        string fontweight = ((System.Xml.XmlElement)xn).GetAttribute("fontweight");
                        string foreground = ((System.Xml.XmlElement)xn).GetAttribute("foreground");
                        string shortMessage = "";
                        // Long notices are cut for the list, e.g. a 20-character text shows its
                        // first 12 characters plus "..."; WholeMessage keeps the full text.
                        if (value.Length > 12)
                        {
                            shortMessage = value.Substring(0, 12) + "...";
                        }
                        else
                        {
                            shortMessage = value;
                        }
                        // fontweight and foreground go through the WPF converters, e.g. "Bold" and
                        // "Red" or "#FF0000". An unknown value throws, and the catch then returns
                        // false.
                        datahelper.lvMessage.Add(new DataHelper.LVMessage
                        {
                            Url = url,
                            WholeMessage = value,
                            ShortMessage = shortMessage,
                            MessagePic = new BitmapImage(new Uri(@"Pack://application:,,,/Images/right/notice.png")),
                            MessageFW = (FontWeight)(TypeDescriptor.GetConverter(typeof(FontWeight)).ConvertFromString(fontweight)),
                            MessageFG = (Brush)(TypeDescriptor.GetConverter(typeof(Brush)).ConvertFromString(foreground))
                        });

                    }
                }

                // If no version element was found, the empty text throws here.
                Version v1 = new Version(newVersion);

                //读取本机iOrderUpdate程序集目录下的Update.xml文件,里面有本机程序的软件版本号

                Version localVersion = null;
                XmlDocument xmlDoc = new XmlDocument();

                // The local version is read from an Update.xml four folders above the executable's
                // directory.
                xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + @"..\..\..\..\iOrderUpdate\iOrderUpdate\Update.xml");
                XmlNode xn1 = xmlDoc.SelectSingleNode("iOrder");
                foreach (XmlNode xn in xn1)
                {
                    if (xn.Name == "version")
                    {
                        localVersion = new Version(xn.InnerText);
                    }
                }
                //比较版本号， v1比较新，v2也可能比较新，发生在开发期间，back：没有发布新版本

                if (v1.CompareTo(localVersion) > 0)
                {
                    // Version.CompareTo counts null as lower than any version, so a local file
                    // without a version element also yields true. For example, 1.2.0 against 1.1.5
                    // gives true, and equal versions give false.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        //自动更新
        public void iOrderUpdate()
        {
            // Called from Window_Loaded. The updater starts only when a newer version exists and
            // isAutoUpdate is on, and the window keeps loading either way.
            if (checkiOrderUpdate())
            {
                if (isAutoUpdate)
                {
                    //有新版本时打开自动更新程序
                    string path = AppDomain.CurrentDomain.BaseDirectory + @"..\..\..\..\iOrderUpdate\iOrderAutoUpdate\iOrderAutoUpdate\bin\Release\iOrderAutoUpdate.exe";
                    System.Diagnostics.Process.Start(path);
                }
            }
        }

        private void tbMessage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            textBlock = sender as TextBlock;
            Uri messageUri;
            // The notice's Uid is opened only when it parses as an absolute http or https address;
            // any other text is ignored.
            if (Uri.TryCreate(textBlock.Uid, UriKind.Absolute, out messageUri)
                && (messageUri.Scheme == Uri.UriSchemeHttp || messageUri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(messageUri.AbsoluteUri);
            }

        }

        #region 创建文件夹
        //创建文件夹
        private void createFolder()
        {
            // Runs on every load, so category folders removed while the app was closed are created
            // again; existing folders and their contents are left alone.
            if (!Directory.Exists(sysFolder))
            {
                Directory.CreateDirectory(sysFolder);
            }
            if (!Directory.Exists(sysFolder + "\\视频"))
            {
                Directory.CreateDirectory(sysFolder + "\\视频");
            }
            if (!Directory.Exists(sysFolder + "\\音乐"))
            {
                Directory.CreateDirectory(sysFolder + "\\音乐");
            }
            if (!Directory.Exists(sysFolder + "\\图片"))
            {
                Directory.CreateDirectory(sysFolder + "\\图片");
            }
            if (!Directory.Exists(sysFolder + "\\文档"))
            {
                Directory.CreateDirectory(sysFolder + "\\文档");
            }
            if (!Directory.Exists(sysFolder + "\\其他"))
            {
                Directory.CreateDirectory(sysFolder + "\\其他");
            }
        }
        #endregion
        
    }
}
