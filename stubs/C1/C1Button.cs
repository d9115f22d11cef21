// Stands in for the ComponentOne input button (C1.Win.C1Input.C1Button): a Windows Forms button.
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// A push button; here a plain Windows Forms button.
    /// </summary>
    public class C1Button : Button
    {
    }
}
