/*
 * Checks that ConditionData maps the fourteen grid rows to its properties. Set and Get must agree
 * on that layout for each solve-for mode and fluid. With outlet-pressure entry, row 3 shows an
 * outlet pressure while the drop is what is stored.
 */
using Xunit;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>ConditionData.Set and Get map the grid rows to values by solve-for mode, fluid and pressure entry.</summary>
    public class ConditionDataTests
    {
        [Theory]
        [InlineData(SolveFor.Cv, "Liquid", "FlowRate", "PressureDrop", "Cv", "IncipientPressureDrop")]
        [InlineData(SolveFor.FlowRate, "Gas", "Cv", "PressureDrop", "FlowRate", "PressureDropRatio")]
        [InlineData(SolveFor.PressureDrop, "Steam", "FlowRate", "Cv", "PressureDrop", "PressureDropRatio")]
        [InlineData(SolveFor.FlowRate, "Pulp Stock", "Cv", "PressureDrop", "FlowRate", "IncipientPressureDrop")]
        public void RowsMapToValuesBySolveForAndFluid(SolveFor solveFor, string fluid, string row1, string row3, string row8, string row12)
        {
            var tag = new Tag { SolveFor = solveFor };
            tag.Fluid.Type = fluid;
            // Index 0 is unused so that fields[row] names the property of each grid row. Rows 1,
            // 3, 8 and 12 change with mode and fluid; for Cv/Liquid, row 8 is Cv.
            string[] fields = { null, row1, "InletPressure", row3, "Temperature", "FluidConstant1", "FluidConstant2", "FluidConstant3",
                row8, "PositionOpen", "Velocity", "SpecialCondition", row12, "CriticalPressureDrop", "NoiseLevel" };
            for (int row = 1; row < 15; row++)
            {
                var data = new ConditionData();
                // Rows 11 and 14 hold text and the others numbers; row + 0.5 makes every value
                // distinct, so a mapping to the wrong property fails.
                object value = row == 11 || row == 14 ? (object)("text" + row) : row + 0.5;
                data.Set(row, tag, value);
                Assert.Equal(value, typeof(ConditionData).GetProperty(fields[row]).GetValue(data, null));
                Assert.Equal(value, data.Get(row, tag));
                Assert.Null(new ConditionData().Get(row, tag));
            }
        }

        [Fact]
        public void OutletPressureEntryStoresTheDrop()
        {
            var tag = new Tag { SolveFor = SolveFor.FlowRate, PressureEntry = PressureEntry.OutletPressure };
            var data = new ConditionData();
            // Inlet 100 with outlet 60 stores the drop 100 - 60 = 40, while Get of row 3 returns
            // the outlet 60. Setting row 3 to null leaves the drop at 40.
            data.Set(2, tag, 100.0);
            data.Set(3, tag, 60.0);
            Assert.Equal(40, data.PressureDrop);
            Assert.Equal(60.0, data.Get(3, tag));
            data.Set(3, tag, null);
            Assert.Equal(40, data.PressureDrop);
        }
    }
}
