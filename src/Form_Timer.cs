using System;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_Timer : Form
    {
        public Form_TableClock _parent_form;
    }
}
