/*
 * Maps rows of a SQLite table of records with a title, an integer type and a note, and builds the
 * SQL text for creating the table and for selecting, inserting, updating and deleting rows.
 * Instances come from the default constructor for new rows, or from a SQLiteDataReader placed on
 * an existing row. The statements are returned as strings for the caller to run.
 */
using System;
using System.Windows;
using System.Data.SQLite;

namespace TableClock.db
{
    public class Table_Record_master
    {
        static public string _table_name = "record_master1";

        /// <summary>
        /// The table name is concatenated in, so _table_name must stay declared above this field;
        /// static initializers run in textual order.
        /// </summary>
        static public string _table_create_sql =
            "create table " + _table_name + " ("
            + "_id integer primary key autoincrement"
            + ", title text"
            + ", type integer"
            + ", note text);";

        //
        // Record_masterテーブルのレコードを表すクラス。
        // 
        static public string select_all_sql = "select * from " + _table_name + ";";

        public long _id { get; set; }
        public string title { get; set; }
        public string type_str { get; set; }  // これは補助的な変数なのでSQLには記録しない。
        private int _type { get; set; }
        /// <summary>
        /// Setting type also refreshes type_str from constants.record_type_strs, so the value must
        /// be a valid key there and the text always follows the number.
        /// </summary>
        public int type
        {
            get { return _type; }
            set
            {
                _type = value;
                type_str = constants.record_type_strs[value];
            }
        }

        public string note { get; set; }

        //
        // デフォルトコンストラクタ
        // 
        public Table_Record_master()
        {
            _id = -1;  // 存在しない-1なので、この値を含む型をinsertすると
                       //  _idはSQLite的に無視されてauto incrementされる。
            title = "";
            // Assigned through the property so that type_str is filled as well.
            type = constants.record_type_number;
            note = "";
        }
        /// <summary>
        /// Each column is read as text and then converted, so _id and type must hold integer text,
        /// and type must fit in Int16.
        /// </summary>
        public Table_Record_master(SQLiteDataReader reader)
        {
            //
            // readerを使って値を読み込む。
            // 
            _id = Convert.ToInt32(reader["_id"].ToString());
            title = reader["title"].ToString();
            type = Convert.ToInt16(reader["type"].ToString());
            note = reader["note"].ToString();
        }


        //
        // 複製
        // 
        public Table_Record_master copy()
        {
            // The object initializer runs the default constructor first and then overwrites each
            // property, so _id is carried over and type_str is computed again through the type
            // setter.
            return new Table_Record_master()
            {
                _id = _id,
                title = title,
                type = type,
                note = note,
            };
        }

        //
        // 文字列中のシングルクォートをエスケープする。
        // 
        private static string escape_sql(string s)
        {
            if (s == null)
            {
                return "";
            }
            // Doubling each quote keeps the text inside the SQL string literal; for example, it's
            // becomes it''s.
            return s.Replace("'", "''");
        }

        //
        //  sqlを作成する関数
        //  
        public string make_insert_sql()
        {
            string sql = "";
            // _id is left out so that SQLite assigns it. type is written quoted, and the integer
            // column's affinity stores the text as a number.
            sql += "insert into " + _table_name + " (title, type, note) "
                + "values('" + escape_sql(title) + "', '" + type + "', '" + escape_sql(note) + "')";
            return sql;
        }

        public string make_update_sql()
        {
            string sql = "";
            // Targets the row by _id; a record not read from the table keeps -1, which
            // autoincrement never assigns.
            sql += "update " + _table_name + " set "
                    + "title = '" + escape_sql(title) + "', "
                    + "type = '" + type + "', "
                    + "note = '" + escape_sql(note) + "' where _id = '" + _id + "';";
            return sql;
        }
        public string make_delete_sql()
        {
            string sql = "";
            sql += "delete from  " + _table_name + " where _id = '" + _id + "';";
            return sql;
        }
    }
}
