/*
 * Edits one Table_Record_master entry (title, note and one of three type values) through a working
 * object built from the entry the parent window passes in, and writes it to the database when OK
 * is pressed. The caller must set _target_org and _parent_win before the window loads, because
 * Window_Loaded copies _target_org and the OK handler changes the parent's _Table_Record_master
 * collection. An entry with a negative _id is inserted and takes the returned id. Any other entry
 * is updated and replaces _target_org in that collection. WindowSettings restores the window
 * placement on open and saves it on close.
 */
using System;
using System.Windows;
using TableClock.db;
using TableClock.tool;

namespace TableClock {
    public partial class Record_diag_master : Window {
        /// <summary>
        /// Working object the controls edit, made from _target_org in Window_Loaded.
        /// </summary>
        private Table_Record_master _target;
        public  Table_Record_master _target_org;
        public Record_mente _parent_win;


        //ウィンドーの位置・サイズを保存するプロパティ登録
        public static readonly DependencyProperty WindowSettingsProperty =
            DependencyProperty.Register("WindowSettings", typeof(IWindowSettings), typeof(Record_diag_master), new UIPropertyMetadata(null));
        public IWindowSettings WindowSettings {
            get { return (IWindowSettings) GetValue(WindowSettingsProperty); }
            set { SetValue(WindowSettingsProperty, value); }
        }


        protected override void OnSourceInitialized(EventArgs e) {
            base.OnSourceInitialized(e);
            // Settings are created on first open, then Reload reads any stored placement.
            if (WindowSettings == null) WindowSettings = new WindowSettings(this);
            WindowSettings.Reload();

            if (WindowSettings.Placement != null) {
                IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;

                WINDOWPLACEMENT wp = WindowSettings.Placement.Value;
                // SetWindowPlacement needs length set to the struct size; a stored minimized state
                // is turned into normal so the dialog does not reopen minimized.
                wp.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                wp.flags = 0;
                wp.showCmd = wp.showCmd == SW.SHOWMINIMIZED ? SW.SHOWNORMAL : wp.showCmd;

                NativeMethods.SetWindowPlacement(hWnd, ref wp);
            }

        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            base.OnClosing(e);
            // Placement is saved only when no handler has cancelled the close.
            if (!e.Cancel) {
                WINDOWPLACEMENT wp;
                NativeMethods.GetWindowPlacement(new System.Windows.Interop.WindowInteropHelper(this).Handle, out wp);
                WindowSettings.Placement = wp;
                WindowSettings.Save();
            }

        }

        public Record_diag_master() {
            InitializeComponent();
        }

        //表示されたとき
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // The controls show values from the copy, not from _target_org.
            _target = _target_org.copy();
            textBox_title.Text = _target.title;
            textBox_note.Text  = _target.note;
            // Checking a button fires its Checked handler, which writes the same type back to
            // _target; an unknown type leaves all three unchecked.
            set_radioButton_type(_target.type);


        }

        private void button_cancel_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void button_ok_Click(object sender, RoutedEventArgs e) {
            // An empty title keeps the dialog open; a title made only of spaces is accepted.
            if (textBox_title.Text.Equals("")) {
                System.Windows.Forms.MessageBox.Show("タイトルを入力してください。", "エラー",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                return;
            }

            _target.title = textBox_title.Text;
            _target.note  = textBox_note.Text;
            // A negative _id marks an entry not yet in the database.
            if (_target._id < 0) {
                long new_id = handle.insert(Table_Record_master._table_name, _target.make_insert_sql());
                _target._id = new_id;
                _parent_win._Table_Record_master.Add(_target);
            }
            else {
                handle.exec_sql(_target.make_update_sql());
                // The original is removed and the edited object is added in its place.
                _parent_win._Table_Record_master.Remove(_target_org);
                _parent_win._Table_Record_master.Add(_target);
            }
            this.Close();
        }



        private void set_radioButton_type(int type) {
            if (type == constants.record_type_string) {
                radioButton_string.IsChecked = true;
            } else if (type == constants.record_type_number) {
                radioButton_number.IsChecked = true;
            } else if (type == constants.record_type_time) {
                radioButton_time.IsChecked = true;
            }
        }


        /// <summary>
        /// Type changes go into _target at once but reach the database only through OK.
        /// </summary>
        private void radioButton_string_Checked(object sender, RoutedEventArgs e) {
            _target.type = constants.record_type_string;
        }

        private void radioButton_number_Checked(object sender, RoutedEventArgs e) {
            _target.type = constants.record_type_number;
        }

        private void radioButton_time_Checked(object sender, RoutedEventArgs e) {
            _target.type = constants.record_type_time;
        }
    }
}
