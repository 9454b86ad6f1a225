/*
 * Represents a row of a SQLite table that stores points in time as DateTime tick counts, and
 * builds the SQL to create the table, insert a row and delete one by _id.
 */
using System;
using System.Windows;
using System.Data.SQLite;

namespace TableClock.db
{
    public class Table_timer
    {
        static public string _table_name = "timer";

        static public string _table_create_sql =
              "create table timer ("
            + "_id integer primary key autoincrement"
            + ", ticks integer"
            + ");";

        public long _id;
        /// <summary>
        /// DateTime.Ticks counts 100-nanosecond intervals since DateTime.MinValue; new
        /// DateTime(ticks) restores the value, but the DateTimeKind is not stored.
        /// </summary>
        public long ticks;


        public Table_timer()
        {
            // -1 marks a row not yet stored; the insert omits _id, so SQLite assigns one.
            _id = -1;
            ticks = 0;
        }

        public Table_timer(DateTime dd)
        {
            _id = -1;
            ticks = dd.Ticks;
        }
        public Table_timer(long tt)
        {
            _id = -1;
            ticks = tt;
        }

        public Table_timer(SQLiteDataReader reader)
        {
            _id = Convert.ToInt32(reader["_id"].ToString());
            ticks = Convert.ToInt64(reader["ticks"].ToString());
        }

        public string make_insert_sql()
        {
            string sql = "";

            sql = "insert into timer (ticks) values('" + ticks + "')";
            return sql;
        }

        public string make_delete_sql()
        {
            string sql = "";

            // Only an _id taken from the reader constructor names a stored row; an instance built
            // any other way keeps -1 and deletes nothing.
            sql = "delete from  " + _table_name + " where _id = '" + _id + "';";
            return sql;
        }
    }
}
