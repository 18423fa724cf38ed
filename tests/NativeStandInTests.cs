/*
 * Checks that read.Save and read.Open round-trip a table through a file whose text does not
 * contain the plain values. The constructor calls TestSetup.Start so the file lands in the test
 * working folder, and an empty email and a non-ASCII password must come back unchanged.
 */
using System.Data;
using System.IO;
using Xunit;

namespace CameraController.Tests
{
    public class NativeStandInTests
    {
        public NativeStandInTests() => TestSetup.Start();

        [Fact]
        public void UserFileRoundTripsEncodedFields()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "username", "email", "password" }) table.Columns.Add(column);
            table.Rows.Add("Alice01", "alice@example.com", "Zz9 pass");
            table.Rows.Add("bob", "", "Ωmega");
            read.Save(table, "roundtrip", false);

            Assert.DoesNotContain("Alice01", File.ReadAllText("roundtrip"));
            DataTable back = read.Open("roundtrip", false);
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal(new object[] { "Alice01", "alice@example.com", "Zz9 pass" }, back.Rows[0].ItemArray);
            Assert.Equal(new object[] { "bob", "", "Ωmega" }, back.Rows[1].ItemArray);
        }
    }
}
