// Stands in for the ComponentOne ribbon (C1.Win.C1Ribbon): the form that hosts a ribbon.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// A form that hosts a <see cref="C1Ribbon"/>; here a plain Windows Forms form.
    /// </summary>
    public class C1RibbonForm : Form
    {
    }
}
