using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace ValvaTec
{
    /// <summary>
    /// Shows the installed characteristic of a tag, optionally with that of a second tag, the
    /// predicted flow model and the gain.
    /// </summary>
    public partial class InstalledCharacteristicsForm : Form
    {
        private Tag _tag;
        private Tag _overlayTag;
        private string _projectName;

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public InstalledCharacteristicsForm()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The tag whose characteristic is drawn; its InstallCharacteristics must be calculated.
        /// </summary>
        public new Tag Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// A second tag drawn on the same graph, or null.
        /// </summary>
        public Tag OverlayTag
        {
            get { return _overlayTag; }
            set { _overlayTag = value; }
        }

        /// <summary>
        /// The project name shown in the title.
        /// </summary>
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }
        #endregion

        private void InstalledCharacteristicsForm_Load(object sender, EventArgs e)
        {
            InstallCharacteristics characteristics = _tag.InstallCharacteristics;
            c1Chart1.Header = string.IsNullOrEmpty(_projectName)
                ? string.Format("Tag {0}", _tag.TagInfo.Number)
                : string.Format("{0} - Tag {1}", _projectName, _tag.TagInfo.Number);
            AddSeries(_tag, Color.Blue);
            if (_overlayTag != null && !AddSeries(_overlayTag, Color.Red))
            {
                labelOverlay.Text = string.Format("Tag {0} has no installed characteristic calculated.", _overlayTag.TagInfo.Number);
            }

            textBoxModel.Text = Form1.SystemModelText(characteristics.Model);
            labelGainValue.Text = characteristics.Gain;
            labelGainRatioValue.Text = characteristics.GainRatio;
        }

        /// <summary>
        /// Adds the tag's curve; returns false when the tag has no curve.
        /// </summary>
        private bool AddSeries(Tag tag, Color color)
        {
            InstallCharacteristics characteristics = tag.InstallCharacteristics;
            if (characteristics == null || characteristics.InstallCharacteristicPoints == null
                || Array.TrueForAll(characteristics.InstallCharacteristicPoints, p => p == 0))
                return false;

            c1Chart1.Series.Add(CreateSeries(tag, color));
            return true;
        }

        /// <summary>
        /// The tag's curve as percent flow against percent stem position. For models One to
        /// Three point i is the stem position at (i + 1)% flow; for model Four it is the percent
        /// flow at (i + 1)% stem position.
        /// </summary>
        internal static ChartSeries CreateSeries(Tag tag, Color color)
        {
            InstallCharacteristics characteristics = tag.InstallCharacteristics;
            ChartSeries series = new ChartSeries();
            series.Label = string.Format("Tag {0}", tag.TagInfo.Number);
            series.LineColor = color;
            double[] points = characteristics.InstallCharacteristicPoints;
            for (int i = 0; i < points.Length; i++)
            {
                if (characteristics.Model == SystemModel.Four)
                    series.Points.Add(new PointF(i + 1, (float)points[i]));
                else
                    series.Points.Add(new PointF((float)points[i], i + 1));
            }
            return series;
        }
    }
}
