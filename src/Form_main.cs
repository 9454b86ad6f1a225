using System;
using System.Windows.Forms;

namespace TableClock
{
    public partial class Form_main : Form
    {

    }
}
