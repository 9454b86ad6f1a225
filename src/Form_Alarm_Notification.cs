using System;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_Alarm_Notification : Form
    {
        public Form_Alarm _form_Alarm;
        public db.Table_alarm dataFromParent;
    }
}
