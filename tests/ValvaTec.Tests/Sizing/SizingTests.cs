/*
 * Drives a freshly opened main form through each of the three solve-for modes: it enters flow,
 * inlet pressure, pressure drop and temperature in grid rows 1 to 4, runs the sizing calculation
 * and compares rows 5 to 14 and the current tag against hand-worked values. Each test wraps the
 * form in a Modals scope and asserts that it saw nothing, so any dialog raised by the calculation
 * fails the test. The helpers keep the order the form needs: the valve style is set before the
 * size.
 */
using System;
using Xunit;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>Job 10: Calculate solves Cv, flow rate or pressure drop and fills rows 8 to 14.</summary>
    public class SizingTests
    {
        /// <summary>
        /// Style comes first because the size combo is disabled until a style is set, as the
        /// cascade test checks.
        /// </summary>
        static void ChooseValve(Form1 form, string style, string size)
        {
            FormDriver.Select(form, "comboBoxValveStyle", style);
            SizingGrid.Pick(form, "comboBoxValveSize", size);
        }

        /// <summary>
        /// Types the four inputs into column 2 of rows 1 to 4 and fails at once if the grid refuses
        /// a value; passing fewer than four arguments throws IndexOutOfRangeException.
        /// </summary>
        static void Enter(Form1 form, params string[] rows1To4)
        {
            for (int row = 1; row <= 4; row++)
                Assert.True(SizingGrid.Type(form, row, 2, rows1To4[row - 1]));
        }

        /// <summary>No size chosen: the 4 in BAW (800) is picked in the 6 in line; Cv 200/Fp, Fp 0.9585 (Sum K 0.463), 46% open, 25.5 ft/sec.</summary>
        [Fact]
        public void SolveCvForLiquidPicksTheValveSizeAndFillsTheResults()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                // The line is 6 in and no valve size is chosen, so the calculation must pick the
                // size itself; the 4 in answer is below line size.
                FormDriver.Select(form, "comboBoxInletPipeSize", "6.00");
                FormDriver.Select(form, "comboBoxValveStyle", "BAW - Butterfly, Wafer Body");
                Enter(form, "1000", "100", "25", "60");
                FormDriver.Click(form, "c1ButtonPerformSizingCalcs_Click");
                Assert.Empty(modals.Seen);

                Assert.Equal("4", form.ValveSize);
                Assert.Equal("Full", form.CurrentTag.Valve.TrimSize);
                Assert.Equal("800", form.ValveCv);
                // 1000 gpm at a 25 psi drop needs Cv 1000 / sqrt(25) = 200; divided by Fp 0.9585
                // that is about 208.66.
                Assert.InRange(SizingGrid.Number(form, 8, 2), 208.3, 208.7);
                Assert.InRange(SizingGrid.Number(form, 9, 2), 45.7, 46.3);
                // 1000 gpm × 0.002228 ft³/s per gpm over the 0.0873 sq ft of a 4 in bore gives
                // 25.53 ft/sec, so velocity is taken in the valve rather than in the 6 in pipe.
                Assert.Equal(25.53, SizingGrid.Number(form, 10, 2), 2);
                Assert.Equal("None", SizingGrid.Of(form)[11, 2]);
                double incipient = SizingGrid.Number(form, 12, 2), critical = SizingGrid.Number(form, 13, 2);
                // The 25 psi drop lies below the incipient drop, which matches the None regime,
                // and the critical drop stays below the 114.696 psia inlet (100 psig plus 14.696).
                Assert.True(25 < incipient && incipient < critical && critical < 114.696, incipient + " " + critical);
                Assert.InRange(double.Parse((string)SizingGrid.Of(form)[14, 2]), 50, 110);
                // Only column 2 gets results; column 3 of the calculated rows stays null.
                Assert.Null(SizingGrid.Of(form)[8, 3]);
            }
        }

        /// <summary>Air through Cv 100 of a line-size BAW 4 (30.625% open, xT 0.65625): Q = N7 Cv p1 Y sqrt(x/(T Z)); outlet velocity in the 4.026 in bore.</summary>
        [Fact]
        public void SolveFlowRateForGasFromTheThrottlingCv()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                FormDriver.Select(form, "comboBoxFluidType", "Gas");
                FormDriver.Select(form, "comboBoxFluidName", "Air");
                FormDriver.Select(form, "comboBoxInletPipeSize", "4.00");
                ChooseValve(form, "BAW - Butterfly, Wafer Body", "4");
                SizingGrid.Check(form, "ribbonCheckBoxSolveFor_Click", "ribbonCheckBoxSolveForFlowRate");
                Enter(form, "100", "100", "20", "60");
                FormDriver.Click(form, "ribbonButtonSizingCalculation_Click");
                Assert.Empty(modals.Seen);

                // p1 is the 100 psig inlet made absolute, so x = 20 / 114.696 ≈ 0.1744; z is read
                // back from row 7 rather than recomputed.
                double p1 = 114.696, x = 20 / p1, xT = 0.65625, z = SizingGrid.Number(form, 7, 2);
                // Expansion factor Y = 1 − 0.1744 / 1.969 ≈ 0.911.
                double y = 1 - x / (3 * xT);
                // 519.67 is 60 deg F in degrees Rankine, and 1360 is the N7 constant.
                double flow = 1360 * 100 * p1 * y * Math.Sqrt(x / (519.67 * z));
                // Compared as a ratio to 3 places, so the result must be within about 0.05% of the
                // hand value.
                Assert.Equal(1, SizingGrid.Number(form, 8, 2) / flow, 3);
                Assert.Equal(30.625, SizingGrid.Number(form, 9, 2), 2);
                Assert.Equal(x, SizingGrid.Number(form, 12, 2), 4);
                // The choked drop is xT times the absolute inlet: 0.65625 × 114.696 ≈ 75.27 psi.
                Assert.Equal(xT * p1, SizingGrid.Number(form, 13, 2), 2);
                double area = Math.PI / 4 * Math.Pow(4.026 / 12, 2);
                // Standard flow is converted to actual flow at the 94.696 psia outlet and from per
                // hour to per second, then divided by the area of the 4.026 in bore; the ratio is
                // checked to 2 places.
                Assert.Equal(1, SizingGrid.Number(form, 10, 2) / (flow * 14.696 / (p1 - 20) * z / 3600 / area), 2);
                // Gas leaves the cavitation text in row 11 empty.
                Assert.True(string.IsNullOrEmpty((string)SizingGrid.Of(form)[11, 2]));
                Assert.InRange(double.Parse((string)SizingGrid.Of(form)[14, 2]), 50, 130);
            }
        }

        /// <summary>Chemical stock at 3% (Kp 0.97), 970 gpm through Cv 100: dp = (1000/100)^2 G, past the incipient drop, so a cavitation regime.</summary>
        [Fact]
        public void SolvePressureDropForPulpStockFromTheThrottlingCv()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                FormDriver.Select(form, "comboBoxFluidType", "Pulp Stock");
                FormDriver.Select(form, "comboBoxFluidName", "Chemical");
                form.FluidStockConsistency = "3";
                FormDriver.Select(form, "comboBoxInletPipeSize", "4.00");
                ChooseValve(form, "BAW - Butterfly, Wafer Body", "4");
                SizingGrid.Check(form, "ribbonCheckBoxSolveFor_Click", "ribbonCheckBoxSolveForPressureDrop");
                Enter(form, "970", "150", "100", "60");
                FormDriver.Click(form, "ribbonButtonSizingCalculation_Click");
                Assert.Empty(modals.Seen);

                // Row 8 is the computed drop and row 5 the specific gravity G, so the drop must
                // equal 100 G.
                Assert.Equal(100 * SizingGrid.Number(form, 5, 2), SizingGrid.Number(form, 8, 2), 2);
                Assert.Equal(30.625, SizingGrid.Number(form, 9, 2), 2);
                // 970 × 0.002228009 ft³/s over the area of a 4 in circle is about 24.77 ft/sec.
                Assert.Equal(970 * 0.002228009 / (Math.PI / 4 * Math.Pow(4 / 12.0, 2)), SizingGrid.Number(form, 10, 2), 2);
                // The computed drop is also written to the tag's first condition, where it rounds
                // to 100 psi.
                Assert.Equal(100, form.CurrentTag.Conditions[0].PressureDrop, 0);
                Assert.True(SizingGrid.Number(form, 12, 2) < 100 && 100 < SizingGrid.Number(form, 13, 2));
                Assert.Contains((string)SizingGrid.Of(form)[11, 2], new[] { "Onset Cav", "Mild Cav", "Mod Cav", "Sev Cav" });
            }
        }
    }
}
