/*
 * Tests record groups (masters) and their dated entries (details) in the database, without the
 * dialogs. The helpers insert, update and delete rows with the SQL that the table classes build.
 * The test then reads them back through db.handle into ObservableCollections and checks the parsed
 * Y values.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using TableClock.db;
using Xunit;

namespace TableClock.Tests
{
    public class RecordTests
    {
        /// <summary>
        /// As Record_diag_master/Record_diag_detail OK and Record_mente's delete buttons do it.
        /// </summary>
        static Table_Record_master add_master(string title, int type)
        {
            // insert returns the new row id, which later updates, deletes and detail rows rely on.
            Table_Record_master m = new Table_Record_master() { title = title, type = type };
            m._id = handle.insert(Table_Record_master._table_name, m.make_insert_sql());
            return m;
        }

        static Table_Record_detail add_detail(Table_Record_master m, DateTime date, string value)
        {
            // Each detail takes its type from its master, and that type decides how value is
            // parsed into Y.
            Table_Record_detail d = new Table_Record_detail(m._id) { ticks = date.Ticks, value = value, type = m.type };
            d._id = handle.insert(Table_Record_detail._table_name, d.make_insert_sql());
            return d;
        }

        static void delete_master(Table_Record_master m)
        {
            // Details are deleted before their master so that no entries are left without a group.
            handle.exec_sql(Table_Record_detail.make_deleteBymasterID_sql(m._id));
            handle.exec_sql(m.make_delete_sql());
        }

        [Fact]
        public void Groups_and_entries_are_added_edited_read_back_with_Y_and_deleted()
        {
            Ui.NewClock().Close();
            Ui.Pump();
            var masters = new ObservableCollection<Table_Record_master>();
            var details = new ObservableCollection<Table_Record_detail>();

            Table_Record_master weight = add_master("体重", constants.record_type_number);
            Table_Record_master run = add_master("ラン", constants.record_type_time);
            Table_Record_master edited = weight.copy();
            // The title contains a single quote, so the update SQL has to carry it intact.
            edited.title = "Bob's 体重";
            edited.note = "朝";
            handle.exec_sql(edited.make_update_sql());
            handle.get_Table_Record_master_List(masters);
            Table_Record_master read = masters.Single(m => m._id == weight._id);
            // The assertion also shows that record_type_number is stored as 1.
            Assert.Equal("Bob's 体重|朝|1", read.title + "|" + read.note + "|" + read.type);

            Table_Record_detail later = add_detail(read, new DateTime(2024, 5, 2, 7, 0, 0), "66");
            Table_Record_detail first = add_detail(read, new DateTime(2024, 5, 1, 7, 30, 0), "65");
            Table_Record_detail gone = add_detail(read, new DateTime(2024, 5, 3, 7, 0, 0), "1");
            Table_Record_detail changed = later.copy();
            changed.value = "64";
            handle.exec_sql(changed.make_update_sql());
            handle.exec_sql(gone.make_delete_sql());
            add_detail(run, new DateTime(2024, 5, 1, 6, 0, 0), "1:30:30");

            handle.get_Table_Record_detail_By_master_List(read, details);
            // Entries come back in time order: 65 from May 1, then the edited 64 from May 2; the
            // deleted May 3 entry is gone.
            Assert.Equal(new[] { 65.0, 64.0 }, details.Select(d => d.Y));
            Assert.Equal(new DateTime(2024, 5, 1, 7, 30, 0), details[0].date);
            Assert.Equal(first._id, details[0]._id);
            handle.get_Table_Record_detail_By_master_List(run, details);
            // A time entry becomes minutes: 1:30:30 is 60 + 30 + 0.5 = 90.5.
            Assert.Equal(90.5, details.Single().Y);

            delete_master(read);
            delete_master(run);
            handle.get_Table_Record_master_List(masters);
            Assert.DoesNotContain(masters, m => m._id == weight._id || m._id == run._id);
            // The same collection is refilled for each master, and both must now be empty.
            foreach (Table_Record_master m in new[] { read, run })
            {
                handle.get_Table_Record_detail_By_master_List(m, details);
                Assert.Empty(details);
            }
        }
    }
}
