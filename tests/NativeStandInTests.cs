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

        [Fact]
        public void SentMailLandsInTheMailFolder()
        {
            string mailFolder = Path.Combine(TestSetup.WorkFolder, "mail");
            if (Directory.Exists(mailFolder)) Directory.Delete(mailFolder, true);
            Assert.Equal("OK", C_export.send_mail("support@example.com", "user@example.com", "Subject line", "Body 12345678"));
            string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(mailFolder)));
            Assert.Contains("To: user@example.com", mail);
            Assert.Contains("Subject: Subject line", mail);
            Assert.Contains("Body 12345678", mail);
        }
    }
}
