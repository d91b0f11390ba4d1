/*
 * Loads, builds, saves and manipulates lists of programs and files for the UI, using XML files in
 * an App_Data folder two levels above the executable. The setLVData and setFileData methods read
 * stored paths and pass each one to add, which checks that the path exists, rejects duplicates and
 * builds a display entry from the getWholeName, getShortName, getFileType, getModifyTime,
 * getFileSize and icon helpers. The saveLVData, saveFileData and saveUsed methods reload their XML
 * file, clear the target group and rewrite it from a collection. No state is shared between calls
 * apart from those XML files and the application config; the instance fields are collections that
 * callers hand to the static methods.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Windows.Media;
using IWshRuntimeLibrary;
using FileInfo = System.IO.FileInfo;
using File = System.IO.File;
using Icon = System.Drawing.Icon;
using Bitmap = System.Drawing.Bitmap;
using System.Drawing.Imaging;
using Path=System.IO.Path;

namespace iOrder.Core
{
    /// <summary>
    /// Every method here is static and touches only its arguments, the XML files and the config.
    /// The public fields are storage for callers, and the static methods never read them directly.
    /// Because they are ObservableCollections, adds and moves made through add and move raise
    /// change notifications to anything bound to them.
    /// </summary>
    public class DataHelper
    {
        //******************Demo******************
        public ObservableCollection<LVData> LVDatas1 = new ObservableCollection<LVData>();
        /// <summary>
        /// Each of these program lists is a separate collection that callers can pass to setLVData
        /// and saveLVData. Nothing in this class ties a list to a particular mainHead or nextHead
        /// name.
        /// </summary>
        public ObservableCollection<LVData> LVDatas2 = new ObservableCollection<LVData>(); 
        public ObservableCollection<LVData> LVDatas3 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas4 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas5 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas6 = new ObservableCollection<LVData>(); 
        public ObservableCollection<LVData> LVDatas7 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas8 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas9 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas10 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas11 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas12 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas13 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas14 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas15 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas16 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas17 = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> LVDatas18 = new ObservableCollection<LVData>(); 
        /// <summary>
        /// setUsed fills, and saveUsed writes, an LVData collection of this kind through Used.xml.
        /// </summary>
        public ObservableCollection<LVData> lvDatasUsed = new ObservableCollection<LVData>();
        public ObservableCollection<LVData> lvDatasClone = new ObservableCollection<LVData>();
        //******************Demo******************
        public ObservableCollection<LVData> lvDatasSearch = new ObservableCollection<LVData>();

        /// <summary>
        /// These are file lists, one per category. The category string passed to add(FileData) sets
        /// each entry's Type and icon through getFileIcon, but it does not choose the list the
        /// entry lands in.
        /// </summary>
        public ObservableCollection<FileData> FileDatasVideo = new ObservableCollection<FileData>();
        public ObservableCollection<FileData> FileDatasMusic = new ObservableCollection<FileData>();
        public ObservableCollection<FileData> FileDatasPicture = new ObservableCollection<FileData>();
        public ObservableCollection<FileData> FileDatasDocument = new ObservableCollection<FileData>();
        public ObservableCollection<FileData> FileDatasOther = new ObservableCollection<FileData>();
        public ObservableCollection<FileData> FileDatasSearch = new ObservableCollection<FileData>();
        public ObservableCollection<FileData> FileDatasClone = new ObservableCollection<FileData>();

        public ObservableCollection<LVMessage> lvMessage = new ObservableCollection<LVMessage>();

        #region LVData相关（公共）/返回某个file的图标

        /*
         * 得到某文件的图标
         */
        public static ImageSource getIcon(string fileName)
        {
            //文件扩展名
            string extname =
                fileName.Substring(fileName.LastIndexOf(".") + 1, fileName.Length - 1 - fileName.LastIndexOf("."));
            // The extension is the text after the last dot; with no dot, LastIndexOf returns -1
            // and extname becomes the whole name. Executables show their embedded icon, and any
            // other path is loaded as an image file, which throws if the file is not a readable
            // image. add catches that throw and reports failure.
            if (extname.ToLowerInvariant() == "exe")
            {
                Icon icon = Icon.ExtractAssociatedIcon(fileName);
                // Converts the Win32 icon handle into a WPF BitmapSource at the icon's own pixel
                // size.
                return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, new Int32Rect(0, 0, icon.Width, icon.Height),
                                                           BitmapSizeOptions.FromEmptyOptions());
            }
          
            Bitmap bitmap = new Bitmap(fileName.ToLower());
            MemoryStream ms = new MemoryStream();
            // The bitmap is saved to a PNG memory stream and rewound so the WPF converter can
            // read it.
            bitmap.Save(ms, ImageFormat.Png);
            // The bitmap keeps its file open until disposed; the stream stays open for the decoder.
            bitmap.Dispose();
            ms.Position = 0;
            ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
            return (ImageSource)imageSourceConverter.ConvertFrom(ms);
        }
        #endregion
        #region add

        /*
         * 添加文件
         */
        public static bool add(ObservableCollection<LVData> lvData, string fileName)
        {
            // Returns true only when a complete entry was appended. A missing path, a path already
            // in the list, or any exception, such as an icon that cannot be read, returns false.
            // setLVData relies on that false to delete the stored path from the XML.
            try
            {
                // getWholeName returns the sentinel "error" for a path that does not exist or
                // whose lookup threw, so the existence check happens here before any other helper
                // runs.
                if (getWholeName(fileName) == "error")
                {
                    return false;
                }
                //排除已添加的情况
                if (lvData.Count > 1)
                {
                    // The duplicate scan only runs once the list holds two or more items. It
                    // compares the stored path text exactly, so the same file written with
                    // different letter case or separators counts as a new entry.
                    for (int i = 0; i < lvData.Count; i++)
                    {
                        if (lvData[i].FileName == fileName)
                        {
                            // Each duplicate shows a blocking dialog, so a load that meets several
                            // repeated paths shows one dialog per repeat.
                            MessageBox.Show("该软件已添加！", "软件添加", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                }
                //如果无

                lvData.Add(new LVData
                               {
                                   FileName = fileName,
                                   WholeName = getWholeName(fileName),
                                   ShortName = getShortName(fileName),
                                   ExePic = getIcon(fileName),
                                   PinYin = HanziToPinyin.ToPinYin(getWholeName(fileName))
                               });
                // By this point getWholeName has run three times for the same path: once for the
                // check, once for WholeName and once as input to the pinyin conversion used for
                // searching.
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        /*
         * 添加文件
         */
        public static bool add(ObservableCollection<FileData> fileData, string fileName, string type)
        {
            // Same contract as the program overload, plus a category string stored as Type and
            // mapped to a fixed icon. Here the duplicate scan only starts once the list already
            // holds three or more items.
            try
            {
                if (getWholeName(fileName) == "error")
                {
                    return false;
                }
                
                //排除已添加的情况
                if (fileData.Count > 2)
                {
                    for (int i = 0; i < fileData.Count; i++)
                    {
                        if (fileData[i].FileName == fileName)
                        {
                            MessageBox.Show("该文件已添加！", "文件添加", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                }

                //文件添加

                string fileNameWholeName = getWholeName(fileName);
                string fileNameShortName = getShortName(fileName);
                string modifyTime = getModifyTime(fileName);
                string fileType = getFileType(fileName);
                // For a folder this walks the whole tree through getFolderSize, so adding a large
                // folder can take a long time. An unreadable subfolder throws, and the catch below
                // turns that into false.
                string fileSize = getFileSize(fileName);
                string fileNamePinYin = HanziToPinyin.ToPinYin(fileNameWholeName);
                // A path containing a dot is treated as a file, and its displayed type gets the 文件
                // suffix; for example C:\a\song.mp3 gives MP3文件. A path without a dot already gets
                // 文件夹 from getFileType and is stored unchanged.
                if (fileName.Contains("."))
                {
                    fileData.Add(new FileData
                                     {
                                         FileName = fileName,
                                         WholeName = fileNameWholeName,
                                         ShortName = fileNameShortName,
                                         ModifyTime = modifyTime,
                                         FileType = fileType + "文件",
                                         FileSize = fileSize,
                                         ExePic = getFileIcon(type),
                                         Type = type,
                                         PinYin = fileNamePinYin
                                     });
                    return true;
                }
                fileData.Add(new FileData
                                 {
                                     FileName = fileName,
                                     WholeName = fileNameWholeName,
                                     ShortName = fileNameShortName,
                                     ModifyTime = modifyTime,
                                     FileType = fileType,
                                     FileSize = fileSize,
                                     ExePic = getFileIcon(type),
                                     Type = type,
                                     PinYin = fileNamePinYin
                                 });
                return true;
            }
            catch
            {
                return false;
            }
        }

        //******************Demo******************
        /*
         * 把最后一个移到index=count-1
         */
        public static void move(ObservableCollection<LVData> lvData)
        {
            // Moves the second-to-last item to the end. With [A, Add, New], Move(1, 2) gives [A,
            // New, Add], so the item that was last before an append stays last. With fewer than
            // two items the index is negative and Move throws.
            lvData.Move(lvData.Count - 2, lvData.Count - 1);
        }
        //******************Demo******************
        public static void move(ObservableCollection<FileData> fileData)
        {
            // Same reordering as the LVData overload, applied to a file list.
            fileData.Move(fileData.Count - 2, fileData.Count - 1);
        }
        #endregion

        #region Add LVSave
        /*
        * 保存软件列表框变化(保存即写入xmlDocument)
        */
        public static void saveLVData(ObservableCollection<LVData> lvData, string mainhead, string nexthead)
        {
            // The document is reloaded from disk on every save, and only the matching nextHead
            // group is replaced, so all other groups in the file keep their contents.
            var xmlDocument = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            xmlDocument.XmlResolver = null;
            // The path climbs two folders above the executable's directory, so the file is only
            // found if App_Data sits at that relative spot.
            string path = AppDomain.CurrentDomain.BaseDirectory + "..\\..\\App_Data\\LVData.xml";
            xmlDocument.Load(path);
            // The expected layout is a mainHead root whose named children each hold a nextHead
            // element. That element's named children hold filename elements with a value
            // attribute. A missing root or nextHead gives null and the next member access throws.
            XmlNode nodes = xmlDocument.SelectSingleNode("mainHead");
            XmlNodeList headlist = nodes.ChildNodes;

            foreach (XmlNode xmlElement in headlist)
            {
                // Every child is cast to XmlElement, so a comment or text node under mainHead
                // makes the cast throw.
                var head = (XmlElement)xmlElement;
                if (head.GetAttribute("name") == mainhead)
                {
                    XmlNode childnodeList = xmlElement.SelectSingleNode("nextHead");
                    XmlNodeList headchildList = childnodeList.ChildNodes;
                    foreach (XmlNode childNode in headchildList)
                    {
                        var childhead = (XmlElement)childNode;
                        if (childhead.GetAttribute("name") == nexthead)
                        {
                            // The group is emptied first, so after the save its order is exactly
                            // the collection's order.
                            while (childhead.HasChildNodes)
                            {
                                childhead.RemoveChild(childhead.ChildNodes[0]);
                            }
                            // The loop stops at Count - 1, so the collection's last item is never
                            // written; for [A, B, X] only A and B are saved.
                            for (int i = 0; i < lvData.Count - 1; i++) //遍历lvData中的所有filename
                            {
                                var filenamePath = xmlDocument.CreateElement("filename");
                                filenamePath.SetAttribute("value", lvData[i].FileName);

                                childhead.AppendChild(filenamePath);
                            }
                            // The save only happens inside a matching group. If no mainHead and
                            // nextHead pair matches, the file on disk is left untouched.
                            xmlDocument.Save(path);
                        }
                    }

                }

            }
        }

        /*
         * 保存文件列表框变化(保存即写入xmlDocument)
         */
        public static void saveFileData(ObservableCollection<FileData> fileData, string fileItem)
        {
            string type = "";
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory + "..\\..\\App_Data\\FileData.xml";
            xmlDocument.Load(path);
            // The expected layout is a File root whose children carry a name attribute and hold
            // filename elements with type and value attributes.
            XmlNode nodes = xmlDocument.SelectSingleNode("File");
            XmlNodeList headlist = nodes.ChildNodes;
            foreach (XmlNode xmlElement in headlist)
            {
                var head = (XmlElement)xmlElement;
                if (head.GetAttribute("name") == fileItem)
                {
                    //删除原来的filedata
                    while (head.HasChildNodes)
                    {
                        head.RemoveChild(head.ChildNodes[0]);

                    }
                    // The loop starts at 1 and stops at Count - 1, so both the first and the last
                    // items are skipped. For [P, A, B, Q] only A and B are written, each with its
                    // Type and path.
                    for (int i = 1; i < fileData.Count - 1; i++) //遍历lvData中的所有filename
                    {
                        type = fileData[i].Type;
                        var filenamePath = xmlDocument.CreateElement("filename");
                        filenamePath.SetAttribute("type", type);
                        filenamePath.SetAttribute("value", fileData[i].FileName);
                        head.AppendChild(filenamePath);
                    }
                    xmlDocument.Save(path);
                    
                }
            }
        }
        #endregion
        #region Set LVData
        /*
         * 设置软件列表框
         */
        public static void setLVData(ObservableCollection<LVData> lvData, string mainhead, string nexthead)
        {
            // Rebuilds a program list from the stored paths of one mainHead and nextHead group,
            // and removes the stored paths that can no longer be loaded.
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory + "..\\..\\App_Data\\LVData.xml";
            xmlDocument.Load(path);
            XmlNode nodes = xmlDocument.SelectSingleNode("mainHead");
            XmlNodeList headlist = nodes.ChildNodes;

            foreach (XmlNode xmlElement in headlist)
            {
                var head = (XmlElement)xmlElement;
                if (head.GetAttribute("name") == mainhead)
                {
                    XmlNode childnodelist = xmlElement.SelectSingleNode("nextHead");
                    XmlNodeList headchildList = childnodelist.ChildNodes;
                    foreach (XmlNode childNode in headchildList)
                    {
                        var childhead = (XmlElement)childNode;
                        if (childhead.GetAttribute("name") == nexthead)
                        {
                            // Each stored path goes through add, which checks it, rejects
                            // duplicates and builds the entry. A rejected element is removed and
                            // count steps back, because the next sibling shifts into the freed
                            // index. With [a, b, c] and b failing, b is removed at count 1, count
                            // drops to 0 and then rises to 1, and c is read next.
                            for (int count = 0; count < childhead.ChildNodes.Count; count++)
                            {
                                //从List里获取文件名
                                var filename = (XmlElement)childhead.ChildNodes[count];
                                string filenamepath = filename.GetAttribute("value");
                                if (!add(lvData, filenamepath))
                                {
                                    childhead.RemoveChild(filename);
                                    count--;
                                }
                            }
                        }
                    }
                    
                }
            }
            // The document is saved once at the end, which writes the removals to disk. The file
            // is rewritten even when nothing was removed.
            xmlDocument.Save(path); 
        }

        /// <param name="type">类型 视频/音乐/图片/文档/其他</param>
        public static ImageSource getFileIcon(string type)
        {
            // The comparison is exact and case-sensitive. Any other string, including null, falls
            // through to null, which leaves the entry without an icon. Each call creates a new
            // BitmapImage from the application's resource pack URI.
            if (type == "Video")
            {
                return new BitmapImage(new Uri("Pack://application:,,,/Images/main_title/video.png"));
            }
            if (type == "Music")
            {
                return new BitmapImage(new Uri("Pack://application:,,,/Images/main_title/music.png"));
            }
            if (type == "Picture")
            {
                return new BitmapImage(new Uri("Pack://application:,,,/Images/main_title/picture.png"));
            }
            if (type == "Document")
            {
                return new BitmapImage(new Uri("Pack://application:,,,/Images/main_title/document.png"));
            }
            if (type == "Other")
            {
                return new BitmapImage(new Uri("Pack://application:,,,/Images/main_title/other.png"));
            }
            if (type == "Folder")
            {
                return new BitmapImage(new Uri("Pack://application:,,,/Images/main_title/folder.png"));
            }
            return null;
        }

        /*
         * 设置文件列表框
         */
        public static void setFileData(ObservableCollection<FileData> fileData, string fileItem)
        {
            // Rebuilds a file list from one named group, passing each stored type back to add.
            // Failing elements are removed from the loaded document with the same index step-back
            // as in setLVData.
            string type = "";
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory + "..\\..\\App_Data\\FileData.xml";
            xmlDocument.Load(path);
            XmlNode nodes = xmlDocument.SelectSingleNode("File");
            XmlNodeList headlist = nodes.ChildNodes;
            foreach (XmlNode xmlElement in headlist)
            {
                var head = (XmlElement)xmlElement;
                if (head.GetAttribute("name") == fileItem)
                {
                    for (int count = 0; count < head.ChildNodes.Count; count++)
                    {
                        //从List里获取文件名
                        var filename = (XmlElement)head.ChildNodes[count];
                        type = filename.GetAttribute("type");
                        string filenamepath = filename.GetAttribute("value");
                        if (!add(fileData, filenamepath, type))
                        {
                            head.RemoveChild(filename);
                            count--;
                        }
                    }
                }
            }
        }

        #endregion

        #region getData

        /*
         * 得到文件全名，文件不存在则返回error
         */
        public static string getWholeName(string filename)
        {
            // Returns a sentinel instead of throwing: "error" for a missing path or any exception,
            // and "#" for an executable without a product name. A dot anywhere in the path selects
            // the file branch, so a folder such as C:\v1.2\data is checked with File.Exists and
            // gets "error".
            try
            {
                if (filename.Contains("."))
                {
                    if (!File.Exists(filename))
                    {
                        return "error";
                    }
                    if (getFileType(filename).ToLower() == "exe")
                    {
                        // The display name of an executable comes from the product name in its
                        // version resource, not from its file name.
                        FileVersionInfo info = FileVersionInfo.GetVersionInfo(filename);
                        if (string.IsNullOrEmpty(info.ProductName))
                        {
                            return "#";
                        }
                        return info.ProductName;
                    }
                    var fileinfo = new FileInfo(filename);
                    // Only the last extension is cut off, so report.final.docx gives report.final.
                    return fileinfo.Name.Substring(0, fileinfo.Name.LastIndexOf("."));
                }
                if (!Directory.Exists(filename))
                {
                    return "error";
                }
                var directoryInfo = new DirectoryInfo(filename);
                return directoryInfo.Name;
            }
            catch
            {
                return "error";
            }
        }

        /*
         * 得到文件简称
         */
        public static string getShortName(string filename)
        {
            // Builds the short caption. Unlike getWholeName it does not check that the path
            // exists, so a missing .exe or .lnk path throws from FileVersionInfo.
            if (filename.Contains("."))
            {
                if (filename == "添加软件")
                {
                    return "添加软件";
                }
                // A .lnk path reads the version info of the shortcut file itself, not of its
                // target.
                string fileType = getFileType(filename).ToLower();
                if (fileType == "exe" || fileType == "lnk")
                {
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(filename);
                    string shortName = info.ProductName;
                    if (string.IsNullOrEmpty(shortName))
                    {
                        // The fallback is the file name after the last backslash, extension
                        // included.
                        shortName = info.FileName.Substring(info.FileName.LastIndexOf("\\") + 1,
                                                            info.FileName.Length - 1 - info.FileName.LastIndexOf("\\"));
                    }
                    if (!string.IsNullOrEmpty(shortName))
                    {
                        // Long names are cut to four characters plus "..", and short ones are
                        // padded with a space on each side. For example, Notepad gives Note.. and
                        // QQ gives " QQ ".
                        if (shortName.Length > 4)
                        {
                            shortName = shortName.Substring(0, 4) + "..";
                        }
                        else
                        {
                            shortName = " " + shortName + " ";
                        }
                    }
                    return shortName;
                }
                var fileinfo = new FileInfo(filename);
                string name = fileinfo.Name;
                return name.Substring(0, name.LastIndexOf("."));
            }
            var directoryInfo = new DirectoryInfo(filename);
            return directoryInfo.Name;
        }

        /* 
         * 得到文件文件类型
         */
        public static string getFileType(string filename)
        {
            // Returns the last extension in upper case, so a.b.mp3 gives MP3. A path with no dot
            // gives 文件夹.
            if (filename.Contains("."))
            {
                if (filename != "添加软件")
                {
                    return filename.Substring(filename.LastIndexOf(".") + 1, filename.Length - filename.LastIndexOf(".") - 1)
                        .ToUpper();
                }
                return null;
            }
            return "文件夹";
        }

        /*
         * 得到文件最后修改时间
         */
        public static string getModifyTime(string filename)
        {
            // The time is formatted with the current culture's default DateTime format, so the
            // stored text differs between machines with different locales.
            if (filename.Contains("."))
            {
                if (filename != "添加软件")
                {
                    FileInfo fileinfo = new FileInfo(filename);
                    DateTime datetime = fileinfo.LastWriteTime;
                    return datetime.ToString();
                }
                return null;
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(filename);
            return directoryInfo.LastWriteTime.ToString();
        }

        /*
        * 得到文件大小
        */

        public static string getFileSize(string filename)
        {
            if (filename.Contains("."))
            {
                if (filename != "添加软件")
                {
                    var fileinfo = new FileInfo(filename);
                    return setUnit(fileinfo.Length);
                }
                return null;
            }
            return setUnit(getFolderSize(filename));
        }

        /// <summary>
        /// The unit changes once the value reaches 1000, but each step divides by 1024 with integer
        /// division, which truncates. For example, 5000 gives 4KB and 3,000,000 gives 2M. A value
        /// of 1000G or more comes back as a bare byte count with no unit.
        /// </summary>
        private static string setUnit(long length)
        {
            if (length < 1000)
            {
                return length + "B";
            }
            if (length/1024 < 1000)
            {
                return length/1024 + "KB";
            }
            if (length/1024/1024 < 1000)
            {
                return length/1024/1024 + "M";
            }
            if (length/1024/1024/1024 < 1000)
            {
                return length/1024/1024/1024 + "G";
            }
            return length.ToString();
        }

        /*
         * 得到文件夹大小
         */
        public static long getFolderSize(string path)
        {
            // Sums file lengths through the whole tree by recursing into each subfolder. A folder
            // that cannot be listed throws out of the whole call.
            var d = new DirectoryInfo(path);
            long size = 0;
            FileSystemInfo[] fsis = d.GetFileSystemInfos();
            foreach (FileSystemInfo fsi in fsis)
            {
                if (fsi is FileInfo)
                    size += ((FileInfo)fsi).Length;
                else
                    size += getFolderSize(fsi.FullName);
            }
            return size;
        }

        /*
         * 得到快捷方式指向的目标
         */
        public static string getTarget(string lnk)
        {
            // Returns "" for a missing file, the path itself for any file that is not a .lnk, and
            // otherwise the shortcut's target as read through Windows Script Host.
            if (File.Exists(lnk))
            {
                if (lnk.Substring(lnk.LastIndexOf(".") + 1, lnk.Length - lnk.LastIndexOf(".") - 1).ToLower() == "lnk")
                {
                    var shell = new WshShellClass();
                    // When the .lnk already exists, CreateShortcut opens it, so TargetPath
                    // reflects the stored target and nothing is written.
                    var link = (IWshShortcut)shell.CreateShortcut(lnk);
                    return link.TargetPath;
                }
                return lnk;
            }
            return "";
        }
        #endregion

        #region createLnk
        /*
         * 删除快捷方式
         */
        public static void deleteLnk(string lnk)
        {
                // Deletes any existing file at the path without checking its extension; a missing
                // path is silently ignored.
                if (File.Exists(lnk))
                {
                    File.Delete(lnk);
                }
            
        }

        /*
         * 新建快捷方式
        */
        public static void createLnk(string filename)
        {
            string lnkname = "";
            var shell = new WshShellClass();
            IWshShortcut shortcut = null;
            try
            {
                // Only a path ending in .exe gets a shortcut; any other file is skipped.
                if (filename.ToLower().EndsWith(".exe"))
                {
                    // The shortcut is named after the product name, falling back to the file name
                    // without its extension. The result is placed on the current user's desktop.
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(filename);
                    lnkname = info.ProductName;
                    if (string.IsNullOrEmpty(lnkname))
                    {
                        lnkname = new FileInfo(filename).Name;
                        lnkname = lnkname.Substring(0, lnkname.LastIndexOf("."));
                        
                    }
                    //桌面快捷方式
                    shortcut = (IWshShortcut)
                               shell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "//" + lnkname + ".lnk");
                    //快捷方式原始路径
                    shortcut.TargetPath = filename;
                    //快捷方式原始路径描述（ToolTips ）
                    shortcut.Description = FileVersionInfo.GetVersionInfo(filename).FileDescription;
                    // Save writes the .lnk file. When a shortcut with that name already exists,
                    // CreateShortcut loaded it first and it is overwritten.
                    shortcut.Save();
                }

            }
            catch
            {
                // Any failure in the try block retries with the plain file name. This branch does
                // not check the extension, and an exception thrown here reaches the caller.
                lnkname = new FileInfo(filename).Name;
                lnkname = lnkname.Substring(0, lnkname.LastIndexOf("."));
                //桌面快捷方式
                shortcut = (IWshShortcut)
                           shell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"//" + lnkname + ".lnk");
                //快捷方式原始路径
                shortcut.TargetPath = filename;
                //快捷方式原始路径描述（ToolTips ）
                shortcut.Description = FileVersionInfo.GetVersionInfo(filename).FileDescription;
                shortcut.Save();
            }
        }
        #endregion

        #region file剪切复制删除

        /*
         * 复制文件
         */
        public static string copyFile(string oldFileName, string newFileName)
        {
            // newFileName is a folder prefix, and the source file name is appended to it directly,
            // so it needs a trailing separator. For example, ("C:\a\x.txt", "D:\b\") gives
            // D:\b\x.txt. The method returns the new path, or "error" when the source is missing
            // or the copy fails; overwriting is off.
            try
            {
                if (File.Exists(oldFileName))
                {
                    var fi = new FileInfo(oldFileName);

                    File.Copy(oldFileName, newFileName + fi.Name, false);
                    
                    return newFileName + fi.Name;
                }
                return "error";
            }
            catch (Exception e)
            {
                // An existing target is recognised by this text in the exception message. Any
                // other failure returns "error" without a dialog.
                if (e.Message.Contains("存在"))
                {
                    MessageBox.Show("目标文件夹下已存在相同文件！");
                    return "error";
                }
                return "error";
            }
            
        }

        /*
         * 复制文件夹
         */
        public static string copyFolder(string from, string to)
        {
            // s is the text after the last backslash of from. For from = C:\A and to = D:\B, s is
            // A and the destination folder is D:\B\A.
            string s = from.Substring(from.LastIndexOf(@"\") + 1, from.Length - from.LastIndexOf(@"\") - 1);

            if (!Directory.Exists(to + @"\" + s))
            {
                Directory.CreateDirectory(to + @"\" + s);
            }

            foreach (string sub in Directory.GetDirectories(from))
            {
                // Subfolders are passed with a trailing backslash, so in the nested call s is
                // empty. For C:\A\X the nested call becomes copyFolder("C:\A\X\", "D:\B\A\X\"),
                // whose destination is D:\B\A\X\ followed by one more backslash.
                copyFolder(sub + @"\", to + @"\" + s + "\\" + new DirectoryInfo(sub).Name + "\\");
            }
            foreach (string sub in Directory.GetFiles(from))
            {
                // Files are copied with overwriting on, unlike copyFile, so an existing file of
                // the same name is replaced without a prompt.
                File.Copy(sub, to + @"\" + s + "\\" + new FileInfo(sub).Name, true);
            }
            return to + @"\" + s;
        }

        /*
         * 删除文件
         */
        public static void deleteFile(string filename)
        {
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
        }

        /*
         * 删除文件夹
         */
        public static void deleteFolder(string folder)
        {
            if (Directory.Exists(folder))
            {
                // The true flag deletes the folder's files and subfolders as well.
                Directory.Delete(folder, true);
            }
        }
        #endregion

        #region dayong

        /*
         * 保存写入
         */

        public static void saveUsed(ObservableCollection<LVData> lvData)
        {
            // Unlike saveLVData, every item is written, from index 0 to the last. The UsedSoft
            // root is emptied first so the file mirrors the collection.
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory + "..\\..\\App_Data\\Used.xml";
            xmlDocument.Load(path);
            XmlNode nodeList = xmlDocument.SelectSingleNode("UsedSoft");
            while (nodeList.HasChildNodes)
            {
                nodeList.RemoveChild(nodeList.ChildNodes[0]);
            }
            for (int i = 0; i < lvData.Count; i++)
            {
                var filenamePath = xmlDocument.CreateElement("filename");
                filenamePath.SetAttribute("value", lvData[i].FileName);
                nodeList.AppendChild(filenamePath);
            }
            xmlDocument.Save(path);
        }

        /*
         * 加载
         */
        public static void setUsed(ObservableCollection<LVData> lvData)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory + "..\\..\\App_Data\\Used.xml";
            xmlDocument.Load(path);
            XmlNode nodes = xmlDocument.SelectSingleNode("UsedSoft");
            // The result of add is ignored here, so a path that fails to load stays in Used.xml
            // and is tried again on the next load.
            for (int count = 0; count < nodes.ChildNodes.Count; count++)
            {
                //从List里获取文件名
                var filename = (XmlElement)nodes.ChildNodes[count];
                string filenamepath = filename.GetAttribute("value");
                add(lvData,filenamepath);
            }
        }

        #endregion

        #region appConfig
        public static void setConfig(string key, string value)
        {
            // Opens the executable's own config file, adds the key if it is absent and otherwise
            // replaces its value.
            var appconfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (appconfig.AppSettings.Settings[key] == null)
            {
                appconfig.AppSettings.Settings.Add(key, value);
            }
            else
                appconfig.AppSettings.Settings[key].Value = value;
            appconfig.Save(ConfigurationSaveMode.Modified);
            // Refreshing the section makes later ConfigurationManager.AppSettings reads see the
            // saved value rather than the cached one.
            ConfigurationManager.RefreshSection("appSettings");

        }

        public static string getConfig(string key)
        {
            var appconfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // A missing key gives "" rather than null, so callers cannot tell a missing key from
            // an empty value.
            if (appconfig.AppSettings.Settings[key] == null)
            {
                return "";
            }
            return appconfig.AppSettings.Settings[key].Value;
        }
        #endregion
        
        /// <summary>
        /// One program entry. FileName is the full path and is the only field used for duplicate
        /// checks and for saving.
        /// </summary>
        public class LVData
        {
            public String FileName { get; set; }
            public String WholeName { get; set; }
            public String ShortName { get; set; }
            public ImageSource ExePic { get; set; }
            public string PinYin { get; set; }
        }
        /// <summary>
        /// One message entry, with display text, an image, and a font weight and brush for styling.
        /// Nothing in this class fills it beyond holding the lvMessage collection.
        /// </summary>
        public class LVMessage
        {
            public String Url { get; set; }
            public String WholeMessage { get; set; }
            public string ShortMessage { get; set; }
            public ImageSource MessagePic { get; set;  }
            public FontWeight MessageFW { get; set; }
            public Brush MessageFG { get; set; }
        }
        /// <summary>
        /// One file or folder entry. Apart from FileName and Type, every field is derived display
        /// text or an image built by add.
        /// </summary>
        public class FileData
        {
            public String FileName { get; set; }
            public String WholeName { get; set; }
            public String ShortName { get; set; }
            public String ModifyTime { get; set; }
            /// <summary>
            /// Display text such as MP3文件 or 文件夹, taken from the extension; it is not the category.
            /// </summary>
            public String FileType { get; set; }
            public String FileSize { get; set; }
            public ImageSource ExePic { get; set; }
            public String PinYin { get; set; }
            /// <summary>
            /// The category key, such as Video or Folder, that getFileIcon maps to an image and
            /// saveFileData writes as the type attribute.
            /// </summary>
            public string Type { get; set; }

        }
    }
}
