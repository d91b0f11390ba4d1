/*
 * Downloads a page as raw bytes and decodes it with the encoding the caller gives. Any failure
 * returns an empty string.
 */
using System.Net;
using System.Text;

namespace iOrder.Core
{
    /// <summary>
    /// 获取网页内容
    /// </summary>
    public class HttpHelper
    {
        #region getHtml

        /*
         * 按 encoding 解码 url 处的网页，出错则返回空字符串
         */
        public static string getHtml(string url, Encoding encoding)
        {
            try
            {
                using (var webClient = new WebClient())
                {
                    // Decoding bytes here lets the caller pick the page's charset, such as GB2312.
                    return encoding.GetString(webClient.DownloadData(url));
                }
            }
            catch
            {
                return "";
            }
        }

        #endregion
    }
}
