/*
 * Dialog that edits a copy of one record detail and writes it to the database on OK. The
 * constructor loads the record masters for the combo box. Window_Loaded copies _target_org into
 * _target and fills the fields from it, so the caller must set _target_org before the window
 * loads. check_input_value validates the text and writes it into _target, using the master that
 * comboBox_master_SelectionChanged stored. button_ok_Click then inserts or updates the row and
 * mirrors the change in the parent window's detail collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using TableClock.db;
using System.Data.SQLite;

using TableClock.tool;

namespace TableClock
{
    /// <summary>
    /// Record_diag_detail.xaml の相互作用ロジック
    /// </summary>
    public partial class Record_diag_detail : Window
    {
        #region ウィンドウサイズ設定
        /// <summary>
        /// Holds the placement store; left null, it is created in OnSourceInitialized, so a caller
        /// may supply its own before the window is shown.
        /// </summary>
        public IWindowSettings WindowSettings
        {
            get { return (IWindowSettings)GetValue(WindowSettingsProperty); }
            set { SetValue(WindowSettingsProperty, value); }
        }

        public static readonly DependencyProperty WindowSettingsProperty =
            DependencyProperty.Register("WindowSettings", typeof(IWindowSettings), typeof(Record_diag_detail), new UIPropertyMetadata(null));

        /// <summary>
        /// Runs once the native handle exists, which SetWindowPlacement needs. The saved length is
        /// reset to the struct size as the Win32 call expects, and flags are cleared. A saved
        /// minimized state becomes a normal one, so the dialog never reopens minimized.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            if (WindowSettings == null)
                WindowSettings = new WindowSettings(this);

            WindowSettings.Reload();

            if (WindowSettings.Placement != null)
            {
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                WINDOWPLACEMENT wp = WindowSettings.Placement.Value;
                wp.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                wp.flags = 0;
                wp.showCmd = (wp.showCmd == SW.SHOWMINIMIZED ? SW.SHOWNORMAL : wp.showCmd);
                NativeMethods.SetWindowPlacement(hwnd, ref wp);
            }
        }

        /// <summary>
        /// Saves the placement only when no handler cancelled the close, so a vetoed close leaves
        /// the stored placement untouched.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            if (!e.Cancel)
            {
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                WINDOWPLACEMENT wp;
                NativeMethods.GetWindowPlacement(hwnd, out wp);
                WindowSettings.Placement = wp;
                WindowSettings.Save();
            }
        }
        #endregion

        /// <summary>
        /// Follows the combo box selection through comboBox_master_SelectionChanged.
        /// </summary>
        public TableClock.db.Table_Record_master _target_master = null;
        private TableClock.db.Table_Record_detail _target = null;
        /// <summary>
        /// The caller's record; it stays unchanged until OK, while _target is the working copy.
        /// </summary>
        public TableClock.db.Table_Record_detail _target_org = null;
        public Record_mente _parent_win;
        /// <summary>
        /// When true, a newly inserted row is not added to the parent's list.
        /// </summary>
        public bool _mode;

        private ObservableCollection<TableClock.db.Table_Record_master> _Table_Record_master = new ObservableCollection<db.Table_Record_master>();


        public Record_diag_detail()
        {
            this.InitializeComponent();

            handle.get_Table_Record_master_List(_Table_Record_master);

            this.DataContext = new { TR_master_list = _Table_Record_master };

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (_Table_Record_master.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("記録項目が登録されていません。記録項目を登録してから記録の入力を行ってください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Close();
            }

            // Edits go to a copy, so cancelling leaves _target_org and the parent's list
            // unchanged.
            _target = _target_org.copy();

            textBox_value.Text = _target.value;
            // A negative _id marks a record not yet in the database; it is stamped with the
            // current time before the date fields are filled.
            if (_target._id < 0)
            {
                _target.ticks = DateTime.Now.Ticks;
            }

            set_comboBox_master_by_masterID(_target.master_id);

            textBox_year.Text  = string.Format("{0}", _target.date.Year);
            textBox_month.Text = string.Format("{0}", _target.date.Month);
            textBox_day.Text   = string.Format("{0}", _target.date.Day);
            textBox_hour.Text  = string.Format("{0}", _target.date.Hour);
            textBox_minute.Text= string.Format("{0}", _target.date.Minute);
        }

        /// <summary>
        /// Walks Items in order and selects the first item whose _id equals id. With no match the
        /// selection stays at -1, which is the only case that reaches the log line, and
        /// check_input_value will later refuse to save.
        /// </summary>
        private void set_comboBox_master_by_masterID(long id)
        {
            comboBox_master.SelectedIndex = -1;

            int cnt = 0;
            foreach (TableClock.db.Table_Record_master tr_master in comboBox_master.Items)
            {
                if ( tr_master._id == id )
                {
                    comboBox_master.SelectedIndex = cnt;
                    return;
                }
                cnt++;
            }
            LoggerClass.NLogInfo("comboBox_master.SelectedIndex=" + comboBox_master.SelectedIndex);
        }

        private bool check_input_value()
        {
            if (comboBox_master.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("記録項目が選択されていません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // Master id and type come from _target_master, which the selection handler keeps in
            // step with the selection checked above.
            _target.master_id = _target_master._id;
            _target.type = _target_master.type;

            //入力値チェック
            if (textBox_value.Text.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("値が入力されていません。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // Only number and time masters get a format check; any other type accepts any
            // non-empty text.
            if (_target_master.type == constants.record_type_number)
            {
                if (!isNumber(textBox_value.Text))
                {
                    System.Windows.Forms.MessageBox.Show("数値入力が必須です。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (_target_master.type == constants.record_type_time)
            {
                if (!isTime(textBox_value.Text))
                {
                    System.Windows.Forms.MessageBox.Show("時間はフォーマット「HH:MM:SS」で入力してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            // The value is written before the date is checked, so a failed date check can leave
            // the copy partly updated.
            _target.value = textBox_value.Text;

            if (!isDateTime())
            {
                System.Windows.Forms.MessageBox.Show("記録日時の入力に誤りがあります。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // Seconds are fixed at 0. The parses cannot throw, because isDateTime has already
            // matched each field to digits and range.
            DateTime date = new DateTime(int.Parse(textBox_year.Text), int.Parse(textBox_month.Text), int.Parse(textBox_day.Text), int.Parse(textBox_hour.Text), int.Parse(textBox_minute.Text), 0);
            _target.ticks = date.Ticks;
            
            return true;
        }

        /// <summary>
        /// Each field must be all digits, anchored with \A and \z so no spaces or trailing newline
        /// pass, and in range. The year must be exactly four digits from 2010 to 2030. The day is
        /// bounded by DaysInMonth, so 2024/2/30 fails because February 2024 has 29 days.
        /// </summary>
        private bool isDateTime()
        {
            if (!Regex.IsMatch(textBox_year.Text, @"\A\d{4}\z"))
                return false;

            int year = int.Parse(textBox_year.Text);

            if (year < 2010 || year > 2030)
                return false;

            if (!Regex.IsMatch(textBox_month.Text, @"\A\d{1,2}\z"))
                return false;

            int month = int.Parse(textBox_month.Text);

            if( month < 1 || month > 12)
                return false;

            if (!Regex.IsMatch(textBox_day.Text, @"\A\d{1,2}\z"))
                return false;

            int day = int.Parse(textBox_day.Text);

            if (day < 1 || day > DateTime.DaysInMonth(year, month))
                return false;

            if (!Regex.IsMatch(textBox_hour.Text, @"\A\d{1,2}\z"))
                return false;

            int hour = int.Parse(textBox_hour.Text);

            if (hour < 0 || hour > 23)
                return false;

            if (!Regex.IsMatch(textBox_minute.Text, @"\A\d{1,2}\z"))
                return false;

            int minute = int.Parse(textBox_minute.Text);

            if (minute < 0 || minute > 59)
                return false;


            return true;
        }

        /// <summary>
        /// Checks only the shape, with one or two digits per part; ranges are not checked, so
        /// 99:99:99 passes.
        /// </summary>
        private bool isTime(string instr)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(instr, @"\A\d{1,2}:\d{1,2}:\d{1,2}\z");
        }
        /// <summary>
        /// NumberStyles.Any with the current culture accepts signs, thousands separators,
        /// exponents, currency symbols and parentheses, so "(12)" parses as -12.
        /// </summary>
        private bool isNumber(string instr)
        {
            double num;

            // 検証
            bool result = double.TryParse(instr, System.Globalization.NumberStyles.Any, null, out num);

            return result;
        }


        /// <summary>
        /// A new record is inserted and, unless _mode is true, takes the returned key and is added
        /// to the parent's list. An existing record is updated and swapped in by removing the
        /// original and adding the copy, which puts it at the end of the collection.
        /// </summary>
        private void button_ok_Click(object sender, RoutedEventArgs e)
        {
            if (!check_input_value())
                return;

            if (_target._id < 0)
            {
                long key = handle.insert(Table_Record_detail._table_name, _target.make_insert_sql());
                if (_mode == false)
                {
                    _target._id = key;

                    _parent_win._Table_Record_detail.Add(_target);
                }
            }
            else
            {
                handle.exec_sql(_target.make_update_sql());

                _parent_win._Table_Record_detail.Remove(_target_org);
                _parent_win._Table_Record_detail.Add(_target);

            }

            Close();
        }

        private void button_cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the selection is cleared, SelectedItem is null and so is _target_master.
        /// </summary>
        private void comboBox_master_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _target_master = (TableClock.db.Table_Record_master)comboBox_master.SelectedItem;
        }
    }
}
