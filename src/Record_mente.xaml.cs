/*
 * Maintains record masters and their details, held in two observable collections that the list
 * views bind to through an anonymous DataContext. On load it fills the master list, makes the
 * first master (or a blank one when there are none) the current target, and loads that master's
 * details. Add and edit open modal dialogs that get this window as their parent. Deletes run SQL
 * directly and then refill the affected collection. The window's placement is restored from stored
 * settings once its handle exists, and written back when it closes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace TableClock
{
    /// <summary>
    /// Record_mente.xaml の相互作用ロジック
    /// </summary>
    public partial class Record_mente : Window
    {
        /// <summary>
        /// Registered as a dependency property so the settings can come from XAML or a binding;
        /// with the null default, OnSourceInitialized creates its own.
        /// </summary>
        public static readonly DependencyProperty WindowSettingsProperty
           = DependencyProperty.Register(
               "WindowSettings",
               typeof(tool.IWindowSettings),
               typeof(Record_mente),
               new UIPropertyMetadata(null));
        public tool.IWindowSettings WindowSettings
        {
            get { return (tool.IWindowSettings)GetValue(WindowSettingsProperty); }
            set { SetValue(WindowSettingsProperty, value); }
        }
        /// <summary>
        /// ウインドウの復元
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

               // Reset persistent state from file
               if (this.WindowSettings == null)
               {
                       // When nothing was supplied, a settings object tied to this window is made;
                       // Reload then reads the stored values before Placement is checked.
                       this.WindowSettings = new tool.WindowSettings(this);
               }
               this.WindowSettings.Reload();

               // Extract WINDOWPLACEMENT
               if (this.WindowSettings.Placement.HasValue)
               {
                       // The native handle exists here because OnSourceInitialized runs after the
                       // HWND is created, and SetWindowPlacement needs it.
                       var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
                       var wp = this.WindowSettings.Placement.Value;
                       // Win32 expects length to hold the structure size. flags is cleared so that
                       // no special restore behaviour stored with the placement is applied again.
                       wp.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tool.WINDOWPLACEMENT));
                       wp.flags = 0;
                       // A window saved while minimized reopens in its normal state; every other
                       // show state is kept as stored.
                       wp.showCmd = (wp.showCmd == tool.SW.SHOWMINIMIZED ? tool.SW.SHOWNORMAL : wp.showCmd);
                       tool.NativeMethods.SetWindowPlacement(hwnd, ref wp);
               }
        }
        /// <summary>
        /// ウィンドウの保存
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // Placement is saved only when no handler cancelled the close, so a cancelled close
            // leaves the stored settings unchanged.
            if (!e.Cancel)
            {
                tool.WINDOWPLACEMENT wp;
                // GetWindowPlacement reports the restored bounds along with the show state, so a
                // maximized window still keeps its normal size for next time.
                tool.NativeMethods.GetWindowPlacement(new System.Windows.Interop.WindowInteropHelper(this).Handle, out wp);
                this.WindowSettings.Placement = wp;
                this.WindowSettings.Save();
            }
        }

        /// <summary>
        /// Set by the window that opens this one; Window_Closed clears that window's reference back
        /// to this one.
        /// </summary>
        public Form_TableClock _parent_form = null;
        public ObservableCollection<db.Table_Record_master> _Table_Record_master { get; set; }
        public ObservableCollection<db.Table_Record_detail> _Table_Record_detail { get; set; }
        /// <summary>
        /// Master whose details are listed and whose details the add, edit and chart buttons act
        /// on; load, edit, delete and double-click replace it.
        /// </summary>
        private db.Table_Record_master _target_master = null;
        public Record_mente()
        {
            InitializeComponent();
            _Table_Record_master = new ObservableCollection<db.Table_Record_master>();
            _Table_Record_detail = new ObservableCollection<db.Table_Record_detail>();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            db.handle.get_Table_Record_master_List(_Table_Record_master);
            // With no masters, a blank master stands in, so the title and detail loading below
            // still have an object to read.
            if (_Table_Record_master.Count < 1)
            {
                _target_master = new db.Table_Record_master();
            }
            else
            {
                _target_master = _Table_Record_master[0];
            }
            textBox_record_title.Text = _target_master.title;
            // Fills the detail collection for whichever master was chosen above. For example, with
            // three masters, the details of the first one are shown.
            db.handle.get_Table_Record_detail_By_masterID_List(_target_master, _Table_Record_detail);

            // DataContextの再設定(SQLなしで設定)
            set_DataContext();
        }
        private void set_DataContext()
        {
            // The anonymous object's property names match the two collections, so the XAML
            // bindings use those names as paths; later reloads pass these same instances.
            this.DataContext = new { _Table_Record_master, _Table_Record_detail };
        }
        private void Window_Closed(object sender, EventArgs e)
        {
            // Clears the parent's reference to this window once it has closed.
            _parent_form._Record_mente = null;
        }
        private void button_master_add_Click(object sender, RoutedEventArgs e)
        {
            Record_diag_master win = new Record_diag_master();
            // A fresh master is handed to the dialog, which gets this window as _parent_win.
            win._target_org = new db.Table_Record_master();
            win._parent_win = this;
            win.ShowDialog();
        }

        private void button_master_edit_Click(object sender, RoutedEventArgs e)
        {

            if (listView_master.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("一覧から対象を選択してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Editing also makes the selected master the current target.
            _target_master = (db.Table_Record_master)listView_master.SelectedItem;
            Record_diag_master win = new Record_diag_master();
            win._target_org = _target_master;
            win._parent_win = this;
            win.ShowDialog();
        }

        private void button_master_delete_Click(object sender, RoutedEventArgs e)
        {
            if (listView_master.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("一覧から対象を選択してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            _target_master = (db.Table_Record_master)listView_master.SelectedItem;
            // Details are deleted by master id first and then the master itself, so no detail rows
            // are left for the removed master.
            db.handle.exec_sql(db.Table_Record_detail.make_deleteBymasterID_sql(_target_master._id));
            db.handle.exec_sql(_target_master.make_delete_sql());
            _target_master = new db.Table_Record_master();  // 削除したグループは選択を外す
            db.handle.get_Table_Record_master_List(_Table_Record_master);
        }

        private void listView_master_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (listView_master.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("一覧から対象を選択してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            _target_master = (db.Table_Record_master)listView_master.SelectedItem;
            // Double-click is how the detail list and the title switch to another master.
            db.handle.get_Table_Record_detail_By_masterID_List(_target_master, _Table_Record_detail);
            textBox_record_title.Text = _target_master.title;
        }

        private void button_detail_add_Click(object sender, RoutedEventArgs e)
        {
            // A master with a negative _id is rejected before a detail is created for it.
            if (_target_master._id < 0)
            {
                System.Windows.Forms.MessageBox.Show("測定項目を選択してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            Record_diag_detail win = new Record_diag_detail();
            // The new detail is built with the current master's id, which ties it to that master.
            win._target_org = new db.Table_Record_detail(_target_master._id);
            win._target_master = _target_master;
            win._parent_win = this;
            win.ShowDialog();
        }

        private void button_detail_edit_Click(object sender, RoutedEventArgs e)
        {
            if (listView_detail.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("一覧から対象を選択してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            db.Table_Record_detail selected_target = (db.Table_Record_detail)listView_detail.SelectedItem;
            Record_diag_detail win = new Record_diag_detail();
            win._target_org = selected_target;
            // The current master is passed along, not one looked up from the selected detail.
            win._target_master = _target_master;
            win._parent_win = this;
            win.ShowDialog();
        }

        private void button_detail_delete_Click(object sender, RoutedEventArgs e)
        {
            if (listView_detail.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("一覧から対象を選択してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            db.Table_Record_detail selected_target = (db.Table_Record_detail)listView_detail.SelectedItem;
            db.handle.exec_sql(selected_target.make_delete_sql());
            // Reloads the details of the current master so the deleted row leaves the list.
            db.handle.get_Table_Record_detail_By_master_List(_target_master, _Table_Record_detail);
        }

        private void button_detail_chart_Click(object sender, RoutedEventArgs e)
        {
            // The same negative-_id check as for adding a detail guards the chart.
            if (_target_master._id < 0)
            {
                System.Windows.Forms.MessageBox.Show("測定項目を選択してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            Record_graph_form win = new Record_graph_form();
            win._target_master = _target_master;
            // Show rather than ShowDialog, so the chart stays open alongside this window.
            win.Show();
        }
    }
}
