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
            Assert.Equal(new[] { "円形", "角形（縦長）" }, new[] { list.Items[0].Text, list.Items[1].Text });

            list.Items[1].Selected = true;
            typeof(Form_Setting).GetMethod("listView_skin_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(setting, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Ui.Field<Button>(setting, "button_OK").PerformClick();
            Ui.Pump();

            Assert.Equal("0008", form._model_id);
            Assert.True(form.ClientSize.Height > form.ClientSize.Width);
            Assert.Null(form._form_setting);

            form._model_id = constants._model_id_default;
            form.redraw();
            form.Close();
            Ui.Pump();
        }
    }
}
