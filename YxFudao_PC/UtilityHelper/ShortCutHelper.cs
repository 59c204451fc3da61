/*
 * Creates Windows .lnk shortcut files through the Windows Script Host COM object and checks for
 * one on the desktop. CreateShortcutOnDesktop resolves the current user's desktop folder and hands
 * it to CreateShortcut. That method creates the folder if needed, sets target, working directory,
 * window style, description and icon, and saves the file. IsShortCutExist looks for the same
 * "<name>.lnk" file name that CreateShortcut builds, so the two must keep that naming in step.
 */
using IWshRuntimeLibrary;
using System;
using System.IO;

namespace YxFudao_PC.UtilityHelper
{
    public class ShortCutHelper
    {
        /// <summary>
        /// 在特定文件夹下建立桌面快捷方式
        /// </summary>
        /// <param name="directory">快捷方式的路径</param>
        /// <param name="shortcutName">快捷方式的名字</param>
        /// <param name="targetPath">目标位置</param>
        /// <param name="description">说明</param>
        /// <param name="iconLocation">快捷方式对应的图标（若为空的话就默认为目标图标）</param>
        public static void CreateShortcut(string directory, string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // The name gets ".lnk" appended, so callers pass it without an extension, e.g. "App"
            // becomes "App.lnk".
            string shortcutPath = Path.Combine(directory, $"{shortcutName}.lnk");
            WshShell shell = new WshShell();
		    IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutPath);
		    shortcut.TargetPath = targetPath;
            // The working folder is the target's own folder, e.g. a target of C:\App\app.exe gives
            // C:\App.
            shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);//该属性指定应用程序的工作目录，当用户没有指定一个具体的目录时，快捷方式的目标应用程序将使用该属性所指定的目录来装载或保存文件。
            shortcut.WindowStyle = 1;//1正常窗口 3最大化窗口 7最小化窗口
		    shortcut.Description = description;
            // A null, empty or whitespace icon falls back to the target file's own icon.
            shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation; 
		    shortcut.Save();
        }

        /// <summary>
        /// 在桌面创建快捷方式
        /// </summary>
        /// <param name="shortcutName">快捷方式的名字</param>
        /// <param name="targetPath">目标位置</param>
        /// <param name="description">说明</param>
        /// <param name="iconLocation">快捷方式对应的图标（若为空的话就默认为目标图标）</param>
        public static void CreateShortcutOnDesktop(string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            CreateShortcut(desktop, shortcutName, targetPath, description, iconLocation);
        }
        /// <summary>
        /// 桌面快捷方式是否已经存在
        /// </summary>
        /// <returns></returns>
        public static bool IsShortCutExist(string shortcutName)
        {
            string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            string shortcutPath = System.IO.Path.Combine(desktop, $"{shortcutName}.lnk");
            // Only the desktop is checked, not other folders passed to CreateShortcut.
            if (System.IO.File.Exists(shortcutPath))
            {
                return true;
            }
            else
                return false;
        }
    }
}
