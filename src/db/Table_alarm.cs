/*
 * Holds one alarm row and builds the SQL to insert, update and delete it. A row holds a time as
 * ticks, a title, a sound file path and an on, off or snooze state. The constructors derive two
 * flags: valid is true only while the alarm time is still after now, and is_sound is true when the
 * sound path names an existing file. is_alarm_time compares against the cached _datetime, which
 * only get_DateTime_from_DB refreshes from ticks; judge_valid calls it, and so do the date-taking
 * constructors and set_datetime. create_snooze derives a later copy marked as a snooze.
 */
using System;
using System.Linq;
using System.Data.SQLite;

namespace TableClock.db
{
    public class Table_alarm
    {
        public static string _table_name = "alarm";

        public static string _table_create_sql = "create table alarm " + 
            "(_id integer primary key autoincrement, ticks integer, title text, sound text, onoff integer);";

        public static string[] _table_column = {"_id", "ticks", "title","sound","onoff" };

        public long _id;
        public long ticks;
        public string title;
        public string sound;
        public int onoff;

        //  内部使用
        public bool valid;
        public bool is_sound;
        public string sound_file_name;

        /// <summary>
        /// Cached DateTime built from ticks. Only get_DateTime_from_DB sets it, and duplicate
        /// copies it. After the parameterless constructor it stays DateTime.MinValue.
        /// </summary>
        private DateTime _datetime;

        /// <summary>
        /// A tick is 100 ns. is_alarm_time accepts a now that lies within this many ticks on either
        /// side of the alarm time.
        /// </summary>
        private long _limit = 100000000;  // 10.0 secs

        public Table_alarm()
        {
            this._id = -1;
            this.ticks = 0;
            this.title = "";
            this.sound = "";
            this.onoff = constants.onoff_off;

            this.valid = false;
            this.is_sound = false;
            this.sound_file_name = "";
        }

        public Table_alarm(DateTime dd, String tt, String sfile)
        {
            this._id = -1;
            this.ticks = dd.Ticks;
            this.title = tt;
            this.sound = sfile;
            this.onoff = constants.onoff_on;

            this.valid = judge_valid();
            this.is_sound = judge_is_sound();
        }

        /// <summary>
        /// Takes the date from dd but only the hour and minute from dt, with seconds set to zero.
        /// For example, a dt of 07:30:45 gives 07:30:00 on dd's day.
        /// </summary>
        public Table_alarm(DateTime dd, DateTime dt, String tt, String sfile)
        {
            this._id = -1;
            this.ticks = new DateTime(dd.Year, dd.Month, dd.Day, dt.Hour, dt.Minute, 0).Ticks;
            this.title = tt;
            this.sound = sfile;
            this.onoff = constants.onoff_on;

            this.valid = judge_valid();
            this.is_sound = judge_is_sound();
        }

        /// <summary>
        /// onoff is read with Convert.ToInt16 and widened to int. valid is judged against the clock
        /// at load time, so an alarm whose time has already passed loads as invalid.
        /// </summary>
        public Table_alarm(SQLiteDataReader reader)
        {
            this._id = Convert.ToInt32(reader["_id"].ToString());
            this.ticks = Convert.ToInt64(reader["ticks"].ToString());
            this.title = reader["title"].ToString();
            this.sound = reader["sound"].ToString();
            this.onoff = Convert.ToInt16(reader["onoff"].ToString());

            this.valid = judge_valid();
            this.is_sound = judge_is_sound();
        }

        //  一応
        public void set_datetime(DateTime dd, DateTime dt)
        {
            // judge_valid also refreshes _datetime from the new ticks. onoff and the sound flags
            // are left unchanged.
            this.ticks = new DateTime(dd.Year, dd.Month, dd.Day, dt.Hour, dt.Minute, 0).Ticks;
            valid = judge_valid();
        }

        /// <summary>
        /// Formats the stored time with Japanese year, month, day, hour and minute markers and the
        /// full day name of the current culture. Calling it also refreshes _datetime.
        /// </summary>
        public string get_datetime_string()
        {
            DateTime dt = get_DateTime_from_DB();

            return dt.ToString("yyyy年MM月dd日(dddd) HH時mm分");
        }

        public void set_title(string tt)
        {
            this.title = tt;
        }

        public string get_title()
        {
            return this.title;
        }

        public void set_onoff(int flg)
        {
            this.onoff = flg;
        }

        public bool is_snooze_alarm()
        {
            if (onoff == constants.onoff_snooze) return true;
            return false;
        }

        private bool judge_is_sound()
        {
            bool flg = false;

            // Cleared first so that a path which no longer exists leaves the name empty rather
            // than stale.
            this.sound_file_name = "";
            if (!this.sound.Equals("") && System.IO.File.Exists(this.sound))
            {
                flg = true;
                this.sound_file_name = System.IO.Path.GetFileName(this.sound);
            }

            return flg;
        }

        public void set_sound(string ss)
        {
            this.sound = ss;

            // is_sound and sound_file_name both follow the new path.
            is_sound = judge_is_sound();
        }

        public string get_sound_file_name()
        {
            return this.sound_file_name;
        }

        public string get_sound_file_path()
        {
            return this.sound;  //  "フルパスを含む波形ファイル名"　空文字はダメ
        }

        private bool judge_valid()
        {
            // A time equal to now counts as not valid; only a time strictly after now is valid.
            if ((get_DateTime_from_DB().CompareTo(System.DateTime.Now)) <= 0) return false;

            return true;
        }

        public DateTime get_DateTime_from_DB()
        {
            _datetime = new DateTime(ticks);

            return _datetime;
        }

        /// <summary>
        /// A match needs valid set, onoff not off (a snooze alarm passes this test), and now within
        /// _limit of _datetime. For an alarm at 07:00:00, a now of 06:59:55 matches and a now of
        /// 07:00:11 does not.
        /// </summary>
        public bool is_alarm_time(DateTime now)
        {
            // すでに鳴っているアラーム
            if (!valid) return false;

            if (onoff == constants.onoff_off) return false;

            // がなっていないアラーム
            if (Math.Abs(now.Ticks - _datetime.Ticks) < _limit) return true;

            return false;
        }

        // SNOOZEアラームを生成する
        public Table_alarm create_snooze(int snooze_time)
        {
            // The snooze copy keeps the source's _id, valid flag and sound; only onoff and the
            // time change. For example, snooze_time 5 on a 07:00 alarm gives 07:05.
            Table_alarm snooze = duplicate();
            // SNOOZEで判別できるように
            snooze.onoff = constants.onoff_snooze;

            // スヌーズ時間になるように調整する
            snooze._datetime = snooze._datetime.AddMinutes(snooze_time);
            // ticks is rewritten from the shifted _datetime so that the stored value and the cache
            // agree.
            snooze.ticks = snooze._datetime.Ticks;

            return snooze;
        }

        // 複製する　たいして役に立つ予感はしない…
        public Table_alarm duplicate()
        {
            // The initializer runs after the parameterless constructor sets its defaults. It
            // copies the internal flags and the cache too, so the clone needs no revalidation.
            Table_alarm my_clone = new Table_alarm()
            {
                _id = this._id,
                ticks = this.ticks,
                title = this.title,
                sound = this.sound,
                onoff = this.onoff,

                valid = this.valid,
                _datetime = this._datetime,
                is_sound = this.is_sound,
                sound_file_name = this.sound_file_name
            };

            return my_clone;
        }

        public string make_insert_sql()
        {
            String sql;

            // _id is omitted so SQLite assigns it. The numbers are quoted text, which the integer
            // columns' affinity stores as integers. Single quotes in title and sound are doubled.
            sql = "insert into alarm (ticks, title, sound, onoff) values(" +
                "'" + ticks + "', " +
                "'" + handle.escape_text(title) + "', " +
                "'" + handle.escape_text(sound) + "', " +
                "'" + onoff + "')";

            return sql;

        }

        public string make_update_sql()
        {
            String sql;

            // The row is chosen by _id, so an alarm that was never saved (_id of -1) matches no
            // row and nothing changes.
            sql = "update alarm set " +
                "ticks = '" + ticks + "', " +
                "title = '" + handle.escape_text(title) + "', " +
                "sound = '" + handle.escape_text(sound) + "', " +
                "onoff = '" + onoff + "' where _id = '" + _id + "';";

            return sql;

        }

        public string make_delete_sql()
        {
            String sql;

            sql = "delete from  alarm where _id = '" + _id + "';";

            return sql;

        }


    }
}
