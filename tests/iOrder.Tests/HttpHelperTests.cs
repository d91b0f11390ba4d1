/*
 * Checks that getHtml decodes a page in the encoding it is given. A local HttpListener serves one
 * page as UTF-8 or GB2312, chosen by the request path, and both decode back to the same text. Once
 * the listener is stopped, the same address has nothing listening, and getHtml returns "".
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using iOrder.Core;
using Xunit;

namespace iOrder.Tests
{
    public class HttpHelperTests
    {
        [Fact]
        public void GetHtmlDecodesThePageWithTheGivenEncodingAndGivesEmptyWhereNothingListens()
        {
            // Port 0 lets the system choose a free port. It is released right away so HttpListener
            // can take it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            const string page = "<title>北京天气预报-  多云  </title>";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(() =>
            {
                // The loop serves exactly two requests, one for each getHtml call inside the try
                // block.
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext context = listener.GetContext();
                    // The same text is sent in two byte forms, so only the matching encoding turns
                    // it back into page.
                    Encoding encoding = context.Request.Url.AbsolutePath == "/gb2312" ? Encoding.GetEncoding("gb2312") : Encoding.UTF8;
                    byte[] body = encoding.GetBytes(page);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            try
            {
                Assert.Equal(page, HttpHelper.getHtml(prefix + "utf8", Encoding.UTF8));
                Assert.Equal(page, HttpHelper.getHtml(prefix + "gb2312", Encoding.GetEncoding("gb2312")));
            }
            finally
            {
                // Stopping the listener in finally frees the address. The last call then cannot
                // connect, and getHtml catches the error and returns "".
                listener.Stop();
            }
            Assert.Equal("", HttpHelper.getHtml(prefix, Encoding.UTF8));
        }
    }
}
