/*
 * Creates and updates the SQLite tables that hold devices, groups, device-to-group membership and
 * per-user views. All four tables live in one file in the db folder beside the executable. The
 * class also has helpers that open a connection and read a query into a DataTable. Each initial_
 * method builds its CREATE TABLE text and creates the file when it is absent. Otherwise it adds
 * the table if sqlite_master lacks it. The device list also gets missing columns added and is
 * pruned to devices that belong to some group.
 */
namespace CameraController
{
    using Dapper;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// All members are static, so the paths, table names and lock objects are shared by the whole
    /// process.
    /// </summary>
    internal class SQLite
    {
        //database connection等路徑
        private static string dbDir = Path.Combine(Application.StartupPath, "db");
        /// <summary>
        /// All four paths name the same deviceList.sqlite file, so the File.Exists checks in every
        /// initial_ method test one file. Only the first of them to run takes the new-file branch.
        /// The rest reach their tables through the sqlite_master lookup.
        /// </summary>
        public static string dbPath_deviceList = Path.Combine(dbDir, "deviceList.sqlite");
        public static string dbPath_group = Path.Combine(dbDir, "deviceList.sqlite");
        public static string dbPath_belongs = Path.Combine(dbDir, "deviceList.sqlite");
        public static string dbPath_userView = Path.Combine(dbDir, "deviceList.sqlite");
        public static string dbStr_deviceList = "data source=" + dbPath_deviceList;
        public static string dbStr_group = "data source=" + dbPath_group;
        public static string dbStr_belongs = "data source=" + dbPath_belongs;
        public static string dbStr_userView = "data source=" + dbPath_userView;
        public static string tableName_deviceList = "deviceList";
        public static string tableName_group = "groupList";
        public static string tableName_Belongs = "belongslist";
        public static string tableName_userView = "userViewList";
        /// <summary>
        /// There is one lock object per table. A lock here serializes only the blocks that take
        /// that same object.
        /// </summary>
        public static object dbLock_deviceList = new object();
        public static object dbLock_group = new object();
        public static object dbLock_belongs = new object();
        public static object dbLock_userView = new object();

        //column data
        public static Dictionary<string, string> deviceList_column = new Dictionary<string, string>()
        {
            { "MAC",            "text  PRIMARY KEY" },
            { "deviceName",     "text" },
            { "ip",             "text" },
            { "model", "text" },
            { "firmware", "text" },
            { "deviceAccount", "text" },
            { "devicePassword", "text" },
            { "status", "text" },
            { "streamType", "text" },
            { "SourceStream", "text" },
            { "visible", "tinyint" },
            { "port", "text" },
            { "HardwareName", "text" },
            { "ProjectName", "text" },
            { "insertTime",     "DATETIME NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime') )" },
        };

        /// <summary>
        /// Ensures the deviceList table exists with every column listed in deviceList_column. With
        /// a fresh file it creates the table. With an existing file it first adds missing columns,
        /// deletes devices that have no row in belongslist and marks the rest visible. After that
        /// it creates the table if it is still absent.
        /// </summary>
        public static void initial_deviceList_DB()
        {
            // Dapper binds the @dbName parameter of the sqlite_master lookup from this
            // dictionary's key.
            var dic = new Dictionary<string, object>
            {
                {"dbName", tableName_deviceList ?? ""}
            };

            if (!Directory.Exists(dbDir))
                Directory.CreateDirectory(dbDir);
            Debug.WriteLine(Path.GetFullPath(dbDir));

            string sql = ""
                + "CREATE TABLE " + tableName_deviceList + " ("
                + "MAC text  PRIMARY KEY,"
                + "deviceName text,"
                + "ip text,"
                + "model text,"
                + "firmware text,"
                + "deviceAccount text,"
                + "devicePassword text,"
                + "status text,"
                + "streamType text,"
                + "SourceStream text,"
                + "visible tinyint,"
                + "port text,"
                + "HardwareName text,"
                + "ProjectName text,"
                + "insertTime DATETIME NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime') )"
                + ")";
            // Opening a connection to a missing file makes SQLite create it, so executing the
            // CREATE statement builds both the file and the table.
            if (!File.Exists(dbPath_deviceList))
            {
                //沒有資料庫的時候就先建立一個
                lock (dbLock_deviceList)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_deviceList))
                    {
                        DB.Execute(sql, null);
                    }
                }
            }
            else
            {
                using (SQLiteConnection DB = new SQLiteConnection(dbStr_deviceList))
                {
                    try
                    {
                        //若資料庫存在 檢查column是否符合
                        foreach (var column in deviceList_column)
                        {
                            if (!CheckColumnExist(DB, tableName_deviceList, column.Key))
                            {
                                // A column SQLite cannot add leaves the other steps to run.
                                try
                                {
                                    // The dictionary value supplies the type text. For example,
                                    // visible plus tinyint gives ALTER TABLE deviceList ADD
                                    // visible tinyint.
                                    DB.Execute("ALTER TABLE " + tableName_deviceList + " ADD " + column.Key + " " + column.Value, null);
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine("SQL ERROR:" + ex.Message);
                                }
                            }
                        }
                        // This removes a device listed in no group, not even All. If belongslist
                        // is not yet in the file, this statement throws, the outer catch logs it
                        // and the visibility reset below is skipped.
                        DB.Execute("DELETE FROM deviceList WHERE MAC NOT IN (SELECT DISTINCT MAC FROM " + tableName_Belongs + ")", null);
                        // Every remaining device is set back to visible = 1 each time this runs.
                        DB.Execute("UPDATE deviceList SET visible = 1", null);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("SQL ERROR:" + ex.Message);
                    }
                }
                lock (dbLock_deviceList)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_deviceList))
                    {
                        // LIMIT 1 keeps the count at 0 or 1. Zero means the file exists but lacks
                        // this table, for example when another initial_ method created the file
                        // first.
                        var tableCount = DB.Query("SELECT name FROM sqlite_master WHERE type='table' AND name=@dbName LIMIT 1;", dic, null, true, null, null).Count();
                        if (tableCount <= 0)
                        {
                            DB.Execute(sql, null);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Ensures groupList exists and holds the built-in All group, created with visible 0. This
        /// happens both when the file is new and when an existing file lacks the table or that row.
        /// </summary>
        public static void initial_group_DB()
        {
            var dic = new Dictionary<string, object>
            {
                {"dbName", tableName_group ?? ""}
            };

            if (!Directory.Exists(dbDir))
                Directory.CreateDirectory(dbDir);
            Debug.WriteLine(Path.GetFullPath(dbDir));

            string sql = ""
                + "CREATE TABLE " + tableName_group + " ("
                + "groupName text  PRIMARY KEY,"
                + "visible tinyint,"
                + "insertTime DATETIME NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime') )"
                + ")";
            // groupName is the primary key, so a second All insert would fail. The else branch
            // counts first to avoid that.
            string sql_insert = "INSERT INTO " + tableName_group + " (groupName,visible) VALUES ('All',0)";
            if (!File.Exists(dbPath_group))
            {
                //沒有資料庫的時候就先建立一個
                lock (dbLock_group)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_group))
                    {
                        DB.Execute(sql, null);
                        DB.Execute(sql_insert, null);
                    }
                }
            }
            else
            {
                lock (dbLock_group)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_group))
                    {

                        var tableCount = DB.Query("SELECT name FROM sqlite_master WHERE type='table' AND name=@dbName LIMIT 1;", dic, null, true, null, null).Count();
                        if (tableCount <= 0)
                        {
                            DB.Execute(sql, null);
                        }

                        // The matching rows are counted in memory. Zero means the All group was
                        // deleted or never added.
                        var allGroupCount = DB.Query("SELECT * FROM " + tableName_group + " WHERE groupName = 'All'", null, null, true, null, null).Count();
                        if (allGroupCount <= 0)
                        {
                            DB.Execute(sql_insert, null);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Ensures belongslist exists. Each row puts one device MAC into one group, and the
        /// composite key forbids the same pair twice.
        /// </summary>
        public static void initial_belongs_DB()
        {
            var dic = new Dictionary<string, object>
            {
                {"dbName", tableName_Belongs ?? ""}
            };

            if (!Directory.Exists(dbDir))
                Directory.CreateDirectory(dbDir);
            Debug.WriteLine(Path.GetFullPath(dbDir));

            // Both foreign keys cascade. Deleting or renaming a device or group then removes or
            // rewrites its membership rows, as long as SQLite foreign key enforcement is on for
            // the connection making the change.
            string sql = ""
                + "CREATE TABLE " + tableName_Belongs + " ("
                + "MAC text,"
                + "groupName text,"
                + "PRIMARY KEY (MAC,groupName),"
                + "FOREIGN KEY (MAC) REFERENCES " + tableName_deviceList + " (MAC) ON DELETE CASCADE ON UPDATE CASCADE,"
                + "FOREIGN KEY (groupName) REFERENCES " + tableName_group + " (groupName) ON DELETE CASCADE ON UPDATE CASCADE"
                + ")";
            if (!File.Exists(dbPath_belongs))
            {
                //沒有資料庫的時候就先建立一個
                lock (dbLock_belongs)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_belongs))
                    {
                        DB.Execute(sql, null);
                    }
                }
            }
            else
            {
                lock (dbLock_belongs)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_belongs))
                    {
                        var tableCount = DB.Query("SELECT name FROM sqlite_master WHERE type='table' AND name=@dbName LIMIT 1;", dic, null, true, null, null).Count();
                        if (tableCount <= 0)
                        {
                            DB.Execute(sql, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Ensures userViewList exists. A row lets one user see one device within one group, keyed
        /// on all three columns, with the same cascading references as belongslist.
        /// </summary>
        public static void initial_userView_DB()
        {
            var dic = new Dictionary<string, object>
            {
                {"dbName", tableName_userView ?? ""}
            };

            if (!Directory.Exists(dbDir))
                Directory.CreateDirectory(dbDir);
            Debug.WriteLine(Path.GetFullPath(dbDir));

            string sql = ""
                + "CREATE TABLE " + tableName_userView + " ("
                + "userName text,"
                + "groupName text,"
                + "MAC text,"
                + "PRIMARY KEY (userName,groupName,MAC),"
                + "FOREIGN KEY (MAC) REFERENCES " + tableName_deviceList + " (MAC) ON DELETE CASCADE ON UPDATE CASCADE,"
                + "FOREIGN KEY (groupName) REFERENCES " + tableName_group + " (groupName) ON DELETE CASCADE ON UPDATE CASCADE"
                + ")";
            if (!File.Exists(dbPath_userView))
            {
                //沒有資料庫的時候就先建立一個
                lock (dbLock_userView)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_userView))
                    {
                        DB.Execute(sql, null);
                    }
                }
            }
            else
            {
                lock (dbLock_userView)
                {
                    using (SQLiteConnection DB = new SQLiteConnection(dbStr_userView))
                    {
                        var tableCount = DB.Query("SELECT name FROM sqlite_master WHERE type='table' AND name=@dbName LIMIT 1;", dic, null, true, null, null).Count();
                        if (tableCount <= 0)
                        {
                            DB.Execute(sql, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns an already opened connection to the file path passed in Database. The caller
        /// owns the connection and must dispose it, as GetDataTable does with using.
        /// </summary>
        public static SQLiteConnection OpenConn(string Database)
        {
            string CreateConnStr = string.Format("Data Source ="+ Database );

            SQLiteConnection conn = new SQLiteConnection();

            conn.ConnectionString = CreateConnStr;
            

            if (conn.State == ConnectionState.Open)
                conn.Close();
            conn.Open();

            return conn;
        }

        /// <summary>
        /// Runs SQLiteString against the file at Database and returns the first table the adapter
        /// fills. The SQL must produce a result set, because a statement that returns none leaves
        /// the DataSet with no tables and Tables[0] then throws.
        /// </summary>
        public static DataTable GetDataTable(string Database, string SQLiteString)
        {  //取DataTable
            DataTable dtResult = new DataTable();

            //建立連線
            using SQLiteConnection conn = OpenConn(Database);

            using SQLiteDataAdapter dap = new SQLiteDataAdapter(SQLiteString, conn);
            DataSet ds = new DataSet();
            ds.Clear();
            dap.Fill(ds);

            // Fill has already copied the rows, so the returned table stays usable after the
            // connection closes.
            dtResult = ds.Tables[0];


            //關閉連線
            if (conn.State == ConnectionState.Open)
                conn.Close();

            return dtResult;
        }

        private static bool CheckColumnExist(SQLiteConnection DB, string TableName, string needCheckColumnName)
        {
            var columns = DB.Query("pragma table_info(" + TableName + ")", null, null, true, null, null);
            List<string> listColumnName_from_DB = new List<string>();
            foreach (var col in columns)
            {
                listColumnName_from_DB.Add(col.name);

                string Names = col.name;
                Trace.WriteLine(Names);
            }

            bool isExist = listColumnName_from_DB.Exists(x => x == needCheckColumnName);
            return isExist;
        }

    }
}
