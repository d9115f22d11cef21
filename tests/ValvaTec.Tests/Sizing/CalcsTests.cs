/*
 * Checks Calcs against hand-worked sizing numbers. Condition fills a Calcs with flow, pressures
 * and three fluid constants at 60 Deg. F with US-unit N constants. Position then runs the
 * intermediate steps in a fixed order: initial Cv, K, per-opening factors, fitting factors, then
 * the gas/steam or liquid branch. After that each test calls one final solve for Cv, flow or drop.
 * The last theory takes its constants from the units database instead, so one condition written in
 * different units must give the same Cv.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ValvaTec.Tests.Sizing
{
    /// <summary>Calcs against hand-worked examples of ANSI/ISA-75.01.01 for a line-size valve (Fp = 1, FL^2 0.81, Kc 0.5, xT 0.7).</summary>
    public class CalcsTests
    {
        /// <summary>
        /// Opened from the test output folder; DatabaseTests reuses this same instance, and the
        /// stock-factor and unit-constant lookups below query it.
        /// </summary>
        internal static readonly Database.AccessDatabase Units = new Database.AccessDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitsData.mdb"), "");

        /// <summary>
        /// Fixes the temperature at 60 Deg. F and the N constants at 1, 1, 1, 1, 890 and 1000.
        /// Steam is sized as a mass flow and every other fluid as volumetric. cv stays NaN when Cv
        /// is the unknown.
        /// </summary>
        static Calcs Condition(FluidTypes fluid, SolveFor solveFor, double flow, double p1, double dp, double fc1, double fc2, double fc3, double cv = double.NaN)
        {
            var calcs = new Calcs { FlowRate = flow, InletPress = p1, PressDrop = dp, Temperature = 60, FluidConst1 = fc1, FluidConst2 = fc2, FluidConst3 = fc3, Cv = cv };
            calcs.CalcTempAbsTempRank("Deg. F");
            calcs.CalcNConstants(1, 1, 1, 1, 890, 1000);
            return Position(calcs, fluid, solveFor, fluid == FluidTypes.Steam ? FlowRateType.Mass : FlowRateType.Volumetric);
        }

        static Calcs Position(Calcs calcs, FluidTypes fluid, SolveFor solveFor, FlowRateType type)
        {
            calcs.CalcInitCv(fluid, solveFor, type);
            calcs.CalcK(4, 4, 4);
            // All ten openings, 10 to 100, get FL^2 0.81, Kc 0.5 and xT 0.7, so the expected
            // numbers do not depend on the opening the Cv lands at. Same must return ten values to
            // match them.
            calcs.CalcPOF12KcXt(Enumerable.Range(1, 10).Select(i => 10.0 * i).ToArray(), Same(0.81), Same(0.5), Same(0.7));
            calcs.CalcFPFlpKcpXtp(4);
            // Gas and steam take the expansion-factor branch; liquid and pulp stock take the other
            // one.
            if (fluid == FluidTypes.Gas || fluid == FluidTypes.Steam)
                calcs.CalcYPdrCpd();
            else
                calcs.CalcFfIpdCpd();
            return calcs;
        }

        static double[] Same(double value)
        {
            return Enumerable.Repeat(value, 10).ToArray();
        }

        /// <summary>Water 100 gpm at 114.7 psia: Cv 100/sqrt(dp); cavitating past Kc (p1 - pv) 57.2; choked at FL^2 (p1 - FF pv) 92.7; flashing below pv.</summary>
        [Theory]
        [InlineData(25, "", 20.0)]
        [InlineData(60, "Cavitating", 12.910)]
        [InlineData(100, "Choked Flow", 10.386)]
        [InlineData(114.5, "Flashing", 10.386)]
        public void LiquidCvAndItsSpecialCondition(double dp, string condition, double cv)
        {
            // 114.696 psia is 100 psig plus the 14.696 gauge constant. Worked: dp 25 gives
            // 100/sqrt(25) = 20. dp 60 is past Kc(p1 - pv) = 0.5 x 114.436 = 57.22, so it is
            // Cavitating with 100/sqrt(60) = 12.910. dp 100 is past 92.70, so Cv is
            // 100/sqrt(92.70) = 10.386. dp 114.5 exceeds p1 - pv = 114.436, so it is Flashing with
            // that same Cv.
            Calcs calcs = Condition(FluidTypes.Liquid, SolveFor.Cv, 100, 114.696, dp, 1, 0.26, 3200.1);
            calcs.CalcLiquidCv(FlowRateType.Volumetric);
            Assert.Equal(cv, calcs.Cv, 3);
            Assert.Equal(condition, calcs.SpecialCondition);
            Assert.Equal(92.70, calcs.CriticalPressureDrop, 2);
            Assert.Equal(57.22, calcs.IncipientPressureDrop, 2);
        }

        /// <summary>Air 10,000 SCFH at 100 psia, 60 F: x 0.2, Y 0.905, Cv 4.14; past Fk xT 0.7 critical, Y 2/3.</summary>
        [Theory]
        [InlineData(20, 0.2, 0.9048, 4.1426, "")]
        [InlineData(80, 0.8, 0.6667, 3.0052, "Critical Flow")]
        public void GasCvWithExpansionFactor(double dp, double x, double y, double cv, string condition)
        {
            // Worked: x = 20/100 = 0.2, Fk = 1.4/1.4 = 1, and Y = 1 - 0.2/(3 x 0.7) = 0.9048. At
            // dp 80 the stored ratio stays 0.8, but Y uses the cap xT 0.7: Y = 1 - 0.7/2.1 = 2/3,
            // and the critical drop is 0.7 x 100 = 70.
            Calcs calcs = Condition(FluidTypes.Gas, SolveFor.Cv, 10000, 100, dp, 1, 1.4, 1);
            calcs.CalcGasCv(FlowRateType.Volumetric);
            Assert.Equal(x, calcs.PressureDropRatio, 4);
            Assert.Equal(y, calcs.Y, 4);
            Assert.Equal(cv, calcs.Cv, 4);
            Assert.Equal(condition, calcs.SpecialCondition);
            Assert.Equal(70, calcs.CriticalPressureDrop, 6);
        }

        /// <summary>Steam 1000 lb/h, 100 psia, 20 psi, v1 4.432, k 1.135: Y 0.8825, Cv 8.427; chemical stock at 3.4%: Kp 0.962 from the table, Cv 100/(0.962 x 5).</summary>
        [Fact]
        public void SteamAndPulpStockCv()
        {
            // Steam's Fk is 1.135/1.4 = 0.8107, so Y = 1 - 0.2/(3 x 0.8107 x 0.7) = 0.8825.
            Calcs steam = Condition(FluidTypes.Steam, SolveFor.Cv, 1000, 100, 20, 4.432, 1.135, double.NaN);
            steam.CalcSteamCv();
            Assert.Equal(0.8825, steam.Y, 4);
            Assert.Equal(8.4266, steam.Cv, 4);

            var tag = new Tag();
            tag.Fluid.Name = "Chemical";
            tag.Fluid.StockConsistency = "3.4";
            tag.Units.Flow = "GPM";
            Calcs stock = Condition(FluidTypes.Pulp_Stock, SolveFor.Cv, 100, 114.696, 25, 1, 0.26, 3200.1);
            // The lookup is given the tag with its fluid name, consistency and flow unit set
            // above. With Kp 0.962, Cv = 100/(0.962 x sqrt 25) = 20.790.
            DatabaseLookup.CalculateStockFactor(tag, stock, Units);
            Assert.Equal(0.962, stock.StockFactor, 6);
            stock.CalcStockCv(FlowRateType.Volumetric);
            Assert.Equal(20.790, stock.Cv, 3);
        }

        /// <summary>The Cv found gives its flow and its drop back, for liquid, gas and steam.</summary>
        [Fact]
        public void FlowAndPressureDropBackFromTheCv()
        {
            // Each solve starts with its unknown as NaN and with the Cv that the Cv tests found:
            // 20 for water, 4.1426 for air, 8.4266 for steam.
            Calcs liquid = Condition(FluidTypes.Liquid, SolveFor.FlowRate, double.NaN, 114.696, 25, 1, 0.26, 3200.1, 20);
            liquid.CalcLiquidFlow(FlowRateType.Volumetric);
            Assert.Equal(100, liquid.FlowRate, 6);
            liquid = Condition(FluidTypes.Liquid, SolveFor.PressureDrop, 100, 114.696, double.NaN, 1, 0.26, 3200.1, 20);
            liquid.CalcLiquidOrStockPressDrop(FlowRateType.Volumetric);
            Assert.Equal(25, liquid.PressDrop, 6);

            Calcs gas = Condition(FluidTypes.Gas, SolveFor.FlowRate, double.NaN, 100, 20, 1, 1.4, 1, 4.1426);
            gas.CalcGasFlowRate(FlowRateType.Volumetric);
            Assert.Equal(10000, gas.FlowRate, 0);
            gas = Condition(FluidTypes.Gas, SolveFor.PressureDrop, 10000, 100, double.NaN, 1, 1.4, 1, 4.1426);
            gas.CalcGasPressDrop(FlowRateType.Volumetric);
            Assert.Equal(20, gas.PressDrop, 2);
            Assert.Equal(0.9048, gas.Y, 4);

            Calcs steam = Condition(FluidTypes.Steam, SolveFor.PressureDrop, 1000, 100, double.NaN, 4.432, 1.135, double.NaN, 8.4266);
            steam.CalcSteamPressDrop();
            Assert.Equal(20, steam.PressDrop, 2);
        }

        /// <summary>Cv 4.1426 passes at most 13,785 SCFH at 100 psia (x 0.7, Y 2/3): more throws CalculationException.</summary>
        [Fact]
        public void GasPressureDropPastTheCriticalFlowThrows()
        {
            // At the cap, Cv 4.1426 carries about 13,785 SCFH, so no drop passes 14,000. ThrowsAny
            // also accepts subclasses, so the type name is compared to pin the exact type.
            Calcs gas = Condition(FluidTypes.Gas, SolveFor.PressureDrop, 14000, 100, double.NaN, 1, 1.4, 1, 4.1426);
            Exception error = Assert.ThrowsAny<Exception>(() => gas.CalcGasPressDrop(FlowRateType.Volumetric));
            Assert.Equal("CalculationException", error.GetType().Name);
            Assert.Contains("critical", error.Message);
        }

        /// <summary>The same liquid and gas conditions in other units, with the units database's constants, give the same Cv (mass units: N6 63.3).</summary>
        [Theory]
        [InlineData("Liquid", "GPM", "PSI", "Deg. F", 100, 114.696, 25, 60, 1, 20.0)]
        [InlineData("Liquid", "m3/hr", "kPa", "Deg. C", 22.7125, 790.801, 172.369, 15.556, 1, 20.0)]
        [InlineData("Liquid", "l/min", "bar", "Deg. F", 378.541, 7.90801, 1.72369, 60, 1, 20.0)]
        [InlineData("Liquid", "Lb/Hr", "PSI", "Deg. F", 50023, 114.696, 25, 60, 62.366, 20.01)]
        [InlineData("Liquid", "kg/hr", "kg/cm2", "Deg. C", 22689.9, 8.06393, 1.75767, 15.556, 999.02, 20.01)]
        [InlineData("Gas", "SCFH", "PSI", "Deg. F", 10000, 100, 20, 60, 1, 4.1426)]
        [InlineData("Gas", "Nm3/hr", "kPa", "Deg. C", 268.528, 689.476, 137.895, 15.556, 1, 4.1426)]
        [InlineData("Gas", "Lb/Hr", "PSI", "Deg. R", 763.8, 100, 20, 519.67, 1, 4.1426)]
        public void EveryUnitGivesTheSameCv(string fluid, string flowUnit, string pressureUnit, string temperatureUnit,
            double flow, double p1, double dp, double t, double fc1, double cv)
        {
            var tag = new Tag();
            tag.Fluid.Type = fluid;
            tag.Units.Flow = flowUnit;
            tag.Units.Pressure = pressureUnit;
            tag.Units.Temperature = temperatureUnit;
            tag.Units.Diameter = Diameter.IN;
            // The pressure constant is read first because the liquid's vapour and critical
            // pressures, given in psia, are divided by it into the row's pressure unit; kPa gives
            // 0.26/0.1450377 = 1.79.
            double pc = DatabaseLookup.PressureConstant(tag, Units);
            bool liquid = fluid == "Liquid";
            var calcs = new Calcs { FlowRate = flow, InletPress = p1, PressDrop = dp, Temperature = t, FluidConst1 = fc1,
                FluidConst2 = liquid ? 0.26 / pc : 1.4, FluidConst3 = liquid ? 3200.1 / pc : 1 };
            calcs.CalcTempAbsTempRank(temperatureUnit);
            calcs.CalcNConstants(DatabaseLookup.FlowConstant(tag, Units), DatabaseLookup.WeightConstant(tag, Units), pc,
                DatabaseLookup.TemperatureConstant(tag, Units), DatabaseLookup.N2Constant(tag, Units), DatabaseLookup.N5Constant(tag, Units));
            // The flow-rate type comes from the database, so the Lb/Hr and kg/hr rows take the
            // mass branches with density as the first fluid constant; they expect 20.01.
            FlowRateType type = DatabaseLookup.VolumeIndicator(tag, Units);
            Position(calcs, tag.Fluid.FluidType, SolveFor.Cv, type);
            if (liquid)
                calcs.CalcLiquidCv(type);
            else
                calcs.CalcGasCv(type);
            Assert.Equal(cv, calcs.Cv, 2);
        }
    }
}
