// Stands in for the missing FileHelper of UtilityHelper (written from its callers: the file and
// folder helpers used by the login, logs, update, classroom, resource and publish code).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;

namespace YxFudao_PC.UtilityHelper
{
    public class FileHelper
    {
        /// <summary>Largest file (bytes) that may be uploaded as a resource: 10M.</summary>
        public const long MaxUploadFileSize = 10 * 1024 * 1024;

        /// <summary>Creates the folder (and its parents) if missing.</summary>
        public static DirectoryInfo CreateDir(string dirPath)
        {
            if (string.IsNullOrEmpty(dirPath)) return null;
            return Directory.CreateDirectory(dirPath);
        }

        /// <summary>
        /// Deletes everything inside dirPath; with deleteSelf the folder itself goes too. Files that
        /// cannot be deleted (in use) are skipped.
        /// </summary>
        public static void DeleteDir(string dirPath, bool deleteSelf)
        {
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath)) return;
            foreach (string file in Directory.GetFiles(dirPath))
            {
                DeleteFile(file);
            }
            foreach (string dir in Directory.GetDirectories(dirPath))
            {
                DeleteDir(dir, true);
            }
            if (deleteSelf)
            {
                try
                {
                    Directory.Delete(dirPath, true);
                }
                catch (Exception ex)
                {
                    TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.DeleteDir {0}: {1}", dirPath, ex.Message));
                }
            }
        }

        /// <summary>Deletes the local cache folder (its content and the folder).</summary>
        public static void DelectLocalCacheFielDir(string dirPath)
        {
            DeleteDir(dirPath, true);
        }

        public static void DeleteFile(string filePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.DeleteFile {0}: {1}", filePath, ex.Message));
            }
        }

        private static ImageFormat FormatOfPath(string path)
        {
            string ext = (Path.GetExtension(path) ?? "").ToLowerInvariant();
            switch (ext)
            {
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                default:
                    return ImageFormat.Png;
            }
        }

        /// <summary>
        /// Writes img to filePath through a temporary file, so a reader never sees half a file.
        /// Without overwrite an existing file is kept. Returns false on failure.
        /// </summary>
        public static bool SafetySaveImg(Image img, string filePath, bool overwrite = true)
        {
            if (img == null || string.IsNullOrEmpty(filePath)) return false;
            try
            {
                if (File.Exists(filePath) && !overwrite) return true;
                CreateDir(Path.GetDirectoryName(filePath));
                string tmp = filePath + "." + Guid.NewGuid().ToString("N") + ".tmp";
                using (Bitmap copy = new Bitmap(img))
                {
                    copy.Save(tmp, FormatOfPath(filePath));
                }
                if (File.Exists(filePath)) File.Delete(filePath);
                File.Move(tmp, filePath);
                return true;
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.SafetySaveImg {0}: {1}", filePath, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Writes the whole stream (from its start when it can seek) to filePath through a
        /// temporary file. Without overwrite an existing file is kept. Returns false on failure.
        /// </summary>
        public static bool SafetySaveFile(Stream stream, string filePath, bool overwrite = true)
        {
            if (stream == null || string.IsNullOrEmpty(filePath)) return false;
            try
            {
                if (File.Exists(filePath) && !overwrite) return true;
                CreateDir(Path.GetDirectoryName(filePath));
                string tmp = filePath + "." + Guid.NewGuid().ToString("N") + ".tmp";
                if (stream.CanSeek) stream.Position = 0;
                using (FileStream fs = new FileStream(tmp, FileMode.Create, FileAccess.Write))
                {
                    stream.CopyTo(fs);
                }
                if (File.Exists(filePath)) File.Delete(filePath);
                File.Move(tmp, filePath);
                return true;
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.SafetySaveFile {0}: {1}", filePath, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Loads an image into memory without keeping the file locked; null when the file is
        /// missing or not an image.
        /// </summary>
        public static Image GetImageFromLocalFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath)) return null;
            try
            {
                byte[] bytes = File.ReadAllBytes(filePath);
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image img = Image.FromStream(ms))
                {
                    return new Bitmap(img);
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.GetImageFromLocalFile {0}: {1}", filePath, ex.Message));
                return null;
            }
        }

        /// <summary>Reads the whole file into a MemoryStream (positioned at 0); null on failure.</summary>
        public static MemoryStream ReadTargetFileToStream(string filePath)
        {
            try
            {
                return new MemoryStream(File.ReadAllBytes(filePath));
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.ReadTargetFileToStream {0}: {1}", filePath, ex.Message));
                return null;
            }
        }

        /// <summary>The part of str before its last separator (str itself when there is none).</summary>
        public static string CutLast(string str, char separator)
        {
            if (string.IsNullOrEmpty(str)) return str;
            int index = str.LastIndexOf(separator);
            return index < 0 ? str : str.Substring(0, index);
        }

        /// <summary>
        /// Gives Everyone full control of the folder (and what it will hold), so a later run
        /// under another account can still write the logs and caches there.
        /// </summary>
        public static void AddSecurityControll2Folder(string dirPath)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(dirPath);
                DirectorySecurity security = dir.GetAccessControl();
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                security.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                dir.SetAccessControl(security);
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.AddSecurityControll2Folder {0}: {1}", dirPath, ex.Message));
            }
        }

        /// <summary>
        /// Zips the Agora SDK log (a file or a folder; a relative path is taken from the working
        /// directory) into zipFilePath and uploads it to the log store under the user's folder.
        /// The local zip is removed afterwards.
        /// </summary>
        public static void UploadAgoraLog(string logPath, string zipFilePath)
        {
            string fullLog = Path.GetFullPath(logPath);
            string fullZip = Path.GetFullPath(zipFilePath);
            if (Directory.Exists(fullLog))
            {
                Compress.ZipFiles(fullLog, fullZip);
            }
            else if (File.Exists(fullLog))
            {
                // The SDK keeps its log open; zip a copy.
                string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(fullLog));
                File.Copy(fullLog, copy, true);
                try
                {
                    Compress.ZipFiles(new string[] { copy }, fullZip);
                }
                finally
                {
                    DeleteFile(copy);
                }
            }
            else
            {
                TalveLix.Log.LogManager.WriteInfo(string.Format("FileHelper.UploadAgoraLog: no log at {0}", fullLog));
                return;
            }
            try
            {
                string key = string.Format("synerel/userlog/{0}/{1}_{2}", Global.g_userName, DateTime.Now.ToString("yyyy-MM-dd-HHmmss"), Path.GetFileName(fullZip));
                KsManagerBll.KsClouStoreInstance.UpLoadFile(key, fullZip);
            }
            finally
            {
                DeleteFile(fullZip);
            }
        }

        /// <summary>Writes the lines to filePath (UTF-8), replacing its content.</summary>
        public static void WriteDataToTxtFile(List<string> lines, string filePath)
        {
            CreateDir(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            File.WriteAllLines(filePath, lines ?? new List<string>(), Encoding.UTF8);
        }

        /// <summary>True when the file is larger than the 10M upload limit.</summary>
        public static bool IsFileSizeTooBig(string filePath)
        {
            try
            {
                return new FileInfo(filePath).Length > MaxUploadFileSize;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when the current user can create a file in the folder.</summary>
        public static bool IsDirCanAccess(string dirPath)
        {
            try
            {
                string probe = Path.Combine(dirPath, Guid.NewGuid().ToString("N") + ".tmp");
                using (FileStream fs = File.Create(probe, 1, FileOptions.DeleteOnClose))
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsAdministrator()
        {
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when another handle keeps the file open for writing.</summary>
        public static bool IsFileInUse(string filePath)
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static int NumberOf(string fileName, string preName)
        {
            string rest = Path.GetFileNameWithoutExtension(fileName).Substring(preName.Length);
            int num;
            return int.TryParse(rest, out num) ? num : -1;
        }

        /// <summary>
        /// The highest N among the files preName + N + "." + extension in dirPath, or -1 when
        /// there is none.
        /// </summary>
        public static int FindMaxNumFile(string dirPath, string extension, string preName)
        {
            int max = -1;
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath)) return max;
            foreach (string file in Directory.GetFiles(dirPath, preName + "*." + extension))
            {
                int num = NumberOf(file, preName);
                if (num > max) max = num;
            }
            return max;
        }

        /// <summary>
        /// Renames the numbered image of the series in dirPath whose number is num (for example
        /// board_BG4.png) to newName + "." + extension, replacing a file of that name.
        /// </summary>
        public static void RenameFilesInDir(string dirPath, string extension, string newName, int num)
        {
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath)) return;
            Regex numbered = new Regex("^\\D*" + num + "$");
            foreach (string file in Directory.GetFiles(dirPath, "*." + extension))
            {
                if (!numbered.IsMatch(Path.GetFileNameWithoutExtension(file))) continue;
                string target = Path.Combine(dirPath, newName + "." + extension);
                try
                {
                    if (File.Exists(target)) File.Delete(target);
                    File.Move(file, target);
                }
                catch (Exception ex)
                {
                    TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.RenameFilesInDir {0}: {1}", file, ex.Message));
                }
                return;
            }
        }

        /// <summary>
        /// Copies the folder tree srcDir into destDir. With include the copy takes only files whose
        /// name contains one of the patterns; without it, files whose name contains one are left
        /// out. Returns false when the copy fails.
        /// </summary>
        public static bool CopyToNewFolder(string srcDir, string destDir, bool include, List<string> patterns)
        {
            try
            {
                CreateDir(destDir);
                foreach (string file in Directory.GetFiles(srcDir))
                {
                    string name = Path.GetFileName(file);
                    bool match = patterns != null && patterns.Any(p => name.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
                    if (patterns != null && patterns.Count > 0 && match != include) continue;
                    File.Copy(file, Path.Combine(destDir, name), true);
                }
                foreach (string dir in Directory.GetDirectories(srcDir))
                {
                    if (!CopyToNewFolder(dir, Path.Combine(destDir, Path.GetFileName(dir)), include, patterns))
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("FileHelper.CopyToNewFolder {0} -> {1}: {2}", srcDir, destDir, ex.Message));
                return false;
            }
        }

        /// <summary>The MD5 of the file content, Base64 encoded (as the object store reports it).</summary>
        public static string GetMD5Base64StringFromFile(string filePath)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(filePath))
            {
                return Convert.ToBase64String(md5.ComputeHash(fs));
            }
        }

        /// <summary>Full paths of the files in dirPath (and its sub-folders when recursive).</summary>
        public static List<string> GetAllFilesInDir(string dirPath, bool recursive)
        {
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath)) return new List<string>();
            return Directory.GetFiles(dirPath, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).ToList();
        }

        /// <summary>Removes the characters that a Windows file name cannot hold.</summary>
        public static string FilterIllegalChar(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            return Regex.Replace(name, "[\\\\/:*?\"<>|\r\n\t]", "");
        }

        /// <summary>Orders files by name (chat history files are named by date, so by date too).</summary>
        public static int CompareFileItemByName(FileInfo x, FileInfo y)
        {
            return string.CompareOrdinal(x.Name, y.Name);
        }
    }
}
