/*
 * Drives the main window's sizing grid as a user would, with Modals cancelling and recording each
 * warning box, to check which condition entries are refused and what the grid fills in itself.
 * Rows are condition fields (2 inlet pressure, 3 drop, 4 temperature, 5 to 7 fluid constants);
 * columns are the conditions.
 */
using System.Windows.Forms;
using Xunit;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>Job 9: the condition columns take numbers with ValidateEdit's messages and fill in the fluid constants.</summary>
    public class ConditionEntryTests
    {
        /// <summary>Refused entries show their messages; water at 60 F: G 1.000, pv 0.256, pc 3200.1; at 200 F 5 psig passes pv 11.5 psia; air: G 1, k 1.4, Z; saturated steam at 114.7 psia: 337.9 F, 3.88 ft3/lb.</summary>
        [Fact]
        public void InvalidEntriesAreRefusedAndFluidConstantsFilledIn()
        {
            // Modals is created before the form opens, so every message box shown during the test
            // is recorded; none has an answer queued, so each is cancelled.
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                // abc does not parse and 0 is no valid flow. 150 is refused as the drop because it
                // exceeds the inlet of 100 typed into row 2.
                Assert.False(SizingGrid.Type(form, 1, 2, "abc"));
                Assert.False(SizingGrid.Type(form, 1, 2, "0"));
                Assert.True(SizingGrid.Type(form, 1, 2, "100"));
                Assert.True(SizingGrid.Type(form, 2, 2, "100"));
                Assert.False(SizingGrid.Type(form, 3, 2, "150"));
                Assert.True(SizingGrid.Type(form, 3, 2, "25"));
                Assert.Equal(new[] {
                    "Warning: The value entered is an invalid format.\nPlease enter a valid number.",
                    "Warning: Flow Rate must be greater than 0.\nPlease enter a valid Flow Rate.",
                    "Warning: Pressure drop must be less than inlet pressure and absolute outlet pressure must be greater than 0.\nPlease enter a valid pressure drop." },
                    modals.Seen);
                // Column 2 is the first condition, so the accepted drop also reaches
                // CurrentTag.Conditions[0].
                Assert.Equal(100.0, SizingGrid.Of(form)[1, 2]);
                Assert.Equal(25.0, form.CurrentTag.Conditions[0].PressureDrop);

                // Entering the temperature makes the grid fill in water's constants in rows 5 to
                // 7.
                Assert.True(SizingGrid.Type(form, 4, 2, "60"));
                Assert.Equal(1.000, SizingGrid.Number(form, 5, 2), 3);
                Assert.Equal(0.2563, SizingGrid.Number(form, 6, 2), 2);
                Assert.Equal(3200.1, SizingGrid.Number(form, 7, 2), 1);
                Assert.Equal(0.2563, form.CurrentTag.Conditions[0].FluidConstant2, 2);
                SizingGrid.Type(form, 4, 3, "200");
                SizingGrid.Type(form, 3, 3, "2");
                Assert.True(SizingGrid.Type(form, 2, 3, "5"));

                FormDriver.Select(form, "comboBoxFluidType", "Gas");
                FormDriver.Select(form, "comboBoxFluidName", "Air");
                // Choosing another fluid clears the earlier flow entry.
                Assert.Null(SizingGrid.Of(form)[1, 2]);
                SizingGrid.Type(form, 4, 3, "60");
                SizingGrid.Type(form, 2, 3, "100");
                Assert.Equal(1.0, SizingGrid.Number(form, 5, 3), 3);
                Assert.Equal(1.4, SizingGrid.Number(form, 6, 3), 3);
                Assert.InRange(SizingGrid.Number(form, 7, 3), 0.99, 1.0);

                FormDriver.Select(form, "comboBoxFluidType", "Steam");
                FormDriver.Select(form, "comboBoxFluidName", "Saturated");
                SizingGrid.Type(form, 2, 4, "100");
                // The steam temperature follows from the 100 inlet. After a 20 drop, row 7 is row
                // 5 scaled by 114.696/94.696, inlet over outlet absolute pressure; retyping the
                // inlet keeps that relation.
                Assert.Equal(337.9, SizingGrid.Number(form, 4, 4), 0);
                Assert.InRange(SizingGrid.Number(form, 5, 4), 3.86, 3.91);
                Assert.Equal(1.135, SizingGrid.Number(form, 6, 4), 3);
                SizingGrid.Type(form, 3, 4, "20");
                Assert.Equal(SizingGrid.Number(form, 5, 4) * 114.696 / 94.696, SizingGrid.Number(form, 7, 4), 2);
                SizingGrid.Type(form, 2, 4, "100");
                Assert.Equal(SizingGrid.Number(form, 5, 4) * 114.696 / 94.696, SizingGrid.Number(form, 7, 4), 2);
                Assert.Equal(3, modals.Seen.Count);
            }
        }

        /// <summary>Enter and Tab store an entry through ValidateEdit, also in the last condition row; Esc cancels one.</summary>
        [Fact]
        public void EnterAndTabStoreAnEntryAndEscCancelsIt()
        {
            using (var modals = new Modals())
            using (Form1 form = FormDriver.Open())
            {
                // Row 7 is the last condition row, and Enter stores its entry too. Escape closes
                // the editor without storing 555 and leaves focus on the grid's view.
                Assert.True(SizingGrid.Type(form, 7, 2, "3000", Keys.Enter));
                Assert.False(SizingGrid.Type(form, 1, 2, "abc", Keys.Enter));
                Assert.True(SizingGrid.Type(form, 1, 2, "100", Keys.Tab));
                Assert.True(SizingGrid.Type(form, 1, 2, "555", Keys.Escape));
                Assert.True(FormDriver.Get<DataGridView>(SizingGrid.Of(form), "View").Focused);
                Assert.Equal(3000.0, SizingGrid.Of(form)[7, 2]);
                Assert.Equal(100.0, SizingGrid.Of(form)[1, 2]);
                Assert.Equal(new[] { "Warning: The value entered is an invalid format.\nPlease enter a valid number." }, modals.Seen);
            }
        }
    }
}
