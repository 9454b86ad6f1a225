using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace TableClock.Tests
{
    public class StartTests
    {
        [Fact]
        public void First_start_makes_the_folder_and_tables_and_closing_keeps_size_and_place()
        {
            Form_TableClock form = Ui.NewClock();

            Assert.True(File.Exists(constants._model_default_path + "/back_tableclock14.png"));
            foreach (string table in new[] { "alarm", "timer", "record_master1", "record_detail1" })
            { Assert.True(db.handle.haveTable(table, "table"), table); }

            form.Location = new System.Drawing.Point(120, 80);
            form.Close();
            Ui.Pump();

            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(constants.RegistryKey);
            Assert.Equal("120", regkey.GetValue("Location_X").ToString());
            Assert.Equal("80", regkey.GetValue("Location_Y").ToString());
            Assert.Equal(form.ClientSize.Width.ToString(), regkey.GetValue("ClientSize.Width").ToString());
        }
    }
}
