/*
 * Tests how the clock starts, how it is moved and sized, and how it stays on top. The first start
 * creates the resource files and the four database tables. Closing the clock writes its place and
 * size to the registry, and the next clock reads them back. Mouse and resize events are raised by
 * calling the protected Form handlers through reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TableClock.Tests
{
    public class StartTests
    {
        [Fact]
        public void First_start_makes_the_folder_and_tables_and_the_next_start_opens_at_the_closed_size_and_place()
        {
            Form_TableClock form = Ui.NewClock();

            // The resource files are copied into the model folder on the first start.
            Assert.True(File.Exists(constants._model_default_path + "/back_tableclock14.png"));
            // The assertion message names the table that is missing.
            foreach (string table in new[] { "alarm", "timer", "record_master1", "record_detail1" })
            { Assert.True(db.handle.haveTable(table, "table"), table); }

            // Set up again on the Graphics it already draws with, the clock still draws.
            view.TableClock clock = Ui.Field<view.TableClock>(form, "_clock");
            clock.set_display_object_attribute(Ui.Field<System.Drawing.Graphics>(clock, "_Graphics"), form.ClientSize);
            clock.draw(DateTime.Now);

            form.Location = new System.Drawing.Point(120, 80);
            form.Close();
            Ui.Pump();

            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(constants.RegistryKey);
            // Closing stores the location and client size in the registry.
            Assert.Equal("120", regkey.GetValue("Location_X").ToString());
            Assert.Equal("80", regkey.GetValue("Location_Y").ToString());
            Assert.Equal(form.ClientSize.Width.ToString(), regkey.GetValue("ClientSize.Width").ToString());

            // A second clock opens at the location and client size the first one stored.
            Form_TableClock again = Ui.NewClock();
            Assert.Equal(new System.Drawing.Point(120, 80), again.Location);
            Assert.Equal(form.ClientSize, again.ClientSize);
            again.Close();
        }
            static void Raise(Form form, string method, EventArgs e)
        {
            // The handler is found by its name and the exact type of the event args, then the
            // queued events are run.
            typeof(Form).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(form, new object[] { e });
            Ui.Pump();
        }

        [Fact]
        public void Dragging_with_the_left_button_moves_the_clock()
        {
            Form_TableClock form = Ui.NewClock();
            System.Drawing.Point start = form.Location;
            Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            // Moving with the left button from (10,10) to (40,30) drags the form by (30,20).
            Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
            // A move with no button held leaves the form where it is.
            Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
            Assert.Equal(new System.Drawing.Point(start.X + 30, start.Y + 20), form.Location);
            form.Close();
        }

        /// <summary>
        /// The OS raises ResizeBegin and ResizeEnd around a drag of the border (Mono without a
        /// window manager raises neither), so they are raised here as it would.
        /// </summary>
        [Fact]
        public void Size_change_shows_the_size_and_clamps_the_width_keeping_the_ratio()
        {
            Form_TableClock form = Ui.NewClock();
            // Size mode turns on a sizable border; clicking the item again removes it.
            Ui.Click(form, "SToolStripMenuItem_Size");
            Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);

            Raise(form, "OnResizeBegin", EventArgs.Empty);
            form.Size = new System.Drawing.Size(1200, 400);
            Ui.Pump();
            Label label = Ui.Field<Label>(form, "label_size");
            Assert.True(label.Visible);
            // While resizing, the label shows the size as square, using the width for both sides:
            // 1200 X 1200, not 1200 X 400.
            Assert.Equal("1200 X 1200", label.Text);
            Raise(form, "OnResizeEnd", EventArgs.Empty);
            Assert.False(label.Visible);
            // At ResizeEnd a width above 1000 is clamped to 1000, and the height follows to keep
            // the ratio.
            Assert.Equal(new System.Drawing.Size(1000, 1000), form.ClientSize);

            Raise(form, "OnResizeBegin", EventArgs.Empty);
            form.Size = new System.Drawing.Size(100, 100);
            Raise(form, "OnResizeEnd", EventArgs.Empty);
            // A size below the minimum is raised to 150 by 150.
            Assert.Equal(new System.Drawing.Size(150, 150), form.ClientSize);

            Ui.Click(form, "SToolStripMenuItem_Size");
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            form.Close();
        }

        [Fact]
        public void Top_most_holds_for_the_clock_and_the_date_window()
        {
            Form_TableClock form = Ui.NewClock();
            Ui.Click(form, "toolStripMenuItem_DateTime");
            // Top-most is applied to the open date window as well as the clock.
            Ui.Click(form, "toolStripMenuItem_TopMost");
            Assert.True(form.TopMost);
            Assert.True(Ui.Field<Form_DateTime>(form, "_form_datetime").TopMost);
            Ui.Click(form, "toolStripMenuItem_TopMost");
            Assert.False(Ui.Field<Form_DateTime>(form, "_form_datetime").TopMost);
            // The date window is closed before the clock.
            Ui.Click(form, "toolStripMenuItem_DateTime");
            form.Close();
        }
    }
}
