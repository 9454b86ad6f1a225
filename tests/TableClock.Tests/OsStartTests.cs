/*
 * Tests that the OS start menu item writes the program to the current user's Run key and removes
 * it again, and that its state survives a restart through OS_start.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TableClock.Tests
{
    public class OsStartTests
    {
        /// <summary>
        /// The per-user key whose values Windows starts at logon.
        /// </summary>
        const string Run = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        // The program's Application.ProductName; read here it would name the test assembly.
        const string Name = "TableClock";

        [Fact]
        public void Menu_item_registers_the_program_to_start_with_the_OS_and_undoes_it()
        {
            // Windows always has the Run key; Mono's registry gets it here.
            Registry.CurrentUser.CreateSubKey(Run).Close();
            Form_TableClock form = Ui.NewClock();
            Ui.Click(form, "toolStripMenuItem_OS");
            form.Close();

            // The Run value holds this process's executable path under the program's name.
            Assert.Equal(Application.ExecutablePath, Registry.CurrentUser.OpenSubKey(Run).GetValue(Name));
            Assert.Equal("True", Registry.CurrentUser.OpenSubKey(constants.RegistryKey).GetValue("OS_start"));

            form = Ui.NewClock();
            // A new clock reads OS_start and shows the item as checked.
            Assert.True(((ToolStripMenuItem)form.ContextMenuStrip.Items["toolStripMenuItem_OS"]).Checked);
            Ui.Click(form, "toolStripMenuItem_OS");
            form.Close();

            // Clicking again deletes the Run value instead of leaving it empty.
            Assert.Null(Registry.CurrentUser.OpenSubKey(Run).GetValue(Name));
            Assert.Equal("False", Registry.CurrentUser.OpenSubKey(constants.RegistryKey).GetValue("OS_start"));
        }
    }
}
