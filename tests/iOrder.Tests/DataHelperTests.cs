/*
 * Tests DataHelper against real files. xUnit builds a new instance for each test, so each test
 * gets its own empty temp folder, created in the constructor and removed in Dispose. Files are
 * made with exact byte lengths, and their contents mostly do not matter. Paths are joined with
 * backslashes, as the program joins them.
 */
using System;
using System.IO;
using iOrder.Core;
using Xunit;

namespace iOrder.Tests
{
    /// <summary>
    /// DataHelper as the program calls it: with backslash paths (.ci/run sets MONO_IOMAP=all)
    /// </summary>
    public class DataHelperTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes. The replace turns the temp path's
        /// forward slashes into backslashes.
        /// </summary>
        private readonly string folder = (Path.GetTempPath() + Guid.NewGuid().ToString("N")).Replace('/', '\\');

        public DataHelperTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive delete removes everything a test created under the folder.
            Directory.Delete(folder, true);
        }

        private string file(string name, long length)
        {
            string path = folder + "\\" + name;
            using (FileStream stream = File.Create(path))
            {
                // SetLength gives the file an exact size without writing any content, which the
                // size checks rely on.
                stream.SetLength(length);
            }
            return path;
        }

        [Fact]
        public void CreateLnkPutsAShortcutOnTheDesktopThatGetTargetFollows()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // This remembers whether the Desktop existed, so cleanup removes it only if the test
            // created it.
            bool madeDesktop = !Directory.Exists(desktop);
            Directory.CreateDirectory(desktop);
            // A unique name keeps the test from touching a real shortcut on the desktop.
            string name = "iOrderLnk" + Guid.NewGuid().ToString("N");
            string exe = file(name + ".exe", 1);
            string lnk = Path.Combine(desktop, name + ".lnk");
            try
            {
                DataHelper.createLnk(exe);
                // The expected shortcut path shows that createLnk names the shortcut after the
                // exe's file name without its extension, and places it on the Desktop.
                Assert.Equal(exe, DataHelper.getTarget(lnk));
            }
            finally
            {
                // The finally block deletes the shortcut even when the assertion fails.
                File.Delete(lnk);
                if (madeDesktop)
                {
                    Directory.Delete(desktop, true);
                }
            }
            // A path that is not a shortcut comes back unchanged, and a missing .lnk gives "".
            Assert.Equal(exe, DataHelper.getTarget(exe));
            Assert.Equal("", DataHelper.getTarget(folder + "\\missing.lnk"));
        }

        [Fact]
        public void AFileListShowsNameTypeTimeAndSizeOfAFileAndOfAFolder()
        {
            string note = file("笔记.txt", 3);
            Assert.Equal("笔记", DataHelper.getWholeName(note));
            Assert.Equal("笔记", DataHelper.getShortName(note));
            Assert.Equal("TXT", DataHelper.getFileType(note));
            // Formatting the expected time with the same ToString keeps the check independent of
            // culture.
            Assert.Equal(File.GetLastWriteTime(note).ToString(), DataHelper.getModifyTime(note));
            Assert.Equal("3B", DataHelper.getFileSize(note));

            string photos = folder + "\\照片";
            Directory.CreateDirectory(photos);
            File.WriteAllText(photos + "\\a.jpg", "abcd");
            Assert.Equal("照片", DataHelper.getWholeName(photos));
            Assert.Equal("照片", DataHelper.getShortName(photos));
            Assert.Equal("文件夹", DataHelper.getFileType(photos));
            Assert.Equal(Directory.GetLastWriteTime(photos).ToString(), DataHelper.getModifyTime(photos));
            // A folder's size is the sum of its files: "abcd" is 4 bytes, so it shows "4B".
            Assert.Equal("4B", DataHelper.getFileSize(photos));

            // Both a missing file and a missing folder give "error".
            Assert.Equal("error", DataHelper.getWholeName(folder + "\\missing.txt"));
            Assert.Equal("error", DataHelper.getWholeName(folder + "\\missing"));
        }

        [Fact]
        public void AProgramIsNamedByItsProductNameOrElseByItsFile()
        {
            // The assembly that holds DataHelper has the product name "iOrder", so that is its
            // whole name. The six-character name is shortened to its first four characters plus
            // "..".
            string iOrderExe = typeof(DataHelper).Assembly.Location;
            Assert.Equal("iOrder", DataHelper.getWholeName(iOrderExe));
            Assert.Equal("iOrd..", DataHelper.getShortName(iOrderExe));

            string unnamed = file("QQ.exe", 1);
            // A file without a product name has the whole name "#", and its short name is cut from
            // the file name instead.
            Assert.Equal("#", DataHelper.getWholeName(unnamed));
            Assert.Equal("QQ.e..", DataHelper.getShortName(unnamed));
        }

        [Fact]
        public void SizesSwitchUnitAtAThousandAndAFolderSumsItsNestedFiles()
        {
            // 999 stays in bytes. 1500 / 1024 truncates to 1 and shows "1KB". 5000000 / 1024 /
            // 1024 ≈ 4.77 truncates to 4 and shows "4M".
            Assert.Equal("999B", DataHelper.getFileSize(file("a.bin", 999)));
            Assert.Equal("1KB", DataHelper.getFileSize(file("b.bin", 1500)));
            Assert.Equal("4M", DataHelper.getFileSize(file("c.bin", 5000000)));

            string nested = folder + "\\nested";
            Directory.CreateDirectory(nested + "\\deep");
            File.WriteAllText(nested + "\\a.txt", "12345");
            File.WriteAllText(nested + "\\deep\\b.txt", "1234567");
            // getFolderSize returns a plain byte count and includes subfolders: 5 + 7 = 12.
            Assert.Equal(12, DataHelper.getFolderSize(nested));
        }

        [Fact]
        public void CopyFolderMovesAWholeTreeIntoTheStorageFolderAndTheDeletesRemoveWhatTheyAreGiven()
        {
            string from = folder + "\\照片";
            Directory.CreateDirectory(from + "\\2023\\春");
            File.WriteAllText(from + "\\a.jpg", "a");
            File.WriteAllText(from + "\\2023\\b.jpg", "b");
            File.WriteAllText(from + "\\2023\\春\\c.jpg", "c");
            // MainWindow passes sysFolder + "\\图片\\"
            string to = folder + "\\图片\\";
            Directory.CreateDirectory(to);

            // The copy keeps the source folder's name and its whole tree, including the nested
            // "2023\\春".
            string copied = DataHelper.copyFolder(from, to);

            // The returned path is the target string, a backslash, then the source folder's name.
            Assert.Equal(to + "\\照片", copied);
            Assert.Equal("a", File.ReadAllText(copied + "\\a.jpg"));
            Assert.Equal("b", File.ReadAllText(copied + "\\2023\\b.jpg"));
            Assert.Equal("c", File.ReadAllText(copied + "\\2023\\春\\c.jpg"));

            // deleteFolder removes the whole tree, while deleteFile removes only the named file
            // and leaves its siblings.
            DataHelper.deleteFolder(from);
            Assert.False(Directory.Exists(from));
            DataHelper.deleteFile(copied + "\\a.jpg");
            Assert.False(File.Exists(copied + "\\a.jpg"));
            Assert.True(File.Exists(copied + "\\2023\\b.jpg"));
        }

        [Fact]
        public void SettingsAreKeptInTheConfigAndAnUnknownKeyReadsEmpty()
        {
            // Setting the same key twice keeps only the last value, and a key never set reads as
            // "".
            DataHelper.setConfig("sysFolder", "D:\\iOrderFolder");
            Assert.Equal("D:\\iOrderFolder", DataHelper.getConfig("sysFolder"));
            DataHelper.setConfig("sysFolder", "E:\\iOrder");
            Assert.Equal("E:\\iOrder", DataHelper.getConfig("sysFolder"));
            Assert.Equal("", DataHelper.getConfig("neverSet"));
        }
    }
}
