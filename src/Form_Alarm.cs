using System;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_Alarm : Form
    {
        public Form_TableClock _parent_form;
    }
}
