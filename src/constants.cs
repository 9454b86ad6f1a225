/*
 * Shared static settings for the clock: on/off flags, file and registry locations, window size
 * limits and defaults, and record type codes with labels. It also has one helper that waits for
 * the next whole second.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TableClock
{
    class constants
    {
        public static void wait_for_just_time()
        {
            // Millisecond is 0 to 999, so the sleep is 1 to 1000 ms. At 250 ms it sleeps 750 ms,
            // ending near the next second boundary.
            int s = DateTime.Now.Millisecond;

            System.Threading.Thread.Sleep(1000 - s);
        }

        public static int onoff_snooze = 99;
        public static int onoff_on = 1;
        public static int onoff_off = 0;


        public static int model_thumbnail_size = 150;

        public static string _model_id_default = "0007";
        public static string _model_resources_path = Path.GetDirectoryName(Application.ExecutablePath) + "/Resources";
        public static string _model_default_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/TableClock";
        /// <summary>
        /// This relies on _model_default_path being declared above, because static fields are
        /// initialized in text order.
        /// </summary>
        public static string _db_file = _model_default_path + "/table_clock_sqlite.db";
        /// <summary>
        /// The leading slash is there so this can be appended directly to a folder path.
        /// </summary>
        public static string _model_xml_file = "/tableclocks.xml";

        public static string RegistryKey = @"Software\TordaZo_TableClock";

        public static int ClientSize_Min_cvalue = 150;
        public static int ClientSize_Max_cvalue = 1000;
        public static int ClientSize_default_cvalue = 200;

        /// <summary>
        /// This centers the default window on the primary screen. A 1920-pixel width gives (1920 -
        /// 200) * 0.5 = 860.
        /// </summary>
        public static int Location_X_default_value =
            (int)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - constants.ClientSize_default_cvalue) * 0.5);

        public static int Location_Y_default_value =
            (int)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - constants.ClientSize_default_cvalue) * 0.5);

        public static int TopMost = onoff_off;

        public static int record_type_string = 0;
        public static int record_type_number = 1;
        public static int record_type_time = 2;

        /// <summary>
        /// Each label's index matches the record_type code above it.
        /// </summary>
        public static string[] record_type_strs = { "文字", "数値", "時間" };

    }
}
