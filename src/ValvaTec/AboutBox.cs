using System;
using System.Reflection;
using System.Windows.Forms;

namespace ValvaTec
{
    /// <summary>
    /// Shows the program's name, version and copyright from its assembly attributes.
    /// </summary>
    public partial class AboutBox : Form
    {
        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public AboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.Text = string.Format("About {0}", AssemblyAttribute<AssemblyTitleAttribute>(assembly, a => a.Title));
            this.labelProductName.Text = AssemblyAttribute<AssemblyProductAttribute>(assembly, a => a.Product);
            this.labelVersion.Text = string.Format("Version {0}", assembly.GetName().Version);
            this.labelCopyright.Text = AssemblyAttribute<AssemblyCopyrightAttribute>(assembly, a => a.Copyright);
            this.labelCompanyName.Text = AssemblyAttribute<AssemblyCompanyAttribute>(assembly, a => a.Company);
            this.textBoxDescription.Text = AssemblyAttribute<AssemblyDescriptionAttribute>(assembly, a => a.Description);
        }

        /// <summary>
        /// Returns a value of the assembly's attribute, or an empty string without the attribute.
        /// </summary>
        private static string AssemblyAttribute<T>(Assembly assembly, Func<T, string> value) where T : Attribute
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? string.Empty : value((T)attributes[0]);
        }
    }
}
