using System.IO;

namespace FenvaTix.Core
{
    /// <summary>
    /// Folders of the core's on-disk cache under the cache directory given to LorroRo.Init. The
    /// teacher's recorded class data (".ops" files, uploaded after class or at the next login) is
    /// kept in classDataCachePath.
    /// </summary>
    public class CacheConfig
    {
        private const string CLASS_DATA_DIR = "ClassData";

        private string cacheDirPath;

        public string classDataCachePath;

        public CacheConfig(string cacheDirPath)
        {
            this.cacheDirPath = cacheDirPath;
        }

        /// <summary>
        /// Sets the folder paths and creates any folder that is missing.
        /// </summary>
        public void Init()
        {
            classDataCachePath = Path.Combine(cacheDirPath, CLASS_DATA_DIR);
            if (!Directory.Exists(classDataCachePath))
            {
                FenvaTixLogger.Info(string.Format("CacheConfig create:{0}", classDataCachePath));
                Directory.CreateDirectory(classDataCachePath);
            }
        }
    }
}
