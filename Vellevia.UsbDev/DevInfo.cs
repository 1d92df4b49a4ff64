/*
 * Turns a device path string into a display name, a device ID and a copy of the path. The
 * constructor finds the first '#', reads the 17-character vid/pid pair after it and maps that pair
 * to a name through VidPidToName. It builds the ID from the pair and 14 further characters of the
 * path.
 */
using System;


using System.Management;
namespace Vellevia.UsbDev
{
    public class DevInfo
    {
        private string _strDevName = "";
        private string _strDevPath = "";
        private string _strDevID = "";
        public string DevName
        {
            get { return _strDevName; }
        }
        public string DevPath
        {
            get { return _strDevPath; }
        }
        public string DevID
        {
            get { return _strDevID; }
        }
        /// <summary>
        /// These pairs use the same lowercase form that VidPidToName switches on.
        /// </summary>
        public static string SP500VIDPID = "vid_03eb&pid_2024";
        public static string LP8150VIDPID = "vid_0483&pid_5710";
        public static string MP7510VIDPID = "vid_1820&pid_2031";

        public DevInfo(string sDevPath)
        {
            try
            {
                // Paths shorter than 69 characters leave all three fields empty. So do null paths,
                // whose Length throws and is caught below. DevPath is set last, so an empty
                // DevPath means parsing stopped early.
                if (sDevPath == "" || sDevPath.Length < 69)
                {
                    return;
                }

                int idxBegin = sDevPath.IndexOf("#");
                if (idxBegin == -1)
                {
                    return;
                }
                  
                string vid_pid = sDevPath.Substring(idxBegin + 1, 17).Replace("#","");
               
                _strDevName = VidPidToName(vid_pid);
                // Skips the 17-character pair and the character after it: with '#' at index 3, the
                // pair is read from 4 to 20 and the 14 characters from 22 to 35.
                _strDevID = "usb\\" + vid_pid + "\\" + sDevPath.Substring(idxBegin + 19, 14);
                _strDevID = _strDevID.Replace("#", "");
                _strDevPath = sDevPath;
            }
            catch (Exception)
            {
            }
        }

        private string VidPidToName(string vp)
        {
            string strName = "";
            // The input is lowercased before matching, and any unmatched pair gets the same name
            // as the first case.
            switch(vp.ToLower())
            {
            case "vid_03eb&pid_2024":
                strName = "Vellevia Sp500";
                break;
            case "vid_1820&pid_2027":
                strName = "Vellevia LP6400";
                break;
            case "vid_0483&pid_5710":
                strName = "Vellevia LP8150";
                break;
            case "vid_1820&pid_2031":
                strName = "Vellevia MP7640";
                break;
            default:
                strName = "Vellevia Sp500";
                break;
            }
            return strName;
        }
    }
}
