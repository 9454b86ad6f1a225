/*
 * Tests skin selection in the settings window. Choosing the rectangle skin switches the clock's
 * model id and makes it taller than wide. Pointing the window at a folder without skins leaves the
 * list empty and falls back to the round built-in clock. The defaults are restored at the end so
 * that later tests draw the default skin.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TableClock.Tests
{
    public class SkinTests
    {
        [Fact]
        public void Setting_lists_the_folder_skins_and_the_rectangle_skin_makes_the_clock_tall()
        {
            Form_TableClock form = Ui.NewClock();
            Ui.Click(form, "toolStripMenuItem_setting");
            Form_Setting setting = form._form_setting;

            ListView list = Ui.Field<ListView>(setting, "listView_skin");
            // The folder's skins are listed in order: round first, then the tall rectangle.
            Assert.Equal(new[] { "円形", "角形（縦長）" }, new[] { list.Items[0].Text, list.Items[1].Text });

            list.Items[1].Selected = true;
            // Selecting an item alone does not choose the skin; the click handler does, so it is
            // called through reflection.
            typeof(Form_Setting).GetMethod("listView_skin_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(setting, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Ui.Field<Button>(setting, "button_OK").PerformClick();
            Ui.Pump();

            // The second skin's id becomes the clock's model id once OK is clicked.
            Assert.Equal("0008", form._model_id);
            Assert.True(form.ClientSize.Height > form.ClientSize.Width);
            Assert.Null(form._form_setting);

            // A folder without tableclocks.xml: its message is closed, no skin of the old folder
            // is left to click, and OK gives the round built-in clock.
            Ui.Click(form, "toolStripMenuItem_setting");
            setting = form._form_setting;
            // A new, empty temporary folder.
            setting._model_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // The message box runs its own message loop, which lets this WinForms timer fire and
            // close it; without the timer, the call below would block.
            Timer close_message = new Timer() { Interval = 200 };
            close_message.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
            close_message.Start();
            typeof(Form_Setting).GetMethod("display_skin_info", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setting, null);
            close_message.Stop();
            Assert.Empty(Ui.Field<ListView>(setting, "listView_skin").Items);
            Ui.Field<Button>(setting, "button_OK").PerformClick();
            Ui.Pump();
            // The round built-in clock is square.
            Assert.Equal(form.ClientSize.Width, form.ClientSize.Height);

            // The model folder and id are set back before closing so that the stored settings do
            // not carry the test skin.
            form._model_dir = constants._model_default_path;
            form._model_id = constants._model_id_default;
            form.redraw();
            form.Close();
            Ui.Pump();
        }
    }
}
