using System.Threading;
using System.Windows.Forms;
using C1.C1Preview;

namespace ValvaTec.Tests.Documents
{
    /// <summary>The print preview dialog with the document it last showed, once the closed preview has been seen hidden (so its next showing is answered too).</summary>
    internal static class Previewed
    {
        public static C1PrintPreviewDialog Dialog(Form1 form)
        {
            Thread.Sleep(60);
            Application.DoEvents();
            return FormDriver.Get<C1PrintPreviewDialog>(form, "c1PrintPreviewDialog1");
        }
    }
}
