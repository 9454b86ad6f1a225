/*
 * Represents one row of the record_detail1 table: a value stored as text, stamped with ticks and
 * tied to a master record through master_id. It also builds the SQL strings to insert, update,
 * delete and select such rows, which db.handle runs. Rows are loaded through SQLiteDataReader
 * constructors. The two-argument constructor also turns each row into a point, with X as whole
 * minutes taken from ticks and Y parsed from value according to the record type.
 */
using System;
using System.Linq;
using System.Data.SQLite;

using TableClock.model;

namespace TableClock.db
{
    public class Table_Record_detail
    {
        public static string _table_name = "record_detail1";

        public static string _table_create_sql =
                "create table " + _table_name + " (_id integer primary key autoincrement, master_id integer, ticks integer, value text);";


        public long _id { get; set; }
        public long master_id { get; set; }
        public DateTime date { get; set; }
        private long _ticks { get; set; }
        public int type { get; set; }

        /// <summary>
        /// The setter also rebuilds date from the new value, so the two stay in step. The
        /// constructors' ticks = 0 leaves date at DateTime.MinValue.
        /// </summary>
        public long ticks
        {
            get { return _ticks; }

            set
            {
                _ticks = value;
                this.date = new DateTime(value);
            }
        }

        public string value { get; set; }

        public double X { get; set; }
        public double Y { get; set; }



        public Table_Record_detail()
        {
            this._id = -1;
            this.master_id = -1;
            this.ticks = 0;
            this.value = "";

            this.X = 0;
            this.Y = 0;
        }

        public Table_Record_detail(long mid)
        {
            this._id = -1;
            this.master_id = mid;
            this.ticks = 0;
            this.value = "";

            this.X = 0;
            this.Y = 0;
        }

        /// <summary>
        /// This constructor leaves type, X and Y at 0.
        /// handle.get_Table_Record_detail_By_masterID_List sets type afterwards but leaves X and Y
        /// unset.
        /// </summary>
        public Table_Record_detail(SQLiteDataReader reader)
        {
            this._id = Convert.ToInt32(reader["_id"].ToString());
            this.master_id = Convert.ToInt32(reader["master_id"].ToString());
            this.ticks = Convert.ToInt64(reader["ticks"].ToString());
            this.value = reader["value"].ToString();
        }

        public Table_Record_detail(SQLiteDataReader reader, int tt)
        {
            this.type = tt;

            this._id = Convert.ToInt32(reader["_id"].ToString());
            this.master_id = Convert.ToInt32(reader["master_id"].ToString());
            this.ticks = Convert.ToInt64(reader["ticks"].ToString());
            this.value = reader["value"].ToString();

            // Y depends on the type: a number value is parsed directly, a time value becomes
            // minutes, and a string value is plotted at 0. Any other type leaves Y at 0.
            if (type == constants.record_type_number)
            {
                this.Y = Double.Parse(value);
            }
            else if (type == constants.record_type_time)
            {

                this.Y = calc_time_value();
            }
            else if (type == constants.record_type_string)
            {
                this.Y = 0.0;
            }

            // ticks / TicksPerMinute is long division, so partial minutes are dropped before the
            // result becomes a double. For example, 90 seconds is 900,000,000 ticks, which gives X
            // = 1.
            this.X = ticks / TimeSpan.TicksPerMinute;
        }

        /// <summary>
        /// Reads value as hours:minutes:seconds and returns the total in minutes. For example,
        /// "1:30:30" gives 60 + 30 + 0.5 = 90.5. A value with fewer than three parts throws
        /// IndexOutOfRangeException.
        /// </summary>
        private double calc_time_value()
        {
            String[] ss = value.Split(':');

            return Double.Parse(ss[0])*60.0 + Double.Parse(ss[1]) + Double.Parse(ss[2])/60.0 ;
        }

        /// <summary>
        /// Builds a new object field by field. Assigning ticks through the property also rebuilds
        /// the copy's date.
        /// </summary>
        public Table_Record_detail copy()
        {
            Table_Record_detail rd = new Table_Record_detail();
            rd._id = _id;
            rd.master_id = master_id;
            rd.ticks = ticks;
            rd.value = value;
            rd.X = X;
            rd.Y = Y;

            return rd;
        }

        /// <summary>
        /// Every value is written as a quoted literal, and value goes through escape_text so
        /// embedded single quotes are doubled. _id is left out so the autoincrement key assigns it.
        /// </summary>
        public string make_insert_sql()
        {
            String sql;

            sql = "insert into " + _table_name + " (master_id, ticks, value) values(" +
                "'" + master_id + "', " +
                "'" + ticks + "', " +
                "'" + handle.escape_text(value) + "')";

            return sql;

        }

        public string make_update_sql()
        {
            String sql;

            sql = "update " + _table_name + " set " +
                "master_id = '" + master_id + "', " +
                "ticks = '" + ticks + "', " +
                "value = '" + handle.escape_text(value) +
                "' where _id = '" + _id + "';";

            return sql;

        }

        public string make_delete_sql()
        {
            String sql;

            sql = "delete from  " + _table_name + " where _id = '" + _id + "';";

            return sql;

        }

        /// <summary>
        /// Rows come back ordered by ticks, earliest first, and the handle list readers keep that
        /// order.
        /// </summary>
        public static string make_selectBymasterID_sql(long master_id)
        {
            String sql;

            sql = "select * from  " + _table_name + " where master_id = '" + master_id + "' order by ticks asc;";

            return sql;

        }

        public static string make_deleteBymasterID_sql(long master_id)
        {
            String sql;

            sql = "delete  from  " + _table_name + " where master_id = '" + master_id + "';";

            return sql;

        }

 
    }
}
