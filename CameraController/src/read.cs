/*
 * Loads and saves DataTables as text files with one record per line and fields separated by Σ.
 * Every data field passes through C_export.caesarDecode on load and caesarEncode on save. Open and
 * Save take the same hascolumn flag, which decides whether the first line holds column names.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Data;
using System.IO;
using System.Text;

namespace CameraController
{
    class read
    {
        /// <summary>
        /// With hascolumn false, the first line sets the column count and names the columns "0",
        /// "1" and so on; it is then also added as a data row, because the second check fails. With
        /// hascolumn true, its fields become column names as they stand, and it is not added as a
        /// row. A later line with more fields than columns throws on dr[j]; one with fewer fields
        /// leaves the remaining columns DBNull.
        /// </summary>
        public static DataTable Open(string filePath, bool hascolumn = false)
        {
            DataTable dt = new DataTable();
            using FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            using StreamReader sr = new System.IO.StreamReader(fs, Encoding.UTF8);
            string line = "";
            string[] aryLine;
            int columnCount = 0;
            bool isFirstLine = true;
            while ((line = sr.ReadLine()) != null)//讀取CSV文件的每行
            {
                // An empty line splits into one empty field, so it still becomes a row.
                aryLine = line.Split('Σ');//把讀到的一行數據用Σ分割成數組
                columnCount = aryLine.Length;//獲取本行數據的列數，把數組長度賦予給列數
                if (isFirstLine && !hascolumn)//如果是第一行，則將該行作為列標題，創建列
                {
                    isFirstLine = false;
                    //用列數循環創建列
                    for (int c = 0; c < columnCount; c++)
                    {
                        DataColumn dc = new DataColumn(c.ToString());
                        dt.Columns.Add(dc);
                    }
                }
                if (isFirstLine & hascolumn)
                {
                    isFirstLine = false;
                    {
                        //用列數循環創建列
                        for (int c = 0; c < columnCount; c++)
                        {
                            DataColumn dc = new DataColumn(aryLine[c]);
                            dt.Columns.Add(dc);
                        }

                    }
                }
                else
                {
                    DataRow dr = dt.NewRow();//創建新行
                    for (int j = 0; j < columnCount; j++)
                    {
                        dr[j] = C_export.caesarDecode(aryLine[j]);//把讀到的一行數據的每一列寫入到新行
                    }
                    dt.Rows.Add(dr);//把新行加入
                }
            }
            sr.Close();
            fs.Close();
            return dt;
        }
        /// <summary>
        /// Each field is prefixed with Σ and the leading one is cut off, so a row "a","b" is
        /// written as caesarEncode(a)ΣcaesarEncode(b) followed by "\n". Values are trimmed before
        /// encoding, so surrounding spaces do not survive a save and reload.
        /// </summary>
        public static void Save(System.Data.DataTable oTable, string FilePath, bool hascolumn = false)
        {

            string strdata = "";

            System.IO.StreamWriter sw = new System.IO.StreamWriter(FilePath, false, System.Text.Encoding.UTF8);



            // Column names are written, encoded, only when hascolumn is true; otherwise the file
            // starts with the first row.
            if (hascolumn)
            {
                foreach (System.Data.DataColumn tempcol in oTable.Columns)//尋訪表格裡的資料
                {
                    strdata += "Σ" + C_export.caesarEncode(tempcol.ColumnName);
                }
                strdata += "\n";
                strdata = strdata.Substring(1);
                sw.Write(strdata);
                strdata = "";
            }
            foreach (System.Data.DataRow row in oTable.Rows)
            {
                foreach (System.Data.DataColumn tempcol in oTable.Columns)//尋訪表格裡的資料
                {
                    strdata += "Σ" + C_export.caesarEncode(row[tempcol].ToString().Trim());
                }
                strdata += "\n";
                strdata = strdata.Substring(1);
                sw.Write(strdata);
                strdata = "";
            }
            strdata += "\n";
            sw.Dispose();
            sw.Close();
        }
    }
}
