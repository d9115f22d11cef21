using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace ValvaTec
{
    /// <summary>
    /// The sizing engine for one condition of a tag: valve flow coefficient, flow rate or pressure
    /// drop by ANSI/ISA-75.01.01 (IEC 60534-2-1) for liquid, gas, steam and pulp stock, with the
    /// piping geometry factors, choked flow, velocity and predicted noise (IEC 60534-8-3 and 8-4,
    /// simplified), and the fluid constants of rows 5 to 7.
    /// </summary>
    /// <remarks>
    /// Values are held in the tag's units; the units database gives the conversions to the
    /// US customary base of the equations: flow * FlowConstant is gpm, lb/h or scfh (TPD: lb/h of
    /// fibre), pressure * PressureConstant is psi, absolute temperature (Rankine for Deg. F,
    /// Kelvin for Deg. C) * TemperatureConstant is degrees Rankine, a diameter * DiaConst is inches
    /// and a specific volume * WeightConstant is ft3/lb (WeightConstant is 1 for US customary flow
    /// units, whose velocities are in ft/sec, and 16.01846 for metric ones, in m/sec).
    /// The Cv is always the US flow coefficient; N2 and N5 are the standard's for inches or mm.
    /// </remarks>
    public class Calcs
    {
        #region Constants
        private const string Flashing = "Flashing";
        private const string ChokedFlow = "Choked Flow";
        private const string Cavitating = "Cavitating";
        private const string CriticalFlow = "Critical Flow";

        // The standard's numerical constants for gpm, lb/h, scfh, psi, lb/ft3 and degrees Rankine.
        private const double N1Base = 1.0;
        private const double N6Base = 63.3;
        private const double N7Base = 1360.0;
        private const double N8Base = 19.3;

        private const double AirMolecularWeight = 28.97;
        private const double SteamMolecularWeight = 18.015;
        private const double StandardPressurePsia = 14.696;
        private const double StandardTemperatureRankine = 519.67;
        private const double ScfPerLbMole = 379.49;
        private const double WaterDensityLbPerFt3 = 62.366;
        private const double LbPerHourPerGpmPerLbPerFt3 = 8.020833;
        private const double GpmFt3PerSecond = 0.002228009;
        private const double PsiToPascal = 6894.757;
        private const double InchToMeter = 0.0254;
        private const double FootToMeter = 0.3048;
        private const double LbPerHourToKgPerSecond = 1.259979e-4;
        private const double LbPerFt3ToKgPerM3 = 16.01846;
        private const double GasConstant = 8314.46;
        private const double SaturatedSteamK = 1.135;
        private const double SuperheatedSteamK = 1.3;
        private const double MaximumSaturatedPressurePsia = 1500.0;

        // Noise: speed of sound in water, steel pipe wall, surrounding air, acoustic efficiency
        // factors, and the attenuation of outlet pipe insulation per inch of thickness.
        private const double LiquidSoundSpeed = 1400.0;
        private const double PipeSoundSpeed = 5000.0;
        private const double PipeDensity = 7800.0;
        private const double AirSoundSpeed = 343.0;
        private const double AirDensity = 1.2;
        private const double LiquidAcousticFactor = -4.6;
        private const double GasAcousticFactor = -3.8;
        private const double LiquidStyleModifier = 0.5;
        private const double ThermalInsulationDbPerInch = 2.5;
        private const double AcousticalInsulationDbPerInch = 5.5;
        private const double MaximumInsulationInches = 4.0;
        #endregion

        #region Fields
        private double _flowConst = 1.0;
        private double _weightConst = 1.0;
        private double _pressureConst = 1.0;
        private double _n2 = 890.0;
        private double _n5 = 1000.0;
        private double _valveSize = double.NaN;
        private double _outletPipeSize = double.NaN;
        private double _temperatureRankine = double.NaN;
        private bool _isStock;
        // Mass flow (kg/s), inlet density (kg/m3) and molecular weight found by the velocity
        // step, for the noise that follows it.
        private double _massFlow = double.NaN;
        private double _density = double.NaN;
        private double _molecularWeight = double.NaN;
        #endregion

        #region Constructors
        /// <summary>
        /// A calculation with no condition: inputs are NaN until set (the initial Cv is 0, so the
        /// piping factors of a valve alone can be had).
        /// </summary>
        public Calcs()
        {
            Cv = double.NaN;
            InletPress = double.NaN;
            PressDrop = double.NaN;
            FlowRate = double.NaN;
            Temperature = double.NaN;
            FluidConst1 = double.NaN;
            FluidConst2 = double.NaN;
            FluidConst3 = double.NaN;
            Fp = 1.0;
            Y = 1.0;
            StockFactor = 1.0;
            SpecialCondition = string.Empty;
            NoiseLevel = string.Empty;
        }

        /// <summary>
        /// A calculation for the inputs of a condition.
        /// </summary>
        public Calcs(ConditionData conditionData)
            : this()
        {
            SetConditionData(conditionData);
        }
        #endregion

        #region Properties
        /// <summary>The Cv guess that positions the valve (percent open, F12, Kc, Xt, Fp).</summary>
        public double InitCv { get; set; }

        /// <summary>The flow coefficient: solved, or the throttling Cv when solving flow or drop.</summary>
        public double Cv { get; set; }

        /// <summary>Absolute inlet pressure.</summary>
        public double InletPress { get; set; }

        /// <summary>Pressure drop across the valve.</summary>
        public double PressDrop { get; set; }

        /// <summary>Flow rate, volumetric or mass as the flow unit says.</summary>
        public double FlowRate { get; set; }

        /// <summary>Flowing temperature in the tag's unit.</summary>
        public double Temperature { get; set; }

        /// <summary>Absolute temperature: Rankine for Deg. F and Deg. R, Kelvin for Deg. C and Deg. K.</summary>
        public double TemperatureAbsolute { get; set; }

        /// <summary>Liquid and stock: specific gravity (density for mass units); gas: specific gravity; steam: inlet specific volume.</summary>
        public double FluidConst1 { get; set; }

        /// <summary>Liquid and stock: vapor pressure (absolute); gas and steam: ratio of specific heats k.</summary>
        public double FluidConst2 { get; set; }

        /// <summary>Liquid and stock: critical pressure (absolute); gas: compressibility Z; steam: outlet specific volume.</summary>
        public double FluidConst3 { get; set; }

        /// <summary>Piping geometry factor.</summary>
        public double Fp { get; set; }

        /// <summary>Liquid pressure recovery factor squared (FL^2) at the valve's position.</summary>
        public double Fl2 { get; set; }

        /// <summary>Combined liquid pressure recovery and piping geometry factor FLP.</summary>
        private double Flp { get; set; }

        /// <summary>Incipient cavitation index at the valve's position.</summary>
        public double Kc { get; set; }

        /// <summary>Incipient cavitation index with attached fittings.</summary>
        private double Kcp { get; set; }

        /// <summary>Pressure differential ratio factor at choked flow, at the valve's position.</summary>
        public double Xt { get; set; }

        /// <summary>Pressure differential ratio factor with attached fittings (xTP).</summary>
        private double Xtp { get; set; }

        /// <summary>Liquid critical pressure ratio factor.</summary>
        private double Ff { get; set; }

        /// <summary>Gas expansion factor.</summary>
        public double Y { get; set; }

        /// <summary>Inlet reducer resistance coefficient.</summary>
        public double K1 { get; set; }

        /// <summary>Inlet Bernoulli coefficient.</summary>
        public double KB1 { get; set; }

        /// <summary>Sum of the reducer and Bernoulli coefficients (K1 + K2 + KB1 - KB2).</summary>
        public double SumK { get; set; }

        /// <summary>Liquid volumetric constant for the tag's units (Q = N1 Fp C sqrt(dp/G)).</summary>
        public double N1 { get; set; }

        /// <summary>Mass constant for the tag's units (W = N6 Fp C Y sqrt(x p1 rho1)).</summary>
        public double N6 { get; set; }

        /// <summary>Gas volumetric constant for the tag's units (Q = N7 Fp C p1 Y sqrt(x/(G T Z))).</summary>
        public double N7 { get; set; }

        /// <summary>Gas mass constant for the tag's units (W = N8 Fp C p1 Y sqrt(x M/(T Z))).</summary>
        public double N8 { get; set; }

        /// <summary>Pulp stock factor Kp: stock flow over water flow at the same Cv and drop.</summary>
        public double StockFactor { get; set; }

        /// <summary>Pulp stock consistency, percent.</summary>
        private double Consistency { get; set; }

        /// <summary>Percent open.</summary>
        public double PositionOpen { get; set; }

        /// <summary>Valve inlet velocity (liquid, stock) or outlet pipe velocity (gas, steam).</summary>
        public double Velocity { get; set; }

        /// <summary>Flashing, choked, cavitating or critical flow; empty when none.</summary>
        public string SpecialCondition { get; set; }

        /// <summary>Pressure drop ratio x = dp / p1.</summary>
        public double PressureDropRatio { get; set; }

        /// <summary>Choked (critical) pressure drop.</summary>
        public double CriticalPressureDrop { get; set; }

        /// <summary>Pressure drop of incipient cavitation.</summary>
        public double IncipientPressureDrop { get; set; }

        /// <summary>Predicted A-weighted noise 1 m from the outlet pipe, dBA, as text.</summary>
        public string NoiseLevel { get; set; }
        #endregion

        #region Inputs and Units
        /// <summary>
        /// Takes the inputs of a condition.
        /// </summary>
        public void SetConditionData(ConditionData conditionData)
        {
            FlowRate = conditionData.FlowRate;
            Cv = conditionData.Cv;
            InletPress = conditionData.InletPressure;
            PressDrop = conditionData.PressureDrop;
            Temperature = conditionData.Temperature;
            FluidConst1 = conditionData.FluidConstant1;
            FluidConst2 = conditionData.FluidConstant2;
            FluidConst3 = conditionData.FluidConstant3;
        }

        /// <summary>
        /// Sets N1, N6, N7 and N8 for the tag's units from the units database's constants, and keeps
        /// the constants and the diameter unit's N2 and N5 for the steps that follow.
        /// </summary>
        public void CalcNConstants(double flowConst, double weightConst, double pressureConst, double temperatureConst, double n2, double n5)
        {
            _flowConst = flowConst;
            _weightConst = weightConst;
            _pressureConst = pressureConst;
            _n2 = n2;
            _n5 = n5;
            N1 = N1Base * Math.Sqrt(pressureConst) / flowConst;
            N6 = N6Base * Math.Sqrt(pressureConst / weightConst) / flowConst;
            N7 = N7Base * pressureConst / (flowConst * Math.Sqrt(temperatureConst));
            N8 = N8Base * pressureConst / (flowConst * Math.Sqrt(temperatureConst));
        }

        /// <summary>
        /// Sets the absolute temperature (and the Rankine temperature) from Temperature.
        /// </summary>
        public void CalcTempAbsTempRank(string unit)
        {
            TemperatureAbsolute = CalcTempAbs(unit, Temperature);
            _temperatureRankine = CalcTempRank(unit, Temperature);
        }

        /// <summary>
        /// A temperature in the unit ("Deg. F", "Deg. C", "Deg. K", "Deg. R", any case) in degrees Rankine.
        /// </summary>
        public double CalcTempRank(string unit, double t)
        {
            switch (Scale(unit))
            {
                case 'F': return t + 459.67;
                case 'C': return (t + 273.15) * 1.8;
                case 'K': return t * 1.8;
                default: return t;
            }
        }

        /// <summary>
        /// A temperature in the unit on its absolute scale (Rankine or Kelvin).
        /// </summary>
        public double CalcTempAbs(string unit, double t)
        {
            switch (Scale(unit))
            {
                case 'F': return t + 459.67;
                case 'C': return t + 273.15;
                default: return t;
            }
        }

        /// <summary>
        /// The outlet pressure in the entered terms (dif) and absolute (outletAbs), from the inlet
        /// pressure, the drop and the gauge constant (0 for absolute entry).
        /// </summary>
        public void CalcPressureAbs(double p1, double dp, out double dif, out double outletAbs, double gaugeConst)
        {
            dif = p1 - dp;
            outletAbs = p1 + gaugeConst - dp;
        }

        private static char Scale(string unit)
        {
            string text = (unit ?? string.Empty).Trim().ToUpperInvariant();
            return text.Length == 0 ? 'R' : text[text.Length - 1];
        }

        private static double FromRankine(string unit, double rankine)
        {
            switch (Scale(unit))
            {
                case 'F': return rankine - 459.67;
                case 'C': return rankine / 1.8 - 273.15;
                case 'K': return rankine / 1.8;
                default: return rankine;
            }
        }
        #endregion

        #region Checks
        /// <summary>
        /// True when every input of the condition (rows 1 to 7) is blank or zero.
        /// </summary>
        public bool AreAllInputFieldsZero(SolveFor solveFor)
        {
            double[] inputs = { solveFor == SolveFor.FlowRate ? Cv : FlowRate, InletPress,
                solveFor == SolveFor.PressureDrop ? Cv : PressDrop, Temperature, FluidConst1, FluidConst2, FluidConst3 };
            foreach (double value in inputs)
            {
                if (!double.IsNaN(value) && value != 0.0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when every input the sizing needs is present: the two known of Cv, flow rate and
        /// drop, inlet pressure, an absolute temperature above zero and the fluid constants (a
        /// liquid's vapor pressure may be zero; steam needs no outlet specific volume).
        /// </summary>
        public bool AreInputFieldsValid(SolveFor solveFor, FluidTypes fluidType)
        {
            bool known = solveFor == SolveFor.Cv ? IsPositive(FlowRate) && IsPositive(PressDrop)
                : solveFor == SolveFor.FlowRate ? IsPositive(Cv) && IsPositive(PressDrop)
                : IsPositive(FlowRate) && IsPositive(Cv);
            bool liquid = fluidType == FluidTypes.Liquid || fluidType == FluidTypes.Pulp_Stock;
            return known && IsPositive(InletPress) && !double.IsNaN(Temperature) && TemperatureAbsolute > 0
                && IsPositive(FluidConst1)
                && (liquid ? FluidConst2 >= 0 : IsPositive(FluidConst2))
                && (fluidType == FluidTypes.Steam || IsPositive(FluidConst3));
        }

        /// <summary>
        /// True when fluid constant n (1 to 3) is a number above zero.
        /// </summary>
        public bool AreFluidConstsValid(int n)
        {
            return IsPositive(n == 1 ? FluidConst1 : n == 2 ? FluidConst2 : FluidConst3);
        }

        /// <summary>
        /// Clears the solved value and the results of a condition that cannot be calculated.
        /// </summary>
        public void ClearCalcVars(SolveFor solveFor, FluidTypes fluidType)
        {
            if (solveFor == SolveFor.Cv)
                Cv = double.NaN;
            else if (solveFor == SolveFor.FlowRate)
                FlowRate = double.NaN;
            else
                PressDrop = double.NaN;
            if (fluidType == FluidTypes.Gas || fluidType == FluidTypes.Steam)
                PressureDropRatio = double.NaN;
            else
                IncipientPressureDrop = double.NaN;
            PositionOpen = double.NaN;
            Velocity = double.NaN;
            CriticalPressureDrop = double.NaN;
            SpecialCondition = string.Empty;
            NoiseLevel = string.Empty;
        }

        private static bool IsPositive(double value)
        {
            return value > 0.0;
        }
        #endregion

        #region Valve and Piping
        /// <summary>
        /// The Cv without piping effects or choking (Fp = 1, Y = 1): a lower bound of the required
        /// Cv. Sets InitCv and returns it; when not solving for Cv it is the throttling Cv.
        /// </summary>
        public double CalcInitCv(FluidTypes fluidType, SolveFor solveFor, FlowRateType flowRateType)
        {
            if (solveFor != SolveFor.Cv)
            {
                InitCv = Cv;
                return InitCv;
            }
            double x = PressDrop / InletPress;
            switch (fluidType)
            {
                case FluidTypes.Gas:
                    InitCv = FlowRate / GasFlowPerCv(flowRateType, 1.0, 1.0, x);
                    break;
                case FluidTypes.Steam:
                    InitCv = FlowRate / SteamFlowPerCv(1.0, 1.0, x);
                    break;
                case FluidTypes.Pulp_Stock:
                    InitCv = FlowRate / StockFlowPerCv(flowRateType, 1.0, PressDrop);
                    break;
                default:
                    InitCv = FlowRate / LiquidFlowPerCv(flowRateType, 1.0, PressDrop);
                    break;
            }
            return InitCv;
        }

        /// <summary>
        /// The reducer coefficients K1, K2 and Bernoulli coefficients KB1, KB2 of the valve in its
        /// inlet and outlet pipes (all in one unit), and SumK.
        /// </summary>
        public void CalcK(double valveSize, double inletPipe, double outletPipe)
        {
            _valveSize = valveSize;
            _outletPipeSize = outletPipe;
            double inletRatio = Math.Pow(valveSize / inletPipe, 2);
            double outletRatio = Math.Pow(valveSize / outletPipe, 2);
            K1 = 0.5 * Math.Pow(1 - inletRatio, 2);
            KB1 = 1 - inletRatio * inletRatio;
            double k2 = Math.Pow(1 - outletRatio, 2);
            double kb2 = 1 - outletRatio * outletRatio;
            SumK = K1 + k2 + KB1 - kb2;
        }

        /// <summary>
        /// The percent open at which the valve's Cv curve (10% to 100% travel, linear from zero
        /// below 10%) gives InitCv, and the valve's F12, Kc and Xt there.
        /// </summary>
        public void CalcPOF12KcXt(double[] cv, double[] f12, double[] kc, double[] xt)
        {
            int last = cv.Length - 1;
            if (InitCv <= cv[0])
            {
                PositionOpen = 10.0 * InitCv / cv[0];
                Fl2 = f12[0];
                Kc = kc[0];
                Xt = xt[0];
            }
            else if (InitCv >= cv[last])
            {
                PositionOpen = 10.0 * (last + 1);
                Fl2 = f12[last];
                Kc = kc[last];
                Xt = xt[last];
            }
            else
            {
                int i = 0;
                while (i < last - 1 && InitCv > cv[i + 1])
                    i++;
                double f = (InitCv - cv[i]) / (cv[i + 1] - cv[i]);
                PositionOpen = 10.0 * (i + 1 + f);
                Fl2 = f12[i] + f * (f12[i + 1] - f12[i]);
                Kc = kc[i] + f * (kc[i + 1] - kc[i]);
                Xt = xt[i] + f * (xt[i + 1] - xt[i]);
            }
        }

        /// <summary>
        /// The piping geometry factor Fp, FLP, Kc with fittings and xTP for InitCv and the valve size.
        /// </summary>
        public void CalcFPFlpKcpXtp(double valveSize)
        {
            double c = InitCv / (valveSize * valveSize);
            double c2 = c * c;
            double inletK = K1 + KB1;
            Fp = 1.0 / Math.Sqrt(1.0 + SumK / _n2 * c2);
            Flp = Fl2 > 0 ? Math.Sqrt(Fl2) / Math.Sqrt(1.0 + Fl2 / _n2 * inletK * c2) : 0.0;
            Kcp = Fl2 > 0 ? Kc * Flp * Flp / (Fp * Fp * Fl2) : Kc;
            Xtp = Xt / (Fp * Fp) / (1.0 + Xt * inletK / _n5 * c2);
        }

        /// <summary>
        /// Liquids and stock: FF, the incipient cavitation drop Kcp (p1 - pv) and the choked drop
        /// (FLP/Fp)^2 (p1 - FF pv).
        /// </summary>
        public void CalcFfIpdCpd()
        {
            double pv = FluidConst2;
            Ff = FluidConst3 > 0 ? 0.96 - 0.28 * Math.Sqrt(pv / FluidConst3) : 0.96;
            IncipientPressureDrop = Kcp * (InletPress - pv);
            CriticalPressureDrop = Math.Pow(Flp / Fp, 2) * (InletPress - Ff * pv);
        }

        /// <summary>
        /// Gas and steam: the pressure drop ratio x, the expansion factor Y (Fk = k / 1.4, x limited
        /// to Fk xTP) and the critical drop Fk xTP p1.
        /// </summary>
        public void CalcYPdrCpd()
        {
            double xChoked = ChokedRatio();
            double x = PressDrop / InletPress;
            PressureDropRatio = x;
            CriticalPressureDrop = xChoked * InletPress;
            Y = 1.0 - Math.Min(x, xChoked) / (3.0 * xChoked);
            SpecialCondition = x >= xChoked ? CriticalFlow : string.Empty;
        }

        private double ChokedRatio()
        {
            return FluidConst2 / 1.4 * Xtp;
        }

        private double EffectiveRatio()
        {
            return Math.Min(PressDrop / InletPress, ChokedRatio());
        }

        private double EffectiveDrop(double pressureDrop)
        {
            return CriticalPressureDrop > 0 ? Math.Min(pressureDrop, CriticalPressureDrop) : pressureDrop;
        }

        private void SetLiquidCondition()
        {
            PressureDropRatio = PressDrop / InletPress;
            if (InletPress - PressDrop <= FluidConst2)
                SpecialCondition = Flashing;
            else if (CriticalPressureDrop > 0 && PressDrop >= CriticalPressureDrop)
                SpecialCondition = ChokedFlow;
            else if (IncipientPressureDrop > 0 && PressDrop >= IncipientPressureDrop)
                SpecialCondition = Cavitating;
            else
                SpecialCondition = string.Empty;
        }
        #endregion

        #region Sizing
        /// <summary>
        /// Liquid Cv for the flow rate and drop (the drop limited to the choked drop).
        /// </summary>
        public void CalcLiquidCv(FlowRateType flowRateType)
        {
            Cv = FlowRate / LiquidFlowPerCv(flowRateType, Fp, EffectiveDrop(PressDrop));
            SetLiquidCondition();
        }

        /// <summary>
        /// Gas Cv for the flow rate and drop.
        /// </summary>
        public void CalcGasCv(FlowRateType flowRateType)
        {
            Cv = FlowRate / GasFlowPerCv(flowRateType, Fp, Y, EffectiveRatio());
        }

        /// <summary>
        /// Steam Cv for the mass flow rate and drop.
        /// </summary>
        public void CalcSteamCv()
        {
            Cv = FlowRate / SteamFlowPerCv(Fp, Y, EffectiveRatio());
        }

        /// <summary>
        /// Pulp stock Cv: the water Cv over the stock factor.
        /// </summary>
        public void CalcStockCv(FlowRateType flowRateType)
        {
            Cv = FlowRate / StockFlowPerCv(flowRateType, Fp, EffectiveDrop(PressDrop));
            SetLiquidCondition();
        }

        /// <summary>
        /// Liquid flow rate through the throttling Cv.
        /// </summary>
        public void CalcLiquidFlow(FlowRateType flowRateType)
        {
            FlowRate = Cv * LiquidFlowPerCv(flowRateType, Fp, EffectiveDrop(PressDrop));
            SetLiquidCondition();
        }

        /// <summary>
        /// Gas flow rate through the throttling Cv.
        /// </summary>
        public void CalcGasFlowRate(FlowRateType flowRateType)
        {
            FlowRate = Cv * GasFlowPerCv(flowRateType, Fp, Y, EffectiveRatio());
        }

        /// <summary>
        /// Steam mass flow rate through the throttling Cv.
        /// </summary>
        public void CalcSteamFlow()
        {
            FlowRate = Cv * SteamFlowPerCv(Fp, Y, EffectiveRatio());
        }

        /// <summary>
        /// Pulp stock flow rate through the throttling Cv.
        /// </summary>
        public void CalcStockFlow(FlowRateType flowRateType)
        {
            FlowRate = Cv * StockFlowPerCv(flowRateType, Fp, EffectiveDrop(PressDrop));
            SetLiquidCondition();
        }

        /// <summary>
        /// The drop that passes the flow rate through the throttling Cv (stock once CalcStockFactor
        /// has run); a drop above the choked drop is returned as it is and reported as choked.
        /// </summary>
        public void CalcLiquidOrStockPressDrop(FlowRateType flowRateType)
        {
            double perCv = _isStock ? StockFlowPerCv(flowRateType, Fp, 1.0) : LiquidFlowPerCv(flowRateType, Fp, 1.0);
            PressDrop = Math.Pow(FlowRate / (Cv * perCv), 2);
            SetLiquidCondition();
        }

        /// <summary>
        /// The drop that passes the gas flow rate through the throttling Cv. Throws
        /// CalculationException when the flow exceeds the critical flow of that Cv.
        /// </summary>
        public void CalcGasPressDrop(FlowRateType flowRateType)
        {
            PressDrop = SolveRatio(FlowRate / (Cv * GasFlowPerCv(flowRateType, Fp, 1.0, 1.0))) * InletPress;
            CalcYPdrCpd();
        }

        /// <summary>
        /// The drop that passes the steam flow rate through the throttling Cv. Throws
        /// CalculationException when the flow exceeds the critical flow of that Cv.
        /// </summary>
        public void CalcSteamPressDrop()
        {
            PressDrop = SolveRatio(FlowRate / (Cv * SteamFlowPerCv(Fp, 1.0, 1.0))) * InletPress;
            CalcYPdrCpd();
        }

        /// <summary>
        /// The pulp stock factor interpolated between the factors at the whole consistencies below
        /// (upperFactor) and above (lowerFactor, at nextPercent); the flow unit does not change it.
        /// </summary>
        public void CalcStockFactor(string flowUnit, double consistency, double nextPercent, double lowerFactor, double upperFactor)
        {
            _isStock = true;
            Consistency = consistency;
            StockFactor = lowerFactor + (upperFactor - lowerFactor) * (nextPercent - consistency);
        }

        // Flow through a Cv of 1 at the given factors: the equations of the standard, rearranged.
        private double LiquidFlowPerCv(FlowRateType flowRateType, double fp, double pressureDrop)
        {
            return flowRateType == FlowRateType.Mass
                ? N6 * fp * Math.Sqrt(pressureDrop * FluidConst1)
                : N1 * fp * Math.Sqrt(pressureDrop / FluidConst1);
        }

        private double StockFlowPerCv(FlowRateType flowRateType, double fp, double pressureDrop)
        {
            // Mass flow of stock is TPD of fibre: the water gpm that carries it at the consistency.
            double n1 = flowRateType == FlowRateType.Mass ? N1Base * Math.Sqrt(_pressureConst) / StockGpmPerFlowUnit() : N1;
            return StockFactor * n1 * fp * Math.Sqrt(pressureDrop / FluidConst1);
        }

        private double StockGpmPerFlowUnit()
        {
            return _flowConst / (Consistency / 100.0) / (LbPerHourPerGpmPerLbPerFt3 * WaterDensityLbPerFt3 * FluidConst1);
        }

        private double GasFlowPerCv(FlowRateType flowRateType, double fp, double y, double x)
        {
            double tz = TemperatureAbsolute * FluidConst3;
            return flowRateType == FlowRateType.Mass
                ? N8 * fp * InletPress * y * Math.Sqrt(x * AirMolecularWeight * FluidConst1 / tz)
                : N7 * fp * InletPress * y * Math.Sqrt(x / (FluidConst1 * tz));
        }

        private double SteamFlowPerCv(double fp, double y, double x)
        {
            return N6 * fp * y * Math.Sqrt(x * InletPress / FluidConst1);
        }

        /// <summary>
        /// The pressure drop ratio x at which Y(x) sqrt(x) equals the target, Y = 1 - x / (3 Fk xTP);
        /// Y sqrt(x) rises to its largest, 2/3 sqrt(Fk xTP), at the choked ratio.
        /// </summary>
        private double SolveRatio(double target)
        {
            double xChoked = ChokedRatio();
            if (!(target <= 2.0 / 3.0 * Math.Sqrt(xChoked)))
            {
                throw new CalculationException(string.Format(
                    "The flow rate cannot pass the throttling Cv of {0:0.##}: the flow becomes critical at a pressure drop of {1:0.##}.",
                    Cv, xChoked * InletPress));
            }
            double low = 0.0, high = xChoked;
            for (int i = 0; i < 60; i++)
            {
                double x = (low + high) / 2.0;
                if ((1.0 - x / (3.0 * xChoked)) * Math.Sqrt(x) < target)
                    low = x;
                else
                    high = x;
            }
            return (low + high) / 2.0;
        }
        #endregion

        #region Velocity
        /// <summary>
        /// Liquid or stock velocity in the valve inlet (the valve size bore), in the flow unit's
        /// velocity unit (nv per ft/sec); TPD is fibre at the consistency.
        /// </summary>
        public void CalcLiquidVel(FlowRateType flowRateType, double nv, double flowConst, double weightConst, double diaConst,
            double valveSize, FluidTypes fluidType, string flowUnit, string consistency)
        {
            double gpm;
            double densityLbPerFt3 = WaterDensityLbPerFt3 * FluidConst1;
            if (fluidType == FluidTypes.Pulp_Stock && string.Equals(flowUnit, "TPD", StringComparison.OrdinalIgnoreCase))
            {
                double percent;
                if (double.TryParse(consistency, out percent))
                    Consistency = percent;
                gpm = FlowRate * flowConst / (Consistency / 100.0) / (LbPerHourPerGpmPerLbPerFt3 * densityLbPerFt3);
            }
            else if (flowRateType == FlowRateType.Mass)
            {
                densityLbPerFt3 = FluidConst1 / weightConst;
                gpm = FlowRate * flowConst / (LbPerHourPerGpmPerLbPerFt3 * densityLbPerFt3);
            }
            else
            {
                gpm = FlowRate * flowConst;
            }
            double diameterFt = valveSize * diaConst / 12.0;
            Velocity = gpm * GpmFt3PerSecond / (Math.PI / 4.0 * diameterFt * diameterFt) * nv;
            _density = densityLbPerFt3 * LbPerFt3ToKgPerM3;
            _massFlow = gpm * GpmFt3PerSecond * FootToMeter * FootToMeter * FootToMeter * _density;
        }

        /// <summary>
        /// Gas velocity in the outlet pipe (inside diameter from its outside diameter and wall) at
        /// the outlet pressure.
        /// </summary>
        public void CalcGasVel(FlowRateType flowRateType, double outletDiameter, double outletThickness, double flowConst,
            double tempConst, double presConst, double diaConst)
        {
            _molecularWeight = AirMolecularWeight * FluidConst1;
            double rankine = TemperatureAbsolute * tempConst;
            _temperatureRankine = rankine;
            double scfh = flowRateType == FlowRateType.Mass
                ? FlowRate * flowConst / _molecularWeight * ScfPerLbMole
                : FlowRate * flowConst;
            double outletPsia = (InletPress - PressDrop) * presConst;
            double ft3PerHour = scfh * StandardPressurePsia / outletPsia * rankine / StandardTemperatureRankine * FluidConst3;
            Velocity = ft3PerHour / 3600.0 / PipeAreaFt2(outletDiameter, outletThickness, diaConst) * VelocityFactor(_weightConst);
            _massFlow = scfh / ScfPerLbMole * _molecularWeight * LbPerHourToKgPerSecond;
            _density = InletPress * presConst * PsiToPascal * _molecularWeight / (FluidConst3 * GasConstant * rankine / 1.8);
        }

        /// <summary>
        /// Steam velocity in the outlet pipe from the outlet specific volume (or, when it is
        /// missing, the inlet one scaled by the pressure ratio).
        /// </summary>
        public void CalcSteamVel(double flowConst, double weightConst, double tempConst, double outletDiameter,
            double outletThickness, double diaConst)
        {
            _molecularWeight = SteamMolecularWeight;
            double outletVolume = AreFluidConstsValid(3) ? FluidConst3 : FluidConst1 * InletPress / (InletPress - PressDrop);
            double lbPerHour = FlowRate * flowConst;
            Velocity = lbPerHour * outletVolume * weightConst / 3600.0 / PipeAreaFt2(outletDiameter, outletThickness, diaConst)
                * VelocityFactor(weightConst);
            _massFlow = lbPerHour * LbPerHourToKgPerSecond;
            _density = LbPerFt3ToKgPerM3 / (FluidConst1 * weightConst);
            _temperatureRankine = TemperatureAbsolute * tempConst;
        }

        private static double PipeAreaFt2(double outsideDiameter, double wall, double diaConst)
        {
            double insideFt = (outsideDiameter - 2.0 * wall) * diaConst / 12.0;
            return Math.PI / 4.0 * insideFt * insideFt;
        }

        /// <summary>
        /// Velocity units per ft/sec: m/sec for the metric flow units (WeightConstant other than 1).
        /// </summary>
        private static double VelocityFactor(double weightConst)
        {
            return Math.Abs(weightConst - 1.0) < 1e-6 ? 1.0 : FootToMeter;
        }
        #endregion

        #region Noise
        /// <summary>
        /// Hydrodynamic noise (IEC 60534-8-4) of a liquid or stock after CalcLiquidVel, through the
        /// outlet pipe wall (nominal outlet size as its bore) and insulation.
        /// </summary>
        public void CalcHydNoise(double presConst, double outletThickness, double diaConst,
            OutletPipeInsulationType insulationType, double insulationThickness)
        {
            double toPascal = presConst * PsiToPascal;
            double p1 = InletPress * toPascal;
            double pv = FluidConst2 * toPascal;
            double fl = Flp > 0 ? Flp / Fp : Math.Sqrt(Fl2);
            double level = HydrodynamicNoise(_massFlow, p1, PressDrop * toPascal, pv, _density, fl, Cv, LiquidStyleModifier,
                _valveSize * diaConst * InchToMeter, _outletPipeSize * diaConst * InchToMeter, outletThickness * diaConst * InchToMeter);
            SetNoiseLevel(level, insulationType, insulationThickness * diaConst);
        }

        /// <summary>
        /// Aerodynamic noise (IEC 60534-8-3) of a gas or steam after CalcGasVel or CalcSteamVel,
        /// through the outlet pipe wall and insulation; the valve style gives the style modifier Fd (the
        /// trim style and characteristic do not change the simplified method).
        /// </summary>
        public void CalcArdNoise(double outletDiameter, double outletThickness, double diaConst, double presConst,
            OutletPipeInsulationType insulationType, double insulationThickness, string style, string trimStyle, string trimChar)
        {
            double toPascal = presConst * PsiToPascal;
            double fl = Flp > 0 ? Flp / Fp : Math.Sqrt(Fl2);
            double level = AerodynamicNoise(_massFlow, InletPress * toPascal, (InletPress - PressDrop) * toPascal, _temperatureRankine / 1.8,
                _density, FluidConst2, _molecularWeight, Cv, StyleModifier(style), fl, _valveSize * diaConst * InchToMeter,
                (outletDiameter - 2.0 * outletThickness) * diaConst * InchToMeter, outletThickness * diaConst * InchToMeter);
            SetNoiseLevel(level, insulationType, insulationThickness * diaConst);
        }

        /// <summary>
        /// Valve style modifier Fd at full travel, by style: butterfly, ball, eccentric plug, globe.
        /// </summary>
        private static double StyleModifier(string style)
        {
            switch ((style ?? string.Empty).ToUpperInvariant())
            {
                case "BAW":
                case "BHP":
                    return 0.57;
                case "BOS":
                case "VPB":
                    return 0.98;
                case "PEC":
                    return 0.42;
                case "RCV":
                    return 0.44;
                default:
                    return 0.46;
            }
        }

        private void SetNoiseLevel(double level, OutletPipeInsulationType insulationType, double insulationInches)
        {
            double perInch = insulationType == OutletPipeInsulationType.Thermal ? ThermalInsulationDbPerInch
                : insulationType == OutletPipeInsulationType.Acoustical ? AcousticalInsulationDbPerInch : 0.0;
            level -= perInch * Math.Min(Math.Max(insulationInches, 0.0), MaximumInsulationInches);
            NoiseLevel = double.IsNaN(level) || double.IsInfinity(level) ? string.Empty : level.ToString("0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// IEC 60534-8-4: A-weighted sound pressure level 1 m from the pipe wall (SI units).
        /// </summary>
        private static double HydrodynamicNoise(double massFlow, double p1, double pressureDrop, double pv, double density,
            double fl, double cv, double fd, double d, double di, double wall)
        {
            double xF = Math.Min(pressureDrop / (p1 - pv), 0.99);
            pressureDrop = xF * (p1 - pv);
            double dpc = Math.Min(pressureDrop, fl * fl * (p1 - pv));
            double xFz = 0.9 / Math.Sqrt(1.0 + 3.0 * fd * Math.Sqrt(cv / (1.17 * fl))) * Math.Pow(6e5 / p1, 0.125);
            double uvc = Math.Sqrt(2.0 * dpc / density) / fl;
            double wm = 0.5 * massFlow * uvc * uvc * fl * fl;
            double etaTurb = Math.Pow(10.0, LiquidAcousticFactor) * uvc / LiquidSoundSpeed;
            double etaCav = xF > xFz
                ? 0.32 * etaTurb * Math.Sqrt(pressureDrop / (dpc * xFz)) * Math.Exp(5.0 * xFz) * Math.Sqrt((1.0 - xFz) / (1.0 - xF))
                    * Math.Pow(xF / xFz, 5.0) * Math.Pow(xF - xFz, 1.5)
                : 0.0;
            double lpi = 10.0 * Math.Log10(3.2e9 * (etaTurb + etaCav) * wm * density * LiquidSoundSpeed / (di * di));
            double jet = 0.0046 * fd * Math.Sqrt(cv * fl);
            double strouhal = 0.036 * fl * fl * cv * Math.Pow(fd, 0.75) / (1.17 * Math.Pow(xFz, 1.5) * d * d) * Math.Pow(1.0 / (p1 - pv), 0.57);
            double fpTurb = strouhal * uvc / jet;
            double fpCav = 6.0 * fpTurb * Math.Pow((1.0 - xF) / (1.0 - xFz), 2.0) * Math.Pow(xFz / xF, 2.5);
            double turbShare = etaTurb / (etaTurb + etaCav);
            double fr = PipeSoundSpeed / (Math.PI * di);
            double tlRing = -10.0 - 10.0 * Math.Log10(PipeSoundSpeed * PipeDensity * wall / (AirSoundSpeed * AirDensity * di));
            double sum = 0.0;
            for (int band = -19; band <= 13; band++)
            {
                double f = 1000.0 * Math.Pow(10.0, band / 10.0);
                double turb = -8.0 - 10.0 * Math.Log10(0.25 * Math.Pow(f / fpTurb, 3.0) + fpTurb / f);
                double cav = -9.0 - 10.0 * Math.Log10(0.25 * Math.Pow(f / fpCav, 1.5) + Math.Pow(fpCav / f, 1.5));
                double spectrum = etaCav > 0 ? 10.0 * Math.Log10(turbShare * Math.Pow(10.0, turb / 10.0)
                    + (1.0 - turbShare) * Math.Pow(10.0, cav / 10.0)) : turb;
                double tl = tlRing - 20.0 * Math.Log10(fr / f + Math.Pow(f / fr, 1.5));
                sum += Math.Pow(10.0, (lpi + spectrum + tl + AWeighting(f)) / 10.0);
            }
            return 10.0 * Math.Log10(sum) - 10.0 * Math.Log10((di + 2.0 * wall + 2.0) / (di + 2.0 * wall));
        }

        /// <summary>
        /// IEC 60534-8-3: A-weighted sound pressure level 1 m from the pipe wall (SI units), for
        /// outlet Mach numbers up to 0.3 (higher ones are taken as 0.3).
        /// </summary>
        private static double AerodynamicNoise(double massFlow, double p1, double p2, double t1, double density, double k,
            double molecularWeight, double cv, double fd, double fl, double d, double di, double wall)
        {
            double x = (p1 - p2) / p1;
            double xVcc = 1.0 - Math.Pow(2.0 / (k + 1.0), k / (k - 1.0));
            double xC = fl * fl * xVcc;
            double alpha = (1.0 - xVcc) / (1.0 - xC);
            double xB = 1.0 - Math.Pow(1.0 / k, k / (k - 1.0)) / alpha;
            double xCE = 1.0 - 1.0 / (22.0 * alpha);
            double jet = 0.0046 * fd * Math.Sqrt(cv * fl);
            double an = Math.Pow(10.0, GasAcousticFactor);
            double exponent = 6.6 * fl * fl;
            double wm, fp, eta;
            if (x <= xC)
            {
                double mvc = Math.Sqrt(2.0 / (k - 1.0) * (Math.Pow(1.0 - x / (fl * fl), (1.0 - k) / k) - 1.0));
                double cvc = Math.Sqrt(k * p1 / density * Math.Pow(1.0 - x / (fl * fl), (k - 1.0) / k));
                wm = 0.5 * massFlow * mvc * mvc * cvc * cvc;
                fp = 0.2 * mvc * cvc / jet;
                eta = an * fl * fl * Math.Pow(mvc, 3.0);
            }
            else
            {
                double cvcc = Math.Sqrt(2.0 * k / (k + 1.0) * p1 / density);
                double mj5 = Math.Sqrt(2.0 / (k - 1.0) * (Math.Pow(22.0, (k - 1.0) / k) - 1.0));
                double mj = x > xCE ? mj5 : Math.Min(Math.Sqrt(2.0 / (k - 1.0) * (Math.Pow(1.0 / (alpha * (1.0 - x)), (k - 1.0) / k) - 1.0)), mj5);
                wm = 0.5 * massFlow * cvcc * cvcc;
                fp = x <= xB ? 0.2 * mj * cvcc / jet : 1.4 * 0.2 * cvcc / jet / Math.Sqrt(mj * mj - 1.0);
                eta = x <= xVcc ? an * x / xVcc * Math.Pow(mj, exponent)
                    : x <= xB ? an * Math.Pow(mj, exponent)
                    : 0.5 * an * mj * mj * Math.Pow(Math.Sqrt(2.0), exponent);
            }
            double density2 = density * p2 / p1;
            double c2 = Math.Sqrt(k * GasConstant * t1 / molecularWeight);
            double mach2 = Math.Min(4.0 * massFlow / (Math.PI * di * di * density2 * c2), 0.3);
            double lpi = 10.0 * Math.Log10(3.2e9 * eta * wm * density2 * c2 / (di * di)) + 16.0 * Math.Log10(1.0 / (1.0 - mach2));
            double fr = PipeSoundSpeed / (Math.PI * di);
            double fo = 0.25 * fr * c2 / AirSoundSpeed;
            double fg = Math.Sqrt(3.0) * AirSoundSpeed * AirSoundSpeed / (Math.PI * wall * PipeSoundSpeed);
            double dTl = d > 0.15 ? 0.0 : d >= 0.05 ? -16660.0 * Math.Pow(d, 3) + 6370.0 * d * d - 813.0 * d + 35.8 : 9.0;
            double sum = 0.0;
            for (int band = -19; band <= 13; band++)
            {
                double f = 1000.0 * Math.Pow(10.0, band / 10.0);
                double spectrum = -8.0 - 10.0 * Math.Log10((1.0 + Math.Pow(0.5 * f / fp, 2.5)) * (1.0 + Math.Pow(0.5 * fp / f, 1.7)));
                double gx = f < fo ? Math.Pow(fo / fr, 2.0 / 3.0) * Math.Pow(f / fo, 4.0) : f < fr ? Math.Pow(f / fr, 2.0 / 3.0) : 1.0;
                double gy = Math.Min((f < fo ? fo : f) / fg, 1.0);
                double loss = (density2 * c2 + 2.0 * Math.PI * wall * f * PipeDensity * Math.Sqrt(0.01 / f)) / (415.0 * gy) + 1.0;
                double tl = 10.0 * Math.Log10(8.25e-7 * Math.Pow(c2 / (wall * f), 2.0) * gx / loss) - dTl;
                sum += Math.Pow(10.0, (lpi + spectrum + tl + AWeighting(f)) / 10.0);
            }
            return 10.0 * Math.Log10(sum) - 10.0 * Math.Log10((di + 2.0 * wall + 2.0) / (di + 2.0 * wall));
        }

        /// <summary>
        /// A-weighting of a frequency, dB (IEC 61672-1).
        /// </summary>
        private static double AWeighting(double f)
        {
            double f2 = f * f;
            double ra = 12194.0 * 12194.0 * f2 * f2 / ((f2 + 20.6 * 20.6) * Math.Sqrt((f2 + 107.7 * 107.7) * (f2 + 737.9 * 737.9)) * (f2 + 12194.0 * 12194.0));
            return 20.0 * Math.Log10(ra) + 2.0;
        }
        #endregion

        #region Fluid Constants
        /// <summary>
        /// Gas: specific gravity from the molecular weight (c3) and k (c4).
        /// </summary>
        public void CalcGfK(double c3, double c4)
        {
            FluidConst1 = c3 / AirMolecularWeight;
            FluidConst2 = c4;
        }

        /// <summary>
        /// Gas: compressibility Z at the inlet from the reduced pressure and temperature
        /// (critical temperature c1 in R and pressure c2 in psia; Redlich-Kwong).
        /// </summary>
        public void CalcZ(double p1, double c1, double c2, double tempConst, double presConst)
        {
            double reducedT = TemperatureAbsolute * tempConst / c1;
            double reducedP = p1 * presConst / c2;
            double a = 0.42748 * reducedP / Math.Pow(reducedT, 2.5);
            double b = 0.08664 * reducedP / reducedT;
            double z = 1.0;
            for (int i = 0; i < 50; i++)
            {
                double f = ((z - 1.0) * z + a - b - b * b) * z - a * b;
                double slope = (3.0 * z - 2.0) * z + a - b - b * b;
                z -= f / slope;
            }
            FluidConst3 = z;
        }

        /// <summary>
        /// Liquid and stock at Temperature (CalcTempAbsTempRank first): specific gravity times
        /// wgtVelConst, vapor pressure and critical pressure in the tag's units, from the fluid
        /// table's constants (Antoine c1 to c3, specific gravity c4 to c6, critical pressure c7 and
        /// temperature c8; c9 and c10 are the limits the caller checks).
        /// </summary>
        public void CalcPvGfCp(double c1, double c2, double c3, double c4, double c5, double c6, double c7, double c8,
            double c9, double c10, double wgtVelConst, double pressureConst, double temperatureConst)
        {
            double t = TemperatureAbsolute * temperatureConst;
            FluidConst1 = (c4 + c5 * t + c6 * t * t) * wgtVelConst;
            FluidConst2 = (t >= c8 ? c7 : Math.Pow(10.0, c1 - c2 / (t + c3))) / pressureConst;
            FluidConst3 = c7 / pressureConst;
        }

        /// <summary>
        /// Saturation temperature of steam, degrees F, at an absolute pressure (IAPWS-IF97).
        /// </summary>
        public double CalcSatTemperature(double p, double presConst)
        {
            double beta = Math.Pow(p * presConst * PsiToPascal / 1e6, 0.25);
            double e = beta * beta - 17.073846940092 * beta + 14.91510861353;
            double f = 1167.0521452767 * beta * beta + 12020.82470247 * beta - 4823.2657361591;
            double g = -724213.16703206 * beta * beta - 3232555.0322333 * beta + 405113.40542057;
            double dd = 2.0 * g / (-f - Math.Sqrt(f * f - 4.0 * e * g));
            double kelvin = (650.17534844798 + dd - Math.Sqrt(Math.Pow(650.17534844798 + dd, 2) - 4.0 * (-0.23855557567849 + 650.17534844798 * dd))) / 2.0;
            return kelvin * 1.8 - 459.67;
        }

        /// <summary>
        /// Saturated steam at an absolute inlet pressure: Temperature (saturation, in tempUnit),
        /// inlet specific volume and k. Returns true, computing nothing, above 1500 psia.
        /// </summary>
        public bool CalcTempAndInSV(double p, double presConst, double weightConst, string tempUnit)
        {
            double psia = p * presConst;
            if (psia > MaximumSaturatedPressurePsia)
                return true;
            Temperature = FromRankine(tempUnit, CalcSatTemperature(p, presConst) + 459.67);
            CalcTempAbsTempRank(tempUnit);
            FluidConst1 = SaturatedVolume(psia) / weightConst;
            FluidConst2 = SaturatedSteamK;
            return false;
        }

        /// <summary>
        /// Saturated steam: outlet specific volume after throttling from InletPress (dry saturated)
        /// by PressDrop, nearly isothermal: v2 = vg(p1) p1 / p2.
        /// </summary>
        public void CalcOutSV(double presConst, double weightConst)
        {
            double psia = InletPress * presConst;
            FluidConst3 = SaturatedVolume(psia) * InletPress / (InletPress - PressDrop) / weightConst;
        }

        /// <summary>
        /// Superheated steam at InletPress and Temperature: inlet specific volume interpolated in
        /// the SuperHeatedSteam table (Pressure psia, Temperature F, SpecificVolume ft3/lb), k, and
        /// the outlet specific volume after throttling by PressDrop.
        /// </summary>
        public void CalcSuperHeatedSpecificVolume(DataTable table, double presConst, double weightConst, string tempUnit)
        {
            double psia = InletPress * presConst;
            double fahrenheit = CalcTempRank(tempUnit, Temperature) - 459.67;
            double below = double.NegativeInfinity, above = double.PositiveInfinity;
            foreach (DataRow row in table.Rows)
            {
                double pressure = Convert.ToDouble(row["Pressure"]);
                if (pressure <= psia && pressure > below)
                    below = pressure;
                if (pressure >= psia && pressure < above)
                    above = pressure;
            }
            if (double.IsInfinity(below))
                below = above;
            if (double.IsInfinity(above))
                above = below;
            // v p changes little with pressure, so it is interpolated linearly between the two.
            double pvBelow = below * SuperheatedVolume(table, below, fahrenheit);
            double pvAbove = above * SuperheatedVolume(table, above, fahrenheit);
            double share = above > below ? (psia - below) / (above - below) : 0.0;
            double volume = (pvBelow + share * (pvAbove - pvBelow)) / psia;
            FluidConst1 = volume / weightConst;
            FluidConst2 = SuperheatedSteamK;
            FluidConst3 = FluidConst1 * InletPress / (InletPress - PressDrop);
        }

        /// <summary>
        /// Specific volume (ft3/lb) at one of the table's pressures, linear in temperature from
        /// saturation through the table's temperatures (and beyond the last two).
        /// </summary>
        private double SuperheatedVolume(DataTable table, double psia, double fahrenheit)
        {
            var points = new List<double[]>();
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToDouble(row["Pressure"]) == psia)
                    points.Add(new[] { Convert.ToDouble(row["Temperature"]), Convert.ToDouble(row["SpecificVolume"]) });
            }
            points.Sort((a, b) => a[0].CompareTo(b[0]));
            points.Insert(0, new[] { CalcSatTemperature(psia, 1.0), SaturatedVolume(psia) });
            int i = 1;
            while (i < points.Count - 1 && points[i][0] < fahrenheit)
                i++;
            double[] low = points[Math.Max(i - 1, 0)], high = points[Math.Min(i, points.Count - 1)];
            return high[0] > low[0] ? low[1] + (high[1] - low[1]) * (fahrenheit - low[0]) / (high[0] - low[0]) : high[1];
        }

        /// <summary>
        /// Specific volume of dry saturated steam, ft3/lb, at 1 to 1500 psia (a fit to IAPWS-IF97,
        /// within 0.7%).
        /// </summary>
        private static double SaturatedVolume(double psia)
        {
            double l = Math.Log(psia);
            double[] c = { 5.812267104674975, -0.957512245664052, 0.02065135864776461, -0.00870719917108801,
                0.0016746936451708285, -0.00012315330446810386 };
            double sum = 0.0;
            for (int i = c.Length - 1; i >= 0; i--)
                sum = sum * l + c[i];
            return Math.Exp(sum);
        }
        #endregion
    }
}
