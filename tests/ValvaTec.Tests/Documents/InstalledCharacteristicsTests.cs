/*
 * Checks the installed characteristics form and overlay, the flow-model choice and the gain
 * calculation. The form test sizes a tag, reads the form's model, gain and chart in a modal
 * callback, then copies the tag and overlays the original. The other tests call the form's
 * calculation methods by name through FormDriver. Model and Refused overwrite the current tag's
 * first four conditions, so each call sees the values left by the one before it, apart from what
 * Set rewrites.
 */
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using Xunit;

namespace ValvaTec.Tests.Documents
{
    /// <summary>Job 14: the installed characteristics form and the overlay; the flow model and gain rules.</summary>
    public class InstalledCharacteristicsTests
    {
        /// <summary>After sizing, the form shows model One, the gain and the curve; the overlay lists the other tag and draws both curves.</summary>
        [Fact]
        public void InstalledCharacteristicsShowModelGainAndCurveAndOverlayAnotherTag()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                SizedTag.Size(form, "BAW - Butterfly, Wafer Body", "4", SizedTag.Pumped);
                string model = null, gain = null, ratio = null;
                string[] series = null;
                int points = 0;
                modals.Then(f =>
                {
                    model = FormDriver.Get<TextBox>(f, "textBoxModel").Text;
                    gain = FormDriver.Get<Label>(f, "labelGainValue").Text;
                    ratio = FormDriver.Get<Label>(f, "labelGainRatioValue").Text;
                    C1Chart chart = FormDriver.Get<C1Chart>(f, "c1Chart1");
                    series = chart.Series.Select(s => s.Label).ToArray();
                    points = chart.Series[0].Points.Count;
                    return DialogResult.Cancel;
                });
                FormDriver.Click(form, "ribbonButtonInstalledCharacteristics_Click");
                InstallCharacteristics ic = form.CurrentTag.InstallCharacteristics;
                Assert.Equal(SystemModel.One, ic.Model);
                Assert.Equal(Constants.SystemModelText.ModelOne, model);
                // The gain must be positive, and the ratio, being steepest step over flattest
                // step, can be no less than 1.
                Assert.True(double.Parse(ic.Gain) > 0 && double.Parse(ic.GainRatio) >= 1, ic.Gain + " " + ic.GainRatio);
                Assert.Equal(ic.Gain, gain);
                Assert.Equal(ic.GainRatio, ratio);
                Assert.Equal(new[] { "Tag tag1" }, series);
                // The curve has 99 points, one for each slot of InstallCharacteristicPoints.
                Assert.Equal(99, points);

                modals.Then(f => { FormDriver.Set(f, "TagNumber", "tag2"); return DialogResult.OK; }).Then(DialogResult.Yes);
                FormDriver.Click(form, "ribbonButtonTagCopy_Click");
                // The copy becomes the current tag, so it is tag2's curve that is drawn first.
                Assert.Equal("tag2", form.CurrentTag.TagInfo.Number);
                object[] choices = null;
                modals.Then(f =>
                {
                    ListBox list = FormDriver.Get<ListBox>(f, "listBoxTags");
                    choices = list.Items.Cast<object>().ToArray();
                    list.SelectedItem = "tag1";
                    return DialogResult.OK;
                }).Then(f =>
                {
                    series = FormDriver.Get<C1Chart>(f, "c1Chart1").Series.Select(s => s.Label).ToArray();
                    return DialogResult.Cancel;
                });
                FormDriver.Click(form, "ribbonButtonCalcsOverlayInstalledChars_Click");
                // The overlay offers only the other tags, not the current one.
                Assert.Equal(new object[] { "tag1" }, choices);
                Assert.Equal(new[] { "Tag tag2", "Tag tag1" }, series);
                Assert.Equal(new[] { "InstalledCharacteristicsForm", "TagForm", "Modified Tag: Tag [tag1] has been modified. Save the tag before switching?",
                    "TagOverlaySelectionForm", "InstalledCharacteristicsForm" }, modals.Seen);
            }
        }

        /// <summary>Models One to Four from how inlet and outlet pressures move with flow; falling outlet, rising inlet, a repeated flow and one valid condition (by its numbers or its critical drop) are refused.</summary>
        [Fact]
        public void CalculateInstallCharacteristicChoosesTheFlowModelAndRefusesBadData()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                SizedTag.Size(form, "BAW - Butterfly, Wafer Body", "4", SizedTag.Pumped);
                Tag tag = form.CurrentTag;
                // Flow falls from the first condition to the last. Here the outlet pressure (inlet
                // minus drop) falls 80, 70, 50, 35 while the inlet rises: both pressures move,
                // giving One.
                Assert.Equal(SystemModel.One, Model(form, new double[] { 100, 110, 120, 125 }, new double[] { 20, 40, 70, 90 }));
                // The outlet stays at 50 while the inlet rises, giving Two. In the next case the
                // inlet stays at 120 while the outlet falls, giving Three; in the one after, both
                // stay fixed, giving Four.
                Assert.Equal(SystemModel.Two, Model(form, new double[] { 100, 110, 120, 125 }, new double[] { 50, 60, 70, 75 }));
                Assert.Equal(SystemModel.Three, Model(form, new double[] { 120, 120, 120, 120 }, new double[] { 40, 50, 70, 85 }));
                Assert.Equal(SystemModel.Four, Model(form, new double[] { 120, 120, 120, 120 }, new double[] { 60, 60, 60, 60 }));
                // These points come from the Four case just above, since Model leaves its result
                // on the tag.
                double[] four = tag.InstallCharacteristics.InstallCharacteristicPoints;
                Assert.Equal(98.9, four[98], 6);
                Assert.Equal(89.0, four[89], 6);

                // The inlet falls as flow falls, and this is refused.
                Assert.Contains("inlet pressure that is less than", Refused(form, new double[] { 120, 110, 100, 90 }, new double[] { 20, 40, 60, 80 }));
                // The outlet goes 40, 70, 90, 105, rising as flow falls, and this is refused.
                Assert.Contains("outlet pressure that is greater", Refused(form, new double[] { 100, 110, 120, 125 }, new double[] { 60, 40, 30, 20 }));
                // Condition 2 is given condition 1's flow so that two conditions share a flow; it
                // is set back afterwards.
                tag.Conditions[2].FlowRate = 300;
                Assert.Contains("same flow rate of [300]", Refused(form, new double[] { 100, 110, 110, 125 }, new double[] { 20, 40, 40, 90 }));
                tag.Conditions[2].FlowRate = 150;
                // With NaN flows only the first condition is usable, and at least two are
                // required.
                for (int i = 1; i < 4; i++)
                    tag.Conditions[i].FlowRate = double.NaN;
                Assert.Contains("At least two process conditions", Refused(form, new double[] { 100, 110, 120, 125 }, new double[] { 20, 40, 70, 90 }));
                // The flows stay NaN and the critical drops become NaN too; this is still refused
                // with the same message.
                for (int i = 1; i < 4; i++)
                    tag.Conditions[i].CriticalPressureDrop = double.NaN;
                Assert.Contains("At least two process conditions", Refused(form, new double[] { 100, 110, 120, 125 }, new double[] { 20, 40, 70, 90 }));
            }
        }

        /// <summary>Gain over the positions used and gain ratio, for model Four (flow by position) and models One to Three (position by flow).</summary>
        [Fact]
        public void CalculateGainIsTheAverageSlopeAndTheRatioOfSteepestToFlattestStep()
        {
            using (Form1 form = FormDriver.Open())
            {
                Tag tag = new Tag();
                tag.Conditions[0].PositionOpen = 20;
                tag.Conditions[2].PositionOpen = 80;
                tag.InstallCharacteristics = new InstallCharacteristics { Model = SystemModel.Four };
                // The point at index p stands for position p: 21²/100 = 4.41 at 20 and 81²/100 =
                // 65.61 at 80. The gain is (65.61 − 4.41) / 60 = 1.02. The steps grow from 0.43 to
                // 1.61 across that range, and 1.61 / 0.43 gives the ratio 3.74.
                for (int i = 0; i < 99; i++)
                    tag.InstallCharacteristics.InstallCharacteristicPoints[i] = (i + 1) * (i + 1) / 100.0;
                FormDriver.Call(form, "CalculateGain", tag);
                Assert.Equal("1.02", tag.InstallCharacteristics.Gain);
                Assert.Equal("3.74", tag.InstallCharacteristics.GainRatio);

                tag.Conditions[2].PositionOpen = 40;
                tag.InstallCharacteristics = new InstallCharacteristics { Model = SystemModel.One };
                // The points rise 0.5 per step, and for these models the gain is the inverse,
                // 2.00. All the steps are equal, so the ratio is 1.00.
                for (int i = 0; i < 99; i++)
                    tag.InstallCharacteristics.InstallCharacteristicPoints[i] = (i + 1) / 2.0;
                FormDriver.Call(form, "CalculateGain", tag);
                Assert.Equal("2.00", tag.InstallCharacteristics.Gain);
                Assert.Equal("1.00", tag.InstallCharacteristics.GainRatio);
            }
        }

        static SystemModel Model(Form1 form, double[] inlet, double[] drop)
        {
            // The pressures are written before the calculation, which reads them from the tag.
            Set(form.CurrentTag, inlet, drop);
            FormDriver.Call(form, "CalculateInstallCharacteristic", form.CurrentTag);
            return form.CurrentTag.InstallCharacteristics.Model;
        }

        static string Refused(Form1 form, double[] inlet, double[] drop)
        {
            Set(form.CurrentTag, inlet, drop);
            // Only an InstalledCharacteristicException counts as a refusal; any other exception
            // fails the test.
            return Assert.Throws<InstalledCharacteristicException>(() => FormDriver.Call(form, "CalculateInstallCharacteristic", form.CurrentTag)).Message;
        }

        static void Set(Tag tag, double[] inlet, double[] drop)
        {
            // Only the first four conditions are written, so both arrays need at least four
            // values.
            for (int i = 0; i < 4; i++)
            {
                tag.Conditions[i].InletPressure = inlet[i];
                tag.Conditions[i].PressureDrop = drop[i];
            }
        }
    }
}
