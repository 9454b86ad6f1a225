using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TableClock.Tests
{
    /// <summary>
    /// Reaches a form's designer fields and lets its events run, as a user's clicks would.
    /// </summary>
    static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The clock as Program starts it; the test host is not in the program's folder, so the
        /// resources are taken from the test's output folder.
        /// </summary>
        public static Form_TableClock NewClock()
        {
            constants._model_resources_path = AppDomain.CurrentDomain.BaseDirectory + "/Resources";
            Form_TableClock form = new Form_TableClock();
            form.Show();
            Pump();
            return form;
        }

        public static void Pump(int milliseconds = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static void Click(Form form, string menu_item)
        {
            form.ContextMenuStrip.Items[menu_item].PerformClick();
            Pump();
        }
    }
}
