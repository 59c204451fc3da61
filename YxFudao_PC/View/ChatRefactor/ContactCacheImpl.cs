/*
 * Loads and stores the contact list as a JSON file at the global contact list path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace YxFudao_PC.View.ChatRefactor
{
    class ContactCacheImpl : ContactCache
    {
        /// <summary>
        /// Returns an empty list when the file is missing or reading it throws; the error message
        /// goes only to the console.
        /// </summary>
        public List<ChatUserData> GetLocalContactList(string peerUsername)
        {
            List<ChatUserData> diclist = new List<ChatUserData>();
            string filePath = Global.g_ContactListFilePath;
            try
            {
                if (File.Exists(filePath))
                {
                    diclist = YxFudao_PC.UtilityHelper.JsonHelper.DeserializeJsonFileToList<ChatUserData>(filePath);
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }

            return diclist;
        }

        /// <summary>
        /// Returns at once; the write runs on a thread-pool task and serializes the list as it
        /// stands when the task runs.
        /// </summary>
        public void SaveLocalContactList(List<ChatUserData> list)
        {
            Task.Run(() =>
            {
                string filePath = Global.g_ContactListFilePath;
                YxFudao_PC.UtilityHelper.JsonHelper.SerializeObjectToJsonFile(list, filePath);
            });
        }
    }
}
