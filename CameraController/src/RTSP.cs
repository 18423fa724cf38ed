/*
 * Turns a camera model name into the RTSP stream URL for that device, with the account and
 * password placed ahead of the host. The model is matched exactly, including case, against fixed
 * lists, and each recognised model yields one URL. Any other model gets the text "not support"
 * instead of a URL, so callers must check for that string rather than for null.
 */
namespace CameraController
{
    class RTSP
    {
        /// <summary>
        /// 取得RTSPURL
        /// </summary>
        /// <param name="model">型號</param>
        /// <param name="ip">IP</param>
        /// <param name="account">帳戶</param>
        /// <param name="password">密碼</param>
        /// <returns>url</returns>
        public static string GetRTSP_Address(string model, string ip, string account, string password)
        {
            switch (model)
            {

                //8557
                case "VC-A61P":
                case "VC-BC701P":
                case "VC-BC301P":
                case "VC-A32":
                case "VC-A71P":
                case "VC-BC801P":
                case "VC-BC601P":
                case "VC-A71PN":
                case "VC-A61PN":
                case "VC-R30":
                case "VC-R30,V1":
                case "VC-TR40":
                case "CV355-30X-IP":
                case "CV420-30X-IP":
                case "CV630-IP":
                case "CV730":
                case "CV630-NDI":
                case "CV730-NDI":
                case "CV420e":
                case "CV355-30X-NDI":
                case "CV420-30X-NDI":
                case "CV730-ND3":
                case "CV730-HN":
                case "CV420-27X":
                case "CV420-30X":
                case "CV420Ne":
                case "VC-A62":
                case "CV630-BI":
                case "CV630-ND3":
                case "VC-A62N":
                case "VC-A71P-HN":
                case "VC-A53":
                case "VC-A53-MAR":
                case "VC-TR30":
                case "VC-A71SN":
                case "VC-TR60":
                case "VC-TR61-MAR":
                case "CV625-TBN_TWN":
                case "CV625-TB_TW":
                case "CV625-TW":
                case "CV625-TB":
                case "BC-602-MAR":
                case "CV355-27X-IP":
                case "BC-602N-MAR":
                case "CV355-27X-ND3":
                case "VC-TR40,AT":
                case "VC-TR40N":
                case "VC-TR70":
                    return "rtsp://" + account + ":" + password + "@" + ip + ":8557/h264";
                // This second group builds exactly the same URL as the first group.
                case "VC-A51P":
                case "VC-TA50":
                case "VC-A50P,V01":
                case "VC-A50P":
                case "VC-A51PN":
                case "CV620-TBI":
                case "CV620-BI":
                case "CV620-BI2_WI2":
                case "CV620-BI2_WI":
                case "CV620-IP":
                    return "rtsp://" + account + ":" + password + "@" + ip + ":8557/h264";
                // This is the only model served on port 554, with path ch03 instead of h264.
                case "VC-TR1":
                    return "rtsp://" + account + ":" + password + "@" + ip + ":554/ch03";
                default:
                    return "not support";
            }
        }


    }
}
