using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace iOrder.Core
{
    /// <summary>
    /// Maps Windows hot key ids to instances through a static table shared by all windows.
    /// </summary>
    public class HotKey
    {
        #region 热键注册

        /// <summary>
        /// 定义了辅助键的名称（将数字转变为字符以便于记忆，也可去除此枚举而直接使用数值）
        /// </summary>
        [Flags()]
        public enum KeyFlags
        {
            MOD_ALT = 0x1,
            MOD_CONTROL = 0x2,
            MOD_SHIFT = 0x4,
            MOD_WIN = 0x8
        }

        #region 自定义热键类型

        /// <summary>
        /// 热键类型：自定义热键
        /// </summary>
        public delegate void OnHotkeyEventHandeler();
        public event OnHotkeyEventHandeler OnHotKey;
        #endregion
        
        /// <summary>
        /// Windows posts this message with the registered id in wParam.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;  //窗口消息-热键 
        private int KeyId;
        private IntPtr Handle;
        private Window window;
        private uint Controlkey;
        private uint Key;
        private static Hashtable KeyPair = new Hashtable();

        //以下是使用DllImport调用外部dll文件中的方法来实现注册热键 
        [DllImport("user32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint controlKey, uint virtualKey); //注册热键
        [DllImport("user32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);  //注销热键

        public HotKey() { }

        /// <summary>
        /// 设置热键
        /// </summary>
        /// <param name="win">WPF窗口</param>
        /// <param name="control">辅助键（ALT/CONTROL/SHIFT/WIN）</param>
        /// <param name="key">主键</param>
        public HotKey(Window win, KeyFlags control, System.Windows.Forms.Keys key)
        {
            //获取窗口句柄
            this.Handle = (new WindowInteropHelper(win)).Handle;
            this.window = win;

            #region 变量在此进行转换，以便于在程序中不再做其它转换
            //获取辅助键的值
            this.Controlkey = (uint)control;
            //获取主键的值
            this.Key = (uint)key;
            //生成注册热键的值
            // The modifiers fit in four bits, so a key times 16 plus them gives each pair its own id.
            this.KeyId = (int)this.Controlkey + ((int)this.Key) * 16;
            #endregion

            #region 重复注册有错误提示
            // A duplicate id shows a message and registers nothing, so the existing key and its
            // handler stay as they are.
            if (KeyPair.ContainsKey(KeyId))
            {
                MessageBox.Show("已存在该快捷键！");
                return;
            }
            #endregion

            //注册热键
            if (!RegisterHotKey(Handle, KeyId, Controlkey, Key))
                MessageBox.Show("设置快捷键失败！");
            #region 添加热键消息处理
            // Each key's window gets the hook, since Windows posts the message to the window that
            // registered the key. InstallHotKeyHook removes an earlier copy first, so a window
            // never runs the handler twice.
            //消息开始监听
            if (!InstallHotKeyHook(this))
            {
                // The key was registered above, so it is released before the failure is thrown.
                UnregisterHotKey(Handle, KeyId);
                throw (new Exception("HookFailed!"));
            }

            //添加记录
            KeyPair.Add(KeyId, this);
            #endregion
        }

        /// <summary>
        /// 热键注销
        /// </summary>
        /// <param name="win">当前窗口</param>
        /// <param name="control">辅助键</param>
        /// <param name="key">主键</param>
        public void UnHotKey(Window win, KeyFlags control, System.Windows.Forms.Keys key)
        {
            //获取窗口句柄
            this.Handle = (new WindowInteropHelper(win)).Handle;
            this.window = win;

            #region 变量在此进行转换，以便于在程序中不再做其它转换

            //获取辅助键的值
            this.Controlkey = (uint)control;
            //获取主键的值
            this.Key = (uint)key;
            //生成注册热键的值
            this.KeyId = (int)this.Controlkey + ((int)this.Key) * 16;
            #endregion
            // The id is rebuilt with the same formula as the constructor, so the same modifiers
            // and key must be passed for the removal to match.
            UnregisterHotKey(Handle, KeyId);

            KeyPair.Remove(KeyId);
        }

        #region 消息回调处理
        /// <summary>
        /// 安装热键处理过程（监听Windws消息）
        /// </summary>
        /// <param name="hk">监听消息的窗口实例</param>
        private static bool InstallHotKeyHook(HotKey hk)
        {
            // Handle is zero until the window has been created, so keys must be registered after
            // the window has a source.
            if (hk.window == null || hk.Handle == IntPtr.Zero)
                return false;

            //获取消息源
            System.Windows.Interop.HwndSource source=System.Windows.Interop.HwndSource.FromHwnd(hk.Handle);

            if (source == null)
                return false;

            //绑定消息处理过程
            source.RemoveHook(new HwndSourceHook(HotKeyHook));
            source.AddHook(new HwndSourceHook(HotKeyHook));
            return true;
        }

        /// <summary>
        /// 热键消息处理过程
        /// </summary>
        private static IntPtr HotKeyHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //判断是否是被注册的热键
            if (msg == WM_HOTKEY)
            {
                //获取注册的对象
                HotKey hk = (HotKey)KeyPair[(int)wParam];

                //执行注册的处理过程
                if (hk.OnHotKey != null) hk.OnHotKey();
            }
            // handled is left false so other hooks still see the message.
            return IntPtr.Zero;
        }
        #endregion

        /// <summary>
        /// Runs on the finalizer thread; it releases the id only for the handle this instance last
        /// used.
        /// </summary>
        ~HotKey()
        {
            UnregisterHotKey(Handle, KeyId);
        }
        #endregion
    }
}
