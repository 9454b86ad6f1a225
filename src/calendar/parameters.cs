/*
 * Holds the calendar window's display settings as process-wide static state and moves them to and
 * from the current user's registry. Each setting is a pair: a private default_ value fixed when
 * the class loads, and a public prm_ value that other code reads and changes. read_registry fills
 * every prm_ value from the registry and falls back to the matching default_ value for any name
 * that is not stored. write_registry_outline saves only the window size, position and topmost
 * flag, and write_registry saves everything else, so a full save needs both calls. reset_value
 * puts the non-window settings back to their defaults without touching the registry.
 */
using NLog;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Runtime.Serialization.Json;
using System.Data;
using System.Data.SQLite;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using System.Windows.Controls.DataVisualization.Charting;

namespace TableClock.calendar
{
    /// <summary>
    /// 設定パラメータ保存クラス
    /// </summary>
    public class parameters
    {
        // 曜日の英語表記
        public static string[] dow_name_english =
        {
            "Sunday(Sun)", "Monday(Mon)", "Tuesday(Tue)", "Wednesday(Wed)", "Thursday(Thu)", "Friday(Fri)", "Saturday(Sat)"
        };

        /// <summary>
        /// カレンダーウィンドウの全体サイズ
        /// </summary>
        private static Size default_calendar_window_size = new Size(162, 469);
        /// <summary>
        /// Size is a value type, so this field has its own storage, separate from the default.
        /// read_registry later assigns Width and Height straight onto it, which C# allows because
        /// it is a field. The same assignment would not compile if this were a property returning a
        /// Size.
        /// </summary>
        public static Size prm_calendar_window_size = new Size(default_calendar_window_size.Width, default_calendar_window_size.Height);

        /// <summary>
        /// カレンダーウィンドウの位置座標
        /// </summary>
        private static Point default_calendar_window_location = new Point(
            (int)((Screen.PrimaryScreen.Bounds.Width - default_calendar_window_size.Width) * 0.5f),
            (int)((Screen.PrimaryScreen.Bounds.Height - default_calendar_window_size.Height) * 0.5f));
        /// <summary>
        /// The default position centres a window of the default size on the primary screen,
        /// measured once when the class loads. On a 1920×1080 screen this gives X = (1920 − 162) ×
        /// 0.5 = 879 and Y = (1080 − 469) × 0.5 = 305.5, which the int cast truncates to 305. A
        /// screen smaller than the window gives a negative coordinate. Changing the screen later
        /// does not move this default.
        /// </summary>
        public static Point prm_calendar_window_location = new Point(default_calendar_window_location.X, default_calendar_window_location.Y);

        /// <summary>
        /// 最前面表示フラグ
        /// </summary>
        private static bool default_calendar_window_topmost = false;
        /// <summary>
        /// A bool is a plain value, so this field needs no duplicate() call. Later writes to
        /// prm_calendar_window_topmost never reach the default.
        /// </summary>
        public static bool prm_calendar_window_topmost = default_calendar_window_topmost;


        /// <summary>
        /// 今日のパラメータ
        /// </summary>
        private static font_parameter default_font_today = new font_parameter("メイリオ", 12, true, false);
        /// <summary>
        /// Static field initializers run in textual order, so each default_ must stay above the
        /// prm_ built from it. If the two lines swapped, default_font_today would still be null
        /// when duplicate() is called here. That would throw while the type initializes, and
        /// parameters could not be used at all.
        /// </summary>
        public static font_parameter prm_font_today = default_font_today.duplicate();
        private static color_parameter default_font_color_today = new color_parameter(255, 255, 255, 255);
        /// <summary>
        /// Each color_parameter carries four integers, which read_registry and write_registry
        /// handle as alpha, red, green and blue under four separate registry names. Nothing here
        /// limits them to a byte range.
        /// </summary>
        public static color_parameter prm_font_color_today = default_font_color_today.duplicate();
        private static color_parameter default_back_color_today = new color_parameter(255, 0, 0, 255);
        /// <summary>
        /// read_registry writes into the prm_ objects' fields in place. If duplicate() ever
        /// returned the default object itself, a registry read would also overwrite the default
        /// that reset_value restores from.
        /// </summary>
        public static color_parameter prm_back_color_today = default_back_color_today.duplicate();

        /// <summary>
        /// 日祝日のパラメータ
        /// </summary>
        private static font_parameter default_font_holiday = new font_parameter("メイリオ", 12, true, false);
        /// <summary>
        /// The holiday font is built by its own new call, so it is a separate object from the today
        /// font, even where the arguments look the same. Editing one never changes the other, and
        /// each is saved under its own font_holiday_* names.
        /// </summary>
        public static font_parameter prm_font_holiday = default_font_holiday.duplicate();
        private static color_parameter default_font_color_holiday = new color_parameter(255, 255, 255, 255);
        public static color_parameter prm_font_color_holiday = default_font_color_holiday.duplicate();
        private static color_parameter default_back_color_holiday = new color_parameter(255, 255, 0, 0);
        public static color_parameter prm_back_color_holiday = default_back_color_holiday.duplicate();

        /// <summary>
        /// 標準日時のパラメータ
        /// </summary>
        private static font_parameter default_font_normal_label = new font_parameter("メイリオ", 12, true, true);
        /// <summary>
        /// The label and day fonts are independent settings, stored under *_label_* and *_day_*
        /// registry names. The same split repeats below for Sunday and Saturday, giving six font
        /// settings for the three day kinds.
        /// </summary>
        public static font_parameter prm_font_normal_label = default_font_normal_label.duplicate();
        private static font_parameter default_font_normal_day = new font_parameter("メイリオ", 9.75f, false, false);
        public static font_parameter prm_font_normal_day = default_font_normal_day.duplicate();

        /// <summary>
        /// 日曜日のパラメータ
        /// </summary>
        private static font_parameter default_font_sunday_label = new font_parameter("メイリオ", 12, true, true);
        public static font_parameter prm_font_sunday_label = default_font_sunday_label.duplicate();
        private static font_parameter default_font_sunday_day = new font_parameter("メイリオ", 9.75f, false, false);
        public static font_parameter prm_font_sunday_day = default_font_sunday_day.duplicate();

        /// <summary>
        /// 土曜日のパラメータ
        /// </summary>
        private static font_parameter default_font_saturday_label = new font_parameter("メイリオ", 12, true, true);
        public static font_parameter prm_font_saturday_label = default_font_saturday_label.duplicate();
        private static font_parameter default_font_saturday_day = new font_parameter("メイリオ", 9.75f, false, false);
        public static font_parameter prm_font_saturday_day = default_font_saturday_day.duplicate();

        /// <summary>
        /// 表示年月
        /// </summary>
        private static font_parameter default_font_title = new font_parameter("メイリオ", 9.75f, true, false);
        /// <summary>
        /// The font for the year and month heading is paired with prm_font_color_title and
        /// prm_back_color_title further down. All three are saved under title names.
        /// </summary>
        public static font_parameter prm_font_title = default_font_title.duplicate();

        /// <summary>
        /// 標準日時のパラメータ
        /// </summary>
        private static color_parameter default_font_color_normal = new color_parameter(255, 0, 0, 0);
        /// <summary>
        /// The normal, Sunday and Saturday colours each have a font colour and a back colour.
        /// read_registry, write_registry and reset_value all handle the six as separate
        /// four-component values.
        /// </summary>
        public static color_parameter prm_font_color_normal = default_font_color_normal.duplicate();
        private static color_parameter default_back_color_normal = new color_parameter(255, 255, 255, 255);
        public static color_parameter prm_back_color_normal = default_back_color_normal.duplicate();

        /// <summary>
        /// 日曜日のパラメータ
        /// </summary>
        private static color_parameter default_font_color_sunday = new color_parameter(255, 255, 255, 255);
        public static color_parameter prm_font_color_sunday = default_font_color_sunday.duplicate();
        private static color_parameter default_back_color_sunday = new color_parameter(255, 255, 0, 0);
        public static color_parameter prm_back_color_sunday = default_back_color_sunday.duplicate();

        /// <summary>
        /// 土曜日のパラメータ
        /// </summary>
        private static color_parameter default_font_color_saturday = new color_parameter(255, 0, 128, 0);
        public static color_parameter prm_font_color_saturday = default_font_color_saturday.duplicate();
        private static color_parameter default_back_color_saturday = new color_parameter(255, 255, 255, 255);
        public static color_parameter prm_back_color_saturday = default_back_color_saturday.duplicate();

        /// <summary>
        /// 表示年月
        /// </summary>
        private static color_parameter default_font_color_title = new color_parameter(255, 0, 0, 255);
        public static color_parameter prm_font_color_title = default_font_color_title.duplicate();
        private static color_parameter default_back_color_title = new color_parameter(255, 255, 255, 128);
        /// <summary>
        /// The title back colour follows the same four-component pattern as every other colour
        /// here. It is saved under back_color_title.* names.
        /// </summary>
        public static color_parameter prm_back_color_title = default_back_color_title.duplicate();

        /// <summary>
        /// 日付境界線のパラメータ
        /// </summary>
        private static color_parameter default_line_color = new color_parameter(255, 255, 255, 255);
        /// <summary>
        /// This colour and prm_line_width below together describe the lines between dates. They are
        /// saved under line_color.* and line_width.
        /// </summary>
        public static color_parameter prm_line_color = default_line_color.duplicate();
        private static float default_line_width = 2;
        /// <summary>
        /// The int literal 2 in the default becomes the float 2.0. Because this is a float,
        /// write_registry stores it as text rather than as a number.
        /// </summary>
        public static float prm_line_width = default_line_width;

        /// <summary>
        /// 画面上端に表示する月の表示方法
        /// </summary>
        private static int default_title_format = 2;
        /// <summary>
        /// Persisted under the name "title_format", with no prm_ prefix. read_registry and
        /// write_registry must keep using that exact name, or a saved value is silently replaced by
        /// this default on the next read.
        /// </summary>
        public static int prm_title_format = default_title_format;

        /// <summary>
        /// 曜日表記
        /// </summary>
        public static string[,] dow_label = {
            { "日", "月", "火", "水", "木", "金", "土" },
            { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" },
            { "Ｓ", "Ｍ", "Ｔ", "Ｗ", "Ｔ", "Ｆ", "Ｓ" }
        };

        /// <summary>
        /// 月複数表示
        /// </summary>
        private static int default_multi_month = 1;
        /// <summary>
        /// Persisted under "prm_multi_month". read_registry accepts any integer stored there
        /// without checking it.
        /// </summary>
        public static int prm_multi_month = default_multi_month;

        /// <summary>
        /// 曜日表記
        /// </summary>
        private static int default_dow_label_format = 0;
        /// <summary>
        /// dow_label has three rows of seven entries. The value read into this field from the
        /// registry is stored as is, with no check against that row count.
        /// </summary>
        public static int prm_dow_label_format = default_dow_label_format;

        /// <summary>
        /// 他の背景表示透明度
        /// </summary>
        private static int default_other_transparece = 125;
        /// <summary>
        /// The registry name is "other_transparece", spelled exactly as the field is. A corrected
        /// spelling on only one side would stop the saved value from being found.
        /// </summary>
        public static int prm_other_transparece = default_other_transparece;

        /// <summary>
        /// 背景表示色
        /// </summary>
        private static color_parameter default_back_color_room = new color_parameter(255, 255, 255, 255);
        /// <summary>
        /// This is the last colour pair. It is read, written and reset as the final block of each
        /// of those methods.
        /// </summary>
        public static color_parameter prm_back_color_room = default_back_color_room.duplicate();

        /// <summary>
        /// Restores every display setting to its default, but leaves the window size, location and
        /// topmost flag as they are, and writes nothing to the registry. Each prm_ field is rebound
        /// to the result of duplicate() rather than edited in place. Code that kept a reference
        /// from before the call still points at the object the field held before, and will not see
        /// the reset.
        /// </summary>
        public static void reset_value()
        {
            // Rebinding here means a later read_registry writes into the newly assigned objects,
            // not into any reference captured earlier.
            prm_font_today = default_font_today.duplicate();
            prm_font_color_today = default_font_color_today.duplicate();
            prm_back_color_today = default_back_color_today.duplicate();
            prm_font_holiday = default_font_holiday.duplicate();
            prm_font_color_holiday = default_font_color_holiday.duplicate();
            prm_back_color_holiday = default_back_color_holiday.duplicate();
            prm_font_normal_label = default_font_normal_label.duplicate();
            prm_font_normal_day = default_font_normal_day.duplicate();
            prm_font_sunday_label = default_font_sunday_label.duplicate();
            prm_font_sunday_day = default_font_sunday_day.duplicate();
            prm_font_saturday_label = default_font_saturday_label.duplicate();
            prm_font_saturday_day = default_font_saturday_day.duplicate();
            prm_font_title = default_font_title.duplicate();
            prm_font_color_normal = default_font_color_normal.duplicate();
            prm_back_color_normal = default_back_color_normal.duplicate();
            prm_font_color_sunday = default_font_color_sunday.duplicate();
            prm_back_color_sunday = default_back_color_sunday.duplicate();
            prm_font_color_saturday = default_font_color_saturday.duplicate();
            prm_back_color_saturday = default_back_color_saturday.duplicate();
            prm_font_color_title = default_font_color_title.duplicate();
            prm_back_color_title = default_back_color_title.duplicate();
            prm_line_color = default_line_color.duplicate();
            // Value-type settings such as the width and the integers are plain assignments. Only
            // font_parameter and color_parameter values go through duplicate().
            prm_line_width = default_line_width;
            prm_title_format = default_title_format;
            prm_dow_label_format = default_dow_label_format;
            prm_multi_month = default_multi_month;
            prm_other_transparece = default_other_transparece;
            // The window geometry and topmost fields are deliberately absent from this list. After
            // a reset they keep whatever read_registry or the running window last set.
            prm_back_color_room = default_back_color_room.duplicate();
        }
        
        private static void prt_font_info(string title, string name, float size, bool bold, bool italic) { }
        private static void prt_color_info(string title, int alpha, int red, int green, int blue) { }
        private static void prt_size_info(string title, int x, int y) { }
        private static void prt_int_info(string title, int value) { }
        private static void prt_float_info(string title, float value) { }

        /// <summary>
        /// Loads every setting from the registry into the prm_ fields, in one fixed sequence. Each
        /// value comes from GetValue with the matching default_ as fallback, is turned to text and
        /// parsed back to the field's type. A name that is missing therefore yields the default,
        /// but a stored value that cannot be parsed throws a FormatException partway through.
        /// Settings read before the failure keep their new values, later ones keep their old
        /// values, and the key is not closed.
        /// </summary>
        public static void read_registry()
        {
            // CreateSubKey opens the key under HKEY_CURRENT_USER, or creates it empty if it does
            // not exist, and returns it writable. On a first run every GetValue below finds
            // nothing and returns its fallback.
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(constants.RegistryKey);

            // An int saved by write_registry_outline comes back as an int. ToString then int.Parse
            // turns it into the same number, and a missing name yields the fallback. For example,
            // with nothing stored, Width becomes 162.
            prm_calendar_window_size.Width = int.Parse(regkey.GetValue("prm_calendar_window_size.Width", default_calendar_window_size.Width).ToString());
            prm_calendar_window_size.Height = int.Parse(regkey.GetValue("prm_calendar_window_size.Height", default_calendar_window_size.Height).ToString());
            prt_size_info("prm_calendar_window_size", prm_calendar_window_size.Width, prm_calendar_window_size.Height);

            // The fallback is the position that centres the default-size window, not the stored
            // size. A stored size of 300 wide with no stored location still uses X = 879 on a
            // 1920-wide screen.
            prm_calendar_window_location.X = int.Parse(regkey.GetValue("prm_calendar_window_location.X", default_calendar_window_location.X).ToString());
            prm_calendar_window_location.Y = int.Parse(regkey.GetValue("prm_calendar_window_location.Y", default_calendar_window_location.Y).ToString());
            prt_size_info("prm_calendar_window_location", prm_calendar_window_location.X, prm_calendar_window_location.Y);

            // The flag was stored as the text "True" or "False", because SetValue writes
            // non-integer values with ToString. bool.Parse accepts those, ignoring case. Any other
            // text throws.
            prm_calendar_window_topmost = bool.Parse(regkey.GetValue("prm_calendar_window_topmost", default_calendar_window_topmost).ToString());

            // Font names are strings and need no parsing. An empty stored name is accepted as is.
            prm_font_today.name = regkey.GetValue("font_today_name", default_font_today.name).ToString();
            // Sizes are saved as text formatted with the current culture and parsed here with the
            // current culture. A size like 9.75 therefore round-trips only while the decimal
            // separator stays the same. Under a culture where '.' groups digits, "9.75" would not
            // come back as 9.75.
            prm_font_today.size = float.Parse(regkey.GetValue("font_today_size", default_font_today.size).ToString());
            // The bold and italic flags use the same "True"/"False" text round trip as the topmost
            // flag.
            prm_font_today.bold = bool.Parse(regkey.GetValue("font_today_bold", default_font_today.bold).ToString());
            prm_font_today.italic = bool.Parse(regkey.GetValue("font_today_italic", default_font_today.italic).ToString());
            prt_font_info("font_today_name", prm_font_today.name, prm_font_today.size, prm_font_today.bold, prm_font_today.italic);

            prm_font_holiday.name = regkey.GetValue("font_holiday_name", default_font_holiday.name).ToString();
            prm_font_holiday.size = float.Parse(regkey.GetValue("font_holiday_size", default_font_holiday.size).ToString());
            prm_font_holiday.bold = bool.Parse(regkey.GetValue("font_holiday_bold", default_font_holiday.bold).ToString());
            prm_font_holiday.italic = bool.Parse(regkey.GetValue("font_holiday_italic", default_font_holiday.italic).ToString());
            prt_font_info("font_holiday_name", prm_font_holiday.name, prm_font_holiday.size, prm_font_holiday.bold, prm_font_holiday.italic);

            prm_font_normal_label.name = regkey.GetValue("font_normal_label_name", default_font_normal_label.name).ToString();
            prm_font_normal_label.size = float.Parse(regkey.GetValue("font_normal_label_size", default_font_normal_label.size).ToString());
            prm_font_normal_label.bold = bool.Parse(regkey.GetValue("font_normal_label_bold", default_font_normal_label.bold).ToString());
            prm_font_normal_label.italic = bool.Parse(regkey.GetValue("font_normal_label_italic", default_font_normal_label.italic).ToString());
            prt_font_info("font_normal_label_name", prm_font_normal_label.name, prm_font_normal_label.size, prm_font_normal_label.bold, prm_font_normal_label.italic);

            prm_font_normal_day.name = regkey.GetValue("font_normal_day_name", default_font_normal_day.name).ToString();
            prm_font_normal_day.size = float.Parse(regkey.GetValue("font_normal_day_size", default_font_normal_day.size).ToString());
            prm_font_normal_day.bold = bool.Parse(regkey.GetValue("font_normal_day_bold", default_font_normal_day.bold).ToString());
            prm_font_normal_day.italic = bool.Parse(regkey.GetValue("font_normal_day_italic", default_font_normal_day.italic).ToString());
            prt_font_info("font_normal_day_name", prm_font_normal_day.name, prm_font_normal_day.size, prm_font_normal_day.bold, prm_font_normal_day.italic);

            prm_font_sunday_label.name = regkey.GetValue("font_sunday_label_name", default_font_sunday_label.name).ToString();
            prm_font_sunday_label.size = float.Parse(regkey.GetValue("font_sunday_label_size", default_font_sunday_label.size).ToString());
            prm_font_sunday_label.bold = bool.Parse(regkey.GetValue("font_sunday_label_bold", default_font_sunday_label.bold).ToString());
            prm_font_sunday_label.italic = bool.Parse(regkey.GetValue("font_sunday_label_italic", default_font_sunday_label.italic).ToString());
            prt_font_info("font_sunday_label_name", prm_font_sunday_label.name, prm_font_sunday_label.size, prm_font_sunday_label.bold, prm_font_sunday_label.italic);

            prm_font_sunday_day.name = regkey.GetValue("font_sunday_day_name", default_font_sunday_day.name).ToString();
            prm_font_sunday_day.size = float.Parse(regkey.GetValue("font_sunday_day_size", default_font_sunday_day.size).ToString());
            prm_font_sunday_day.bold = bool.Parse(regkey.GetValue("font_sunday_day_bold", default_font_sunday_day.bold).ToString());
            prm_font_sunday_day.italic = bool.Parse(regkey.GetValue("font_sunday_day_italic", default_font_sunday_day.italic).ToString());
            prt_font_info("font_sunday_day_name", prm_font_sunday_day.name, prm_font_sunday_day.size, prm_font_sunday_day.bold, prm_font_sunday_day.italic);

            prm_font_saturday_label.name = regkey.GetValue("font_saturday_label_name", default_font_saturday_label.name).ToString();
            prm_font_saturday_label.size = float.Parse(regkey.GetValue("font_saturday_label_size", default_font_saturday_label.size).ToString());
            prm_font_saturday_label.bold = bool.Parse(regkey.GetValue("font_saturday_label_bold", default_font_saturday_label.bold).ToString());
            prm_font_saturday_label.italic = bool.Parse(regkey.GetValue("font_saturday_label_italic", default_font_saturday_label.italic).ToString());
            prt_font_info("font_saturday_label_name", prm_font_saturday_label.name, prm_font_saturday_label.size, prm_font_saturday_label.bold, prm_font_saturday_label.italic);

            prm_font_saturday_day.name = regkey.GetValue("font_saturday_day_name", default_font_saturday_day.name).ToString();
            prm_font_saturday_day.size = float.Parse(regkey.GetValue("font_saturday_day_size", default_font_saturday_day.size).ToString());
            prm_font_saturday_day.bold = bool.Parse(regkey.GetValue("font_saturday_day_bold", default_font_saturday_day.bold).ToString());
            prm_font_saturday_day.italic = bool.Parse(regkey.GetValue("font_saturday_day_italic", default_font_saturday_day.italic).ToString());
            prt_font_info("font_saturday_day_name", prm_font_saturday_day.name, prm_font_saturday_day.size, prm_font_saturday_day.bold, prm_font_saturday_day.italic);

            prm_font_title.name = regkey.GetValue("font_title_name", default_font_title.name).ToString();
            prm_font_title.size = float.Parse(regkey.GetValue("font_title_size", default_font_title.size).ToString());
            prm_font_title.bold = bool.Parse(regkey.GetValue("font_title_bold", default_font_title.bold).ToString());
            prm_font_title.italic = bool.Parse(regkey.GetValue("font_title_italic", default_font_title.italic).ToString());
            prt_font_info("font_title_name", prm_font_title.name, prm_font_title.size, prm_font_title.bold, prm_font_title.italic);

            // Colour components are saved as integers and read back through int.Parse. A stored
            // value outside 0–255 passes through unchanged.
            prm_font_color_today.alpha = int.Parse(regkey.GetValue("font_color_today.alpha", default_font_color_today.alpha).ToString());
            prm_font_color_today.red = int.Parse(regkey.GetValue("font_color_today.red", default_font_color_today.red).ToString());
            prm_font_color_today.green = int.Parse(regkey.GetValue("font_color_today.green", default_font_color_today.green).ToString());
            prm_font_color_today.blue = int.Parse(regkey.GetValue("font_color_today.blue", default_font_color_today.blue).ToString());
            prt_color_info("font_color_today", prm_font_color_today.alpha, prm_font_color_today.red, prm_font_color_today.green, prm_font_color_today.blue);

            // This block, like every colour block below, reads the four components independently.
            // A partly stored colour mixes stored components with default ones.
            prm_back_color_today.alpha = int.Parse(regkey.GetValue("back_color_today.alpha", default_back_color_today.alpha).ToString());
            prm_back_color_today.red = int.Parse(regkey.GetValue("back_color_today.red", default_back_color_today.red).ToString());
            prm_back_color_today.green = int.Parse(regkey.GetValue("back_color_today.green", default_back_color_today.green).ToString());
            prm_back_color_today.blue = int.Parse(regkey.GetValue("back_color_today.blue", default_back_color_today.blue).ToString());
            prt_color_info("back_color_today", prm_back_color_today.alpha, prm_back_color_today.red, prm_back_color_today.green, prm_back_color_today.blue);

            prm_font_color_holiday.alpha = int.Parse(regkey.GetValue("font_color_holiday.alpha", default_font_color_holiday.alpha).ToString());
            prm_font_color_holiday.red = int.Parse(regkey.GetValue("font_color_holiday.red", default_font_color_holiday.red).ToString());
            prm_font_color_holiday.green = int.Parse(regkey.GetValue("font_color_holiday.green", default_font_color_holiday.green).ToString());
            prm_font_color_holiday.blue = int.Parse(regkey.GetValue("font_color_holiday.blue", default_font_color_holiday.blue).ToString());
            prt_color_info("font_color_holiday", prm_font_color_holiday.alpha, prm_font_color_holiday.red, prm_font_color_holiday.green, prm_font_color_holiday.blue);

            prm_back_color_holiday.alpha = int.Parse(regkey.GetValue("back_color_holiday.alpha", default_back_color_holiday.alpha).ToString());
            prm_back_color_holiday.red = int.Parse(regkey.GetValue("back_color_holiday.red", default_back_color_holiday.red).ToString());
            prm_back_color_holiday.green = int.Parse(regkey.GetValue("back_color_holiday.green", default_back_color_holiday.green).ToString());
            prm_back_color_holiday.blue = int.Parse(regkey.GetValue("back_color_holiday.blue", default_back_color_holiday.blue).ToString());
            prt_color_info("back_color_holiday", prm_back_color_holiday.alpha, prm_back_color_holiday.red, prm_back_color_holiday.green, prm_back_color_holiday.blue);

            prm_font_color_normal.alpha = int.Parse(regkey.GetValue("font_color_normal.alpha", default_font_color_normal.alpha).ToString());
            prm_font_color_normal.red = int.Parse(regkey.GetValue("font_color_normal.red", default_font_color_normal.red).ToString());
            prm_font_color_normal.green = int.Parse(regkey.GetValue("font_color_normal.green", default_font_color_normal.green).ToString());
            prm_font_color_normal.blue = int.Parse(regkey.GetValue("font_color_normal.blue", default_font_color_normal.blue).ToString());
            prt_color_info("font_color_normal", prm_font_color_normal.alpha, prm_font_color_normal.red, prm_font_color_normal.green, prm_font_color_normal.blue);

            prm_back_color_normal.alpha = int.Parse(regkey.GetValue("back_color_normal.alpha", default_back_color_normal.alpha).ToString());
            prm_back_color_normal.red = int.Parse(regkey.GetValue("back_color_normal.red", default_back_color_normal.red).ToString());
            prm_back_color_normal.green = int.Parse(regkey.GetValue("back_color_normal.green", default_back_color_normal.green).ToString());
            prm_back_color_normal.blue = int.Parse(regkey.GetValue("back_color_normal.blue", default_back_color_normal.blue).ToString());
            prt_color_info("back_color_normal", prm_back_color_normal.alpha, prm_back_color_normal.red, prm_back_color_normal.green, prm_back_color_normal.blue);

            prm_font_color_sunday.alpha = int.Parse(regkey.GetValue("font_color_sunday.alpha", default_font_color_sunday.alpha).ToString());
            prm_font_color_sunday.red = int.Parse(regkey.GetValue("font_color_sunday.red", default_font_color_sunday.red).ToString());
            prm_font_color_sunday.green = int.Parse(regkey.GetValue("font_color_sunday.green", default_font_color_sunday.green).ToString());
            prm_font_color_sunday.blue = int.Parse(regkey.GetValue("font_color_sunday.blue", default_font_color_sunday.blue).ToString());
            prt_color_info("font_color_sunday", prm_font_color_sunday.alpha, prm_font_color_sunday.red, prm_font_color_sunday.green, prm_font_color_sunday.blue);

            prm_back_color_sunday.alpha = int.Parse(regkey.GetValue("back_color_sunday.alpha", default_back_color_sunday.alpha).ToString());
            prm_back_color_sunday.red = int.Parse(regkey.GetValue("back_color_sunday.red", default_back_color_sunday.red).ToString());
            prm_back_color_sunday.green = int.Parse(regkey.GetValue("back_color_sunday.green", default_back_color_sunday.green).ToString());
            prm_back_color_sunday.blue = int.Parse(regkey.GetValue("back_color_sunday.blue", default_back_color_sunday.blue).ToString());
            prt_color_info("back_color_sunday", prm_back_color_sunday.alpha, prm_back_color_sunday.red, prm_back_color_sunday.green, prm_back_color_sunday.blue);

            prm_font_color_saturday.alpha = int.Parse(regkey.GetValue("font_color_saturday.alpha", default_font_color_saturday.alpha).ToString());
            prm_font_color_saturday.red = int.Parse(regkey.GetValue("font_color_saturday.red", default_font_color_saturday.red).ToString());
            prm_font_color_saturday.green = int.Parse(regkey.GetValue("font_color_saturday.green", default_font_color_saturday.green).ToString());
            prm_font_color_saturday.blue = int.Parse(regkey.GetValue("font_color_saturday.blue", default_font_color_saturday.blue).ToString());
            prt_color_info("font_color_saturday", prm_font_color_saturday.alpha, prm_font_color_saturday.red, prm_font_color_saturday.green, prm_font_color_saturday.blue);

            prm_back_color_saturday.alpha = int.Parse(regkey.GetValue("back_color_saturday.alpha", default_back_color_saturday.alpha).ToString());
            prm_back_color_saturday.red = int.Parse(regkey.GetValue("back_color_saturday.red", default_back_color_saturday.red).ToString());
            prm_back_color_saturday.green = int.Parse(regkey.GetValue("back_color_saturday.green", default_back_color_saturday.green).ToString());
            prm_back_color_saturday.blue = int.Parse(regkey.GetValue("back_color_saturday.blue", default_back_color_saturday.blue).ToString());
            prt_color_info("back_color_saturday", prm_back_color_saturday.alpha, prm_back_color_saturday.red, prm_back_color_saturday.green, prm_back_color_saturday.blue);

            prm_font_color_title.alpha = int.Parse(regkey.GetValue("font_color_title.alpha", default_font_color_title.alpha).ToString());
            prm_font_color_title.red = int.Parse(regkey.GetValue("font_color_title.red", default_font_color_title.red).ToString());
            prm_font_color_title.green = int.Parse(regkey.GetValue("font_color_title.green", default_font_color_title.green).ToString());
            prm_font_color_title.blue = int.Parse(regkey.GetValue("font_color_title.blue", default_font_color_title.blue).ToString());
            prt_color_info("font_color_title", prm_font_color_title.alpha, prm_font_color_title.red, prm_font_color_title.green, prm_font_color_title.blue);

            prm_back_color_title.alpha = int.Parse(regkey.GetValue("back_color_title.alpha", default_back_color_title.alpha).ToString());
            prm_back_color_title.red = int.Parse(regkey.GetValue("back_color_title.red", default_back_color_title.red).ToString());
            prm_back_color_title.green = int.Parse(regkey.GetValue("back_color_title.green", default_back_color_title.green).ToString());
            prm_back_color_title.blue = int.Parse(regkey.GetValue("back_color_title.blue", default_back_color_title.blue).ToString());
            prt_color_info("back_color_title", prm_back_color_title.alpha, prm_back_color_title.red, prm_back_color_title.green, prm_back_color_title.blue);

            prm_line_color.alpha = int.Parse(regkey.GetValue("line_color.alpha", default_line_color.alpha).ToString());
            prm_line_color.red = int.Parse(regkey.GetValue("line_color.red", default_line_color.red).ToString());
            prm_line_color.green = int.Parse(regkey.GetValue("line_color.green", default_line_color.green).ToString());
            prm_line_color.blue = int.Parse(regkey.GetValue("line_color.blue", default_line_color.blue).ToString());
            prt_color_info("line_color", prm_line_color.alpha, prm_line_color.red, prm_line_color.green, prm_line_color.blue);

            // The width uses the same culture-dependent float text round trip as the font sizes.
            prm_line_width = float.Parse(regkey.GetValue("line_width", default_line_width).ToString());
            prt_float_info("line_width", prm_line_width);

            // The registry name "title_format" has no prm_ prefix, while the log title passed next
            // does. Only the first string has to match write_registry.
            prm_title_format = int.Parse(regkey.GetValue("title_format", default_title_format).ToString());
            prt_int_info("prm_title_format", prm_title_format);

            // Unlike title_format, this name does carry the prm_ prefix, and write_registry uses
            // the same spelling.
            prm_dow_label_format = int.Parse(regkey.GetValue("prm_dow_label_format", default_dow_label_format).ToString());
            prt_int_info("prm_dow_label_format", prm_dow_label_format);

            // The multi-month count is read with no lower or upper bound. A zero or negative value
            // stored in the registry reaches prm_multi_month as is.
            prm_multi_month = int.Parse(regkey.GetValue("prm_multi_month", default_multi_month).ToString());
            prt_int_info("prm_multi_month", prm_multi_month);

            // The value is read under the same "other_transparece" spelling that write_registry
            // uses.
            prm_other_transparece = int.Parse(regkey.GetValue("other_transparece", default_other_transparece).ToString());
            prt_int_info("prm_other_transparece", prm_other_transparece);

            // The room back colour is the final block, which matches its position at the end of
            // write_registry and reset_value.
            prm_back_color_room.alpha = int.Parse(regkey.GetValue("back_color_room.alpha", default_back_color_room.alpha).ToString());
            prm_back_color_room.red = int.Parse(regkey.GetValue("back_color_room.red", default_back_color_room.red).ToString());
            prm_back_color_room.green = int.Parse(regkey.GetValue("back_color_room.green", default_back_color_room.green).ToString());
            prm_back_color_room.blue = int.Parse(regkey.GetValue("back_color_room.blue", default_back_color_room.blue).ToString());
            prt_color_info("back_color_room", prm_back_color_room.alpha, prm_back_color_room.red, prm_back_color_room.green, prm_back_color_room.blue);
            // Close is reached only when every parse above succeeded. An exception leaves the key
            // open until it is collected.
            regkey.Close();
        }

        /// <summary>
        /// Saves the window size, position and topmost flag, and nothing else. It is the only
        /// method here that writes those names, even though read_registry reads them.
        /// </summary>
        public static void write_registry_outline()
        {
            // Opens or creates the same subkey that read_registry uses, so both sides agree on
            // where the values live.
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(constants.RegistryKey);

            // SetValue stores an int as a REG_DWORD. read_registry gets an int back, which
            // ToString and int.Parse reproduce exactly.
            regkey.SetValue("prm_calendar_window_size.Width", prm_calendar_window_size.Width);
            regkey.SetValue("prm_calendar_window_size.Height", prm_calendar_window_size.Height);

            // Negative coordinates survive the round trip, because a REG_DWORD holds the full
            // 32-bit int and GetValue returns it as an int.
            regkey.SetValue("prm_calendar_window_location.X", prm_calendar_window_location.X);
            regkey.SetValue("prm_calendar_window_location.Y", prm_calendar_window_location.Y);

            // A bool is not an int, so SetValue stores it as the string "True" or "False". That is
            // the form bool.Parse expects on the read side.
            regkey.SetValue("prm_calendar_window_topmost", prm_calendar_window_topmost);
            // The key is closed straight away. Every write goes through a fresh CreateSubKey
            // rather than a shared open handle.
            regkey.Close();
        }

        /// <summary>
        /// Saves every display setting that write_registry_outline does not cover, under the same
        /// names read_registry looks up. A name added to one side must be added, spelled
        /// identically, to the other, or its value is lost or ignored.
        /// </summary>
        public static void write_registry()
        {
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(constants.RegistryKey);

            // Font names go in as strings, which GetValue later returns unchanged for ToString.
            regkey.SetValue("font_today_name", prm_font_today.name);
            // A float is stored as its ToString text in the current culture. This is the
            // counterpart of the float.Parse in read_registry.
            regkey.SetValue("font_today_size", prm_font_today.size);
            // Bold and italic are stored as "True"/"False" strings for bool.Parse.
            regkey.SetValue("font_today_bold", prm_font_today.bold);
            regkey.SetValue("font_today_italic", prm_font_today.italic);

            regkey.SetValue("font_holiday_name", prm_font_holiday.name);
            regkey.SetValue("font_holiday_size", prm_font_holiday.size);
            regkey.SetValue("font_holiday_bold", prm_font_holiday.bold);
            regkey.SetValue("font_holiday_italic", prm_font_holiday.italic);

            regkey.SetValue("font_normal_label_name", prm_font_normal_label.name);
            regkey.SetValue("font_normal_label_size", prm_font_normal_label.size);
            regkey.SetValue("font_normal_label_bold", prm_font_normal_label.bold);
            regkey.SetValue("font_normal_label_italic", prm_font_normal_label.italic);

            regkey.SetValue("font_normal_day_name", prm_font_normal_day.name);
            regkey.SetValue("font_normal_day_size", prm_font_normal_day.size);
            regkey.SetValue("font_normal_day_bold", prm_font_normal_day.bold);
            regkey.SetValue("font_normal_day_italic", prm_font_normal_day.italic);

            regkey.SetValue("font_sunday_label_name", prm_font_sunday_label.name);
            regkey.SetValue("font_sunday_label_size", prm_font_sunday_label.size);
            regkey.SetValue("font_sunday_label_bold", prm_font_sunday_label.bold);
            regkey.SetValue("font_sunday_label_italic", prm_font_sunday_label.italic);

            regkey.SetValue("font_sunday_day_name", prm_font_sunday_day.name);
            regkey.SetValue("font_sunday_day_size", prm_font_sunday_day.size);
            regkey.SetValue("font_sunday_day_bold", prm_font_sunday_day.bold);
            regkey.SetValue("font_sunday_day_italic", prm_font_sunday_day.italic);

            regkey.SetValue("font_saturday_label_name", prm_font_saturday_label.name);
            regkey.SetValue("font_saturday_label_size", prm_font_saturday_label.size);
            regkey.SetValue("font_saturday_label_bold", prm_font_saturday_label.bold);
            regkey.SetValue("font_saturday_label_italic", prm_font_saturday_label.italic);

            regkey.SetValue("font_saturday_day_name", prm_font_saturday_day.name);
            regkey.SetValue("font_saturday_day_size", prm_font_saturday_day.size);
            regkey.SetValue("font_saturday_day_bold", prm_font_saturday_day.bold);
            regkey.SetValue("font_saturday_day_italic", prm_font_saturday_day.italic);

            regkey.SetValue("font_title_name", prm_font_title.name);
            regkey.SetValue("font_title_size", prm_font_title.size);
            regkey.SetValue("font_title_bold", prm_font_title.bold);
            regkey.SetValue("font_title_italic", prm_font_title.italic);

            // Colour components are ints, so each is stored as a REG_DWORD and read back exactly.
            regkey.SetValue("font_color_today.alpha", prm_font_color_today.alpha);
            regkey.SetValue("font_color_today.red", prm_font_color_today.red);
            regkey.SetValue("font_color_today.green", prm_font_color_today.green);
            regkey.SetValue("font_color_today.blue", prm_font_color_today.blue);

            regkey.SetValue("back_color_today.alpha", prm_back_color_today.alpha);
            regkey.SetValue("back_color_today.red", prm_back_color_today.red);
            regkey.SetValue("back_color_today.green", prm_back_color_today.green);
            regkey.SetValue("back_color_today.blue", prm_back_color_today.blue);

            regkey.SetValue("font_color_holiday.alpha", prm_font_color_holiday.alpha);
            regkey.SetValue("font_color_holiday.red", prm_font_color_holiday.red);
            regkey.SetValue("font_color_holiday.green", prm_font_color_holiday.green);
            regkey.SetValue("font_color_holiday.blue", prm_font_color_holiday.blue);

            regkey.SetValue("back_color_holiday.alpha", prm_back_color_holiday.alpha);
            regkey.SetValue("back_color_holiday.red", prm_back_color_holiday.red);
            regkey.SetValue("back_color_holiday.green", prm_back_color_holiday.green);
            regkey.SetValue("back_color_holiday.blue", prm_back_color_holiday.blue);

            regkey.SetValue("font_color_normal.alpha", prm_font_color_normal.alpha);
            regkey.SetValue("font_color_normal.red", prm_font_color_normal.red);
            regkey.SetValue("font_color_normal.green", prm_font_color_normal.green);
            regkey.SetValue("font_color_normal.blue", prm_font_color_normal.blue);

            regkey.SetValue("back_color_normal.alpha", prm_back_color_normal.alpha);
            regkey.SetValue("back_color_normal.red", prm_back_color_normal.red);
            regkey.SetValue("back_color_normal.green", prm_back_color_normal.green);
            regkey.SetValue("back_color_normal.blue", prm_back_color_normal.blue);

            regkey.SetValue("font_color_sunday.alpha", prm_font_color_sunday.alpha);
            regkey.SetValue("font_color_sunday.red", prm_font_color_sunday.red);
            regkey.SetValue("font_color_sunday.green", prm_font_color_sunday.green);
            regkey.SetValue("font_color_sunday.blue", prm_font_color_sunday.blue);

            regkey.SetValue("back_color_sunday.alpha", prm_back_color_sunday.alpha);
            regkey.SetValue("back_color_sunday.red", prm_back_color_sunday.red);
            regkey.SetValue("back_color_sunday.green", prm_back_color_sunday.green);
            regkey.SetValue("back_color_sunday.blue", prm_back_color_sunday.blue);

            regkey.SetValue("font_color_saturday.alpha", prm_font_color_saturday.alpha);
            regkey.SetValue("font_color_saturday.red", prm_font_color_saturday.red);
            regkey.SetValue("font_color_saturday.green", prm_font_color_saturday.green);
            regkey.SetValue("font_color_saturday.blue", prm_font_color_saturday.blue);

            regkey.SetValue("back_color_saturday.alpha", prm_back_color_saturday.alpha);
            regkey.SetValue("back_color_saturday.red", prm_back_color_saturday.red);
            regkey.SetValue("back_color_saturday.green", prm_back_color_saturday.green);
            regkey.SetValue("back_color_saturday.blue", prm_back_color_saturday.blue);

            regkey.SetValue("font_color_title.alpha", prm_font_color_title.alpha);
            regkey.SetValue("font_color_title.red", prm_font_color_title.red);
            regkey.SetValue("font_color_title.green", prm_font_color_title.green);
            regkey.SetValue("font_color_title.blue", prm_font_color_title.blue);

            regkey.SetValue("back_color_title.alpha", prm_back_color_title.alpha);
            regkey.SetValue("back_color_title.red", prm_back_color_title.red);
            regkey.SetValue("back_color_title.green", prm_back_color_title.green);
            regkey.SetValue("back_color_title.blue", prm_back_color_title.blue);

            regkey.SetValue("line_color.alpha", prm_line_color.alpha);
            regkey.SetValue("line_color.red", prm_line_color.red);
            regkey.SetValue("line_color.green", prm_line_color.green);
            regkey.SetValue("line_color.blue", prm_line_color.blue);

            // The width is stored as text, like the font sizes, with the same culture dependence
            // when it is read back.
            regkey.SetValue("line_width", prm_line_width);

            // These four integer settings are stored as REG_DWORD values under the same names
            // read_registry uses, including the unprefixed "title_format".
            regkey.SetValue("title_format", prm_title_format);

            regkey.SetValue("prm_dow_label_format", prm_dow_label_format);

            regkey.SetValue("prm_multi_month", prm_multi_month);

            // The "other_transparece" spelling must match the name read_registry looks up.
            regkey.SetValue("other_transparece", prm_other_transparece);

            // The room back colour is written last, matching its place at the end of
            // read_registry.
            regkey.SetValue("back_color_room.alpha", prm_back_color_room.alpha);
            regkey.SetValue("back_color_room.red", prm_back_color_room.red);
            regkey.SetValue("back_color_room.green", prm_back_color_room.green);
            regkey.SetValue("back_color_room.blue", prm_back_color_room.blue);
            // Closing the key ends this save. Window geometry is only saved by a separate call to
            // write_registry_outline.
            regkey.Close();
        }
    }
}
