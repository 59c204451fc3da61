/*
 * Reads and writes the contact list as one JSON file at Global.g_ContactListFilePath. Reading
 * returns an empty list when the file is absent or when deserializing throws.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.Model
{
    internal class ContactCacheImpl : ContactCache
    {
        public List<ChatUserData> GetLocalContactList(string peerUsername)
        {
            List<ChatUserData> list = new List<ChatUserData>();
            string conatctListFilePath = Global.g_ContactListFilePath;
            try
            {
                if (System.IO.File.Exists(conatctListFilePath))
                {
                    list = JsonHelper.DeserializeJsonFileToList<ChatUserData>(conatctListFilePath);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return list;
        }

        public void SaveLocalContactList(List<ChatUserData> list)
        {
            // The write runs on a thread-pool task and the method returns at once. The list is
            // written as it stands when the task runs, and the caller is not told when or whether
            // the write finishes.
            Task.Run(() =>
            {
                JsonHelper.SerializeObjectToJsonFile(list, Global.g_ContactListFilePath);
            });
        }
    }
}
