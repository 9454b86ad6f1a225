using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

namespace TableClock.view
{
    public class AlarmTimer
    {
        public System.Threading.Timer _timer;

        public AlarmTimer()
        {
            // タイマーの設定
            System.Threading.TimerCallback callback = MyTimerCallback;
            // Period in milliseconds: 60000 ms is one check per minute.
            long period = 60000;
            // A due time of 0 runs the first check at once rather than after a minute. The UI
            // thread's context is handed on, so the windows are opened on that thread.
            _timer = new System.Threading.Timer(callback, SynchronizationContext.Current, 0, period);
        }
        private static void MyTimerCallback(object state)
        {
            // One timestamp is taken for the whole pass so every alarm is compared against the
            // same moment.
            DateTime dt_now = System.DateTime.Now;
            List<db.Table_alarm> alarm_list = db.handle.get_Table_alarm_List();
            foreach (db.Table_alarm target in alarm_list)
            {
                if (target.is_alarm_time(dt_now))
                {
                    ((SynchronizationContext)state).Post(delegate
                    {
                        Form_Alarm_Notification win = new Form_Alarm_Notification();
                        win.dataFromParent = target;
                        win.Show();
                    }, null);
                }
            }
        }
    }
}
