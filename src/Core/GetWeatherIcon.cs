/*
 * Turns a weather description into an icon. The part before "转" is looked up by its index in the
 * weathers table, and haze maps to code 53. The local hour decides between the day ("d") and night
 * ("n") resource bitmaps. The GDI bitmap is then converted into a WPF ImageSource, and its native
 * handle is released.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bitmap = System.Drawing.Bitmap;

namespace iOrder.Core
{
    /// <summary>
    /// 按天气现象取天气图标（Properties.Resources 中的 d00-d31、d53 白天与 n00-n31、n53 夜间）
    /// </summary>
    public class GetWeatherIcon
    {
        #region 天气代码

        /*
         * 天气现象，下标即国家天气代码 00-31；霾为 53
         */
        private static readonly string[] weathers =
        {
            "晴", "多云", "阴", "阵雨", "雷阵雨", "雷阵雨伴有冰雹", "雨夹雪", "小雨", "中雨", "大雨", "暴雨",
            "大暴雨", "特大暴雨", "阵雪", "小雪", "中雪", "大雪", "暴雪", "雾", "冻雨", "沙尘暴", "小到中雨",
            "中到大雨", "大到暴雨", "暴雨到大暴雨", "大暴雨到特大暴雨", "小到中雪", "中到大雪", "大到暴雪",
            "浮尘", "扬沙", "强沙尘暴"
        };

        #endregion

        #region getWeatherIcon

        /// <summary>
        /// GetHbitmap creates a GDI object that the garbage collector never frees, so it must be
        /// deleted by hand.
        /// </summary>
        [DllImport("gdi32")]
        private static extern bool DeleteObject(IntPtr hObject);

        /*
         * 取"转"之前的现在天气，6:00-18:00 用白天图标，其他时间用夜间图标；未知天气返回 null
         */
        public static ImageSource getWeatherIcon(string sky)
        {
            // For example, "多云转晴" gives "多云", and a string without "转" stays whole.
            string now = sky.Split('转')[0];
            // Haze has its own code because 53 lies outside the table's 0-31 indexes.
            int code = now == "霾" ? 53 : Array.IndexOf(weathers, now);
            if (code < 0)
            {
                return null;
            }
            int hour = DateTime.Now.Hour;
            // For example, at 20:00 "多云" (index 1) gives "n01", and at 6:00 "晴" gives "d00". Hour
            // 18 already counts as night.
            string name = (hour >= 6 && hour < 18 ? "d" : "n") + code.ToString("00");
            var bitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture);
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                // The finally block runs after the BitmapSource is built, so the handle is deleted
                // whether this returns or throws.
                return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty,
                                                             BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        #endregion
    }
}
