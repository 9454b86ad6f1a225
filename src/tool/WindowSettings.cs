/*
 * Stores one window's placement as a user-scoped setting. The settings key is the window's full
 * type name, so windows of the same class share it.
 */
using System.Configuration;
using System.Windows;

namespace TableClock.tool
{
    public class WindowSettings : ApplicationSettingsBase, IWindowSettings
    {
        public WindowSettings(Window window)
            : base(window.GetType().FullName)
        {
        }

        [UserScopedSetting()]
        public WINDOWPLACEMENT? Placement
        {
            get
            {
                // Returns null while no placement has been saved yet.
                if (this["Placement"] == null) return null;
                return ((WINDOWPLACEMENT)this["Placement"]);
            }

            set
            {
                this["Placement"] = value;
            }
        }

        void IWindowSettings.Reload()
        {
            base.Reload();
        }
    }
}
