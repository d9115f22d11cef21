/*
 * Saves a form's position, size and window state as one pipe-separated string and later applies
 * them back to a form. The normal-state restore is skipped when the monitor layout has changed
 * since saving.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Utils
{
    class RestoreWindow
    {
        public static void RestoreWindowPositionFromString(String thisWindowGeometry, Form formIn)
        {
            if (String.IsNullOrEmpty(thisWindowGeometry))
                return;

            string[] parameters = thisWindowGeometry.Split('|');

            // Fields are X|Y|Width|Height|State|CentreX|CentreY|Screens, and fewer than five
            // fields throws IndexOutOfRangeException. A Minimized state matches neither branch and
            // leaves the form untouched.
            string state = parameters[4];

            if (state == FormWindowState.Normal.ToString())
            {
                var location = new Point(Int32.Parse(parameters[0]), Int32.Parse(parameters[1]));
                var size = new Size(Int32.Parse(parameters[2]), Int32.Parse(parameters[3]));

                if (ScreensGeometryToString() == parameters[7])
                {
                    formIn.Location = location;
                    formIn.Size = size;
                    formIn.StartPosition = FormStartPosition.Manual;
                    formIn.WindowState = FormWindowState.Normal;
                }
            }
            else if (state == FormWindowState.Maximized.ToString())
            {
                // Only the saved centre point is used, so the form sits on the screen it was
                // maximized on. Its normal size is not restored.
                formIn.Location = new Point(Int32.Parse(parameters[5]), Int32.Parse(parameters[6]));
                formIn.StartPosition = FormStartPosition.Manual;
                formIn.WindowState = FormWindowState.Maximized;
            }
        }

        public static string WindowPositionToString(Form mainForm)
        {
            // A form at (100,50) with size 800x600 stores centre fields 500 and 350.
            return ("" + mainForm.Location.X + "|" + mainForm.Location.Y + "|" + mainForm.Size.Width + "|" + mainForm.Size.Height + "|" + mainForm.WindowState
                + "|" + (mainForm.Location.X + mainForm.Size.Width / 2) + "|" + (mainForm.Location.Y + mainForm.Size.Height / 2) + "|" + ScreensGeometryToString());
        }

        private static string ScreensGeometryToString()
        {
            string screensGeometry = "";
            // Concatenates the Rectangle text of each working area. That text holds no pipe, so
            // the whole layout stays in one field.
            foreach (Screen s in Screen.AllScreens)
                screensGeometry = screensGeometry + s.WorkingArea;

            return screensGeometry;
        }
    }
}
