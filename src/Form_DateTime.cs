using System;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_DateTime : Form
    {
        public enum form_position
        {
            Center_Bottom
        }
        public Form_TableClock _parent_form;
        public form_position _form_position;
    }
}
