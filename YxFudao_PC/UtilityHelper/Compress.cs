// Stands in for the missing Compress of UtilityHelper (written from its callers: ZipExtract of the
// math fonts and update packages, ZipFiles of log files and the publish folder), on DotNetZip.
using System;
using System.IO;
using Ionic.Zip;

namespace YxFudao_PC.UtilityHelper
{
    public class Compress
    {
        /// <summary>
        /// Extracts every entry of zipFilePath into destDir (created if missing), overwriting
        /// files that are already there. Failures are logged and thrown on to the caller.
        /// </summary>
        public static void ZipExtract(string zipFilePath, string destDir)
        {
            try
            {
                if (!Directory.Exists(destDir))
                    Directory.CreateDirectory(destDir);
                using (ZipFile zip = ZipFile.Read(zipFilePath))
                {
                    zip.ExtractAll(destDir, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("Compress.ZipExtract {0} -> {1} failed: {2}", zipFilePath, destDir, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Packs the whole folder sourceDir (with its sub-folders) into zipFilePath.
        /// </summary>
        public static void ZipFiles(string sourceDir, string zipFilePath)
        {
            try
            {
                if (File.Exists(zipFilePath))
                    File.Delete(zipFilePath);
                using (ZipFile zip = new ZipFile(System.Text.Encoding.UTF8))
                {
                    zip.AddDirectory(sourceDir);
                    zip.Save(zipFilePath);
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("Compress.ZipFiles {0} -> {1} failed: {2}", sourceDir, zipFilePath, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Packs the given files, each at the top level of the archive, into zipFilePath. Files
        /// that do not exist are skipped.
        /// </summary>
        public static void ZipFiles(string[] files, string zipFilePath)
        {
            try
            {
                if (File.Exists(zipFilePath))
                    File.Delete(zipFilePath);
                using (ZipFile zip = new ZipFile(System.Text.Encoding.UTF8))
                {
                    foreach (string file in files)
                    {
                        if (File.Exists(file))
                            zip.AddFile(file, "");
                    }
                    zip.Save(zipFilePath);
                }
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("Compress.ZipFiles -> {0} failed: {1}", zipFilePath, ex.Message));
                throw;
            }
        }
    }
}
