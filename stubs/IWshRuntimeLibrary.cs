// Stand-in for the Windows Script Host object model (the COM library IWshRuntimeLibrary), which is
// Windows only and served by no registry. It holds only what DataHelper.getTarget and createLnk
// call. A shortcut is a plain text file here: its first line is the target, its second the
// description. Visual Studio's MSBuild builds with the real COM library instead (src/iOrder.csproj).
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        /// <summary>
        /// 打开或新建快捷方式：已存在的文件读回其目标和描述，Save 时写入 path
        /// </summary>
        public object CreateShortcut(string path)
        {
            var shortcut = new Shortcut { path = path };
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                shortcut.TargetPath = lines.Length > 0 ? lines[0] : "";
                shortcut.Description = lines.Length > 1 ? lines[1] : "";
            }
            return shortcut;
        }

        private class Shortcut : IWshShortcut
        {
            public string path;
            public string TargetPath { get; set; }
            public string Description { get; set; }

            public void Save()
            {
                File.WriteAllLines(path, new[] { TargetPath, Description });
            }
        }
    }
}
