/*
 * Subclasses DataGridView with only a constructor that calls the base constructor.
 */
using System.Windows.Forms;

namespace velveRio.controller.Class
{
    public class rallatroListBox : DataGridView
    {
        public rallatroListBox() : base()
        {
        }
    }
}
