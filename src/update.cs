using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UpdateMe
{
    public class update
    {
        /// <summary>
        /// Downloads the update info file to strLocalPath and returns its rows, split at '|',
        /// without the IDs ignored in the config file. Null when every try to download fails.
        /// </summary>
        public static List<string[]> getUpdateInfo(string strURL, string strFileName, string strLocalPath, int iTries)
        {
            bool bDownloaded = false;
            for (int i = 0; i < iTries && !bDownloaded; i++)
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(strURL + strFileName, strLocalPath + strFileName);
                    }
                    bDownloaded = true;
                }
                catch (WebException)
                {
                }
            }
            if (!bDownloaded)
            {
                return null;
            }

            // Ignored IDs stand one a line from the config file's sixth line on
            List<string> lstIgnoredIDs = new List<string>();
            string strConfigPath = strLocalPath + Global_Class.m_ConfigFilename;
            if (File.Exists(strConfigPath))
            {
                lstIgnoredIDs = File.ReadAllLines(strConfigPath).Skip(5).ToList();
            }

            return File.ReadAllLines(strLocalPath + strFileName)
                .Where(line => line != "")
                .Select(line => line.Split('|'))
                .Where(row => !lstIgnoredIDs.Contains(row[0]))
                .ToList();
        }
    }
}
