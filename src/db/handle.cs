/*
 * Runs the app's SQLite work against the file named by db_file, opening a new connection on every
 * call. The statement text is built by the Table_* classes and passed in as strings.
 * ExecuteNonQuery runs writes inside a transaction, while the readers turn each row into an object
 * through a Table_* reader constructor. insert pairs a write with a lookup in sqlite_sequence to
 * return the newest autoincrement key. haveTable reports whether sqlite_master lists an object of
 * a given name and type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Collections.ObjectModel;

namespace TableClock.db
{
    public class handle
    {
        /// <summary>
        /// Set once when the class is first used. A later change to constants._db_file does not
        /// move this path, but assigning db_file directly does.
        /// </summary>
        public static string db_file = constants._db_file;

        // create_table
        public static void create_table(string sql)
        {
            ExecuteNonQuery(sql);
        }

        // insert, update, delete　なし, { select count(*) : などのSQLで利用される
        public static void exec_sql(string sql)
        {
            ExecuteNonQuery(sql);
        }

        // SQL文字列リテラル用に単一引用符をエスケープする
        public static string escape_text(string text)
        {
            // Null stays null; in the SQL builders a null then concatenates as empty text between
            // the quotes.
            if (text == null) return null;
            return text.Replace("'", "''");
        }

        public static void delete_Table_timer_ALL()
        {
            string sql = "delete from timer;";
            exec_sql(sql);
        }

        /// <summary>
        /// Returns the table's sqlite_sequence value after the write. That value is the largest key
        /// ever issued, so it equals the new _id only when the write was an autoincrement insert
        /// into table_name.
        /// </summary>
        public static long insert(string table_name, string sql)
        {
            ExecuteNonQuery(sql);
            return get_sequence_for_Table(table_name);
        }

        public static long get_sequence_for_Table(string table_name)
        {
            string sql = "SELECT seq FROM sqlite_sequence  WHERE name = @name; ";

            long seq = -1;

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@name", table_name);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        seq = Convert.ToInt32(reader["seq"].ToString());
                        break;
                    }
                }
            }

            return seq;
        }

        /// <summary>
        /// Counts timers per ticks value. For example, rows with ticks A, A and B give {A: 2, B:
        /// 1}; an empty timer table gives an empty dictionary.
        /// </summary>
        public static Dictionary<long, int> get_freq_Table_timer()
        {

            Dictionary<long, int> freqDic = new Dictionary<long, int>();

            List<Table_timer> list = get_Table_timer_List();

            foreach (Table_timer tt in list)
            {
                if (freqDic.ContainsKey(tt.ticks))
                {
                    freqDic[tt.ticks]++;
                }
                else
                {
                    freqDic.Add(tt.ticks, 1);
                }
            }

            return freqDic;
        }

        public static List<Table_timer> get_Table_timer_List()
        {
            // Only _id and ticks are selected, so each reader passed to Table_timer carries just
            // these two columns.
            string sql = "select _id, ticks from timer;";

            List<Table_timer> list = new List<Table_timer>();


            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(new Table_timer(reader));
                    }
                }
            }

            return list;
        }

        public static List<Table_alarm> get_Table_alarm_List()
        {
            // Ordered by ticks, so the list runs from the earliest alarm to the latest.
            string sql = "select _id, ticks, title, sound, onoff from alarm order by ticks;";

            List<Table_alarm> list = new List<Table_alarm>();


            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(new Table_alarm(reader));
                    }
                }
            }

            return list;
        }

        public static Table_alarm get_Table_alarm_By_id(long id)
        {
            string sql = "select _id, ticks, title, sound, onoff from alarm ";

            sql += " where _id = '" + id + "';";

            Table_alarm model = null;

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        model = new Table_alarm(reader);
                        break;
                    }
                }
            }

            // When no row has the id, a new Table_alarm with _id of -1 is returned instead of
            // null, so callers must test _id rather than null.
            if (model==null) model=new Table_alarm();

            return model;
        }

        //既に存在しているかを調べるメソッド
        public static bool haveTable(string table_name, string type)
        {
            // Both values are bound as parameters. type is the sqlite_master kind, such as 'table'
            // or 'index'.
            string sql = "SELECT count(*) as cnt FROM sqlite_master  WHERE type = @type AND name = @name; ";

            LoggerClass.NLogInfo("haveTable enter .... Data Source=" + handle.db_file);
            LoggerClass.NLogInfo("haveTable enter .... sql=" + sql);

            int cnt = 0;

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + handle.db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@type", type);
                cmd.Parameters.AddWithValue("@name", table_name);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        cnt = Convert.ToInt16(reader["cnt"].ToString());
                        break;
                    }
                }
            }

            if (cnt > 0) return true;

            return false;
        }

        /// <summary>
        /// The command runs inside its own transaction. If it throws, Commit is never reached and
        /// disposing the transaction rolls it back; the connection closes when the using block
        /// ends.
        /// </summary>
        public static void ExecuteNonQuery(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {

                    using (SQLiteCommand command = conn.CreateCommand())
                    {
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }

        }

        /// <summary>
        /// Reuses the caller's ObservableCollection: it is cleared and refilled in place, raising
        /// its change notifications, rather than being replaced.
        /// </summary>
        public static void get_Table_Record_master_List(ObservableCollection<Table_Record_master> list)
        {
            String sql = Table_Record_master.select_all_sql;

            list.Clear();

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(new Table_Record_master(reader));
                    }
                }
            }
        }

        /// <summary>
        /// Uses the one-argument reader constructor and then copies master.type, so X and Y stay 0.
        /// get_Table_Record_detail_By_master_List computes them instead.
        /// </summary>
        public static void get_Table_Record_detail_By_masterID_List(Table_Record_master master, ObservableCollection<Table_Record_detail> list)
        {
            String sql = Table_Record_detail.make_selectBymasterID_sql(master._id);

            list.Clear();


            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Table_Record_detail detail = new Table_Record_detail(reader);
                        detail.type = master.type;

                        list.Add(detail);
                    }
                }
            }
        }

        /// <summary>
        /// Passes master.type into the reader constructor, which fills X and Y from ticks and
        /// value. A number or time value that fails to parse throws after the list has already been
        /// cleared and partly refilled.
        /// </summary>
        public static void get_Table_Record_detail_By_master_List(Table_Record_master master, ObservableCollection<Table_Record_detail> list)
        {
            String sql = Table_Record_detail.make_selectBymasterID_sql(master._id);

            list.Clear();


            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(new Table_Record_detail(reader, master.type));
                    }
                }
            }
        }
    }
}
