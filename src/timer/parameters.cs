/*
 * Loads and saves the timer sound setting, a string kept in a static field, under the current
 * user's registry key named by constants.RegistryKey, falling back to the default when no value is
 * stored.
 */
namespace TableClock.timer
{
    using Microsoft.Win32;

    public class parameters
    {
        private static string default_timer_sound = "";

        public static string prm_timer_sound = default_timer_sound;

        public static void read_registry()
        {
            // CreateSubKey opens the key or creates it if it is missing, so a first run reads back
            // the default value.
            RegistryKey main = Registry.CurrentUser.CreateSubKey(constants.RegistryKey);             //key setting
            prm_timer_sound = main.GetValue("prm_timer_sound", default_timer_sound).ToString();         //timer sound
            main.Close();
        }

        public static void write_registry()
        {
            RegistryKey main = Registry.CurrentUser.CreateSubKey(constants.RegistryKey);             //key setting
            main.SetValue("prm_timer_sound", prm_timer_sound);                                      //timer sound
            main.Close();
        }
    }
}
