using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CameraController.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void StartupCreatesTheFourTablesInsideTheDbFolder()
        {
            SQLite.initial_deviceList_DB();
            SQLite.initial_group_DB();
            SQLite.initial_belongs_DB();
            SQLite.initial_userView_DB();

            Assert.Equal(Path.Combine(Application.StartupPath, "db", "deviceList.sqlite"), SQLite.dbPath_deviceList);
            Assert.True(File.Exists(SQLite.dbPath_deviceList));
            DataTable tables = SQLite.GetDataTable(SQLite.dbPath_deviceList, "select name from sqlite_master where type = 'table' order by name");
            Assert.Equal(new[] { "belongslist", "deviceList", "groupList", "userViewList" },
                new[] { tables.Rows[0][0], tables.Rows[1][0], tables.Rows[2][0], tables.Rows[3][0] });
            Assert.Equal(0, System.Convert.ToInt32(SQLite.GetDataTable(SQLite.dbPath_group, "select visible from groupList where groupName = 'All'").Rows[0][0]));
        }

        [Fact]
        public void StreamAddressFollowsTheModelsPortAndPath()
        {
            Assert.Equal("rtsp://admin:9999@10.0.0.5:8557/h264", RTSP.GetRTSP_Address("VC-TR40", "10.0.0.5", "admin", "9999"));
            Assert.Equal("rtsp://admin:9999@10.0.0.5:554/ch03", RTSP.GetRTSP_Address("VC-TR1", "10.0.0.5", "admin", "9999"));
            Assert.Equal("not support", RTSP.GetRTSP_Address("XYZ", "10.0.0.5", "admin", "9999"));
        }
    }
}
