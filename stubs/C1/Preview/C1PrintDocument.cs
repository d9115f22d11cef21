// Stands in for the ComponentOne print preview document (C1.C1Preview): a plain document of
// pages, each holding text lines, simple tables and images, shown by C1PrintPreviewDialog.
namespace C1.C1Preview
{
    using System.Collections.Generic;

    /// <summary>
    /// A document of pages, built by the program's print code and shown page by page.
    /// </summary>
    public class C1PrintDocument
    {
        private readonly List<PrintPage> _pages = new List<PrintPage>();

        /// <summary>
        /// Gets the pages in print order.
        /// </summary>
        public List<PrintPage> Pages { get { return _pages; } }

        /// <summary>
        /// Adds an empty page at the end of the document and returns it.
        /// </summary>
        public PrintPage AddPage()
        {
            PrintPage page = new PrintPage();
            _pages.Add(page);
            return page;
        }
    }
}
