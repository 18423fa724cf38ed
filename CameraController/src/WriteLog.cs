/*
 * Appends each message as one line to a daily text file in a "log" folder under the current
 * working directory, creating the folder and file when missing.
 */
using System;
using System.IO;



namespace CameraController
{
    class WriteLog
    {
        /// <summary>
        /// Shared by every call, so only one thread in this process writes the log at a time.
        /// </summary>
        private static object log_Lock = new object();
        public static void Write(string message)
        {

            string file_dire = Path.Combine(Directory.GetCurrentDirectory(), "log");
            // The name comes from the local date at call time, so each day starts a new file.
            String file_name = DateTime.Now.ToString("yyyyMMdd") + "_log.txt";

            if (!Directory.Exists(file_dire))
            {

                //ディレクトリが存在しない場合は作成する
                Directory.CreateDirectory(file_dire);
            }

            lock (log_Lock)
            {
                // The existence check sits inside the lock so two threads cannot both find no file
                // and each create it.
                if (File.Exists(Path.Combine(file_dire, file_name)))
                {
                    using (StreamWriter sw = File.AppendText(Path.Combine(file_dire, file_name)))
                    {
                        sw.WriteLine(message);
                        sw.Close();
                    }
                }
                else
                {
                    // インスタンス化
                    using (StreamWriter sw = File.CreateText(Path.Combine(file_dire, file_name)))
                    {
                        sw.WriteLine(message);
                        sw.Close();
                    }
                }
            }
        }
    }
}
