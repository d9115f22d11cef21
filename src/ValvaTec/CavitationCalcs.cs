/*
 * Computes cavitation indices for one operating condition of a tag and sorts the result into a
 * cavitation regime with display colors. The constructor reads pressures, valve size and Cv from
 * the chosen condition and picks unit constants. It then runs the calculation steps in a fixed
 * order, each filling fields that later steps read: b, Sigma, SigmaMR, PSE, SSE, SigmaV, SigmaP,
 * and finally Delta with the regime. The valve style selects one of six position-dependent SigmaMR
 * polynomials. Data contract serialization keeps only the members marked DataMember.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing;
namespace ValvaTec
{
    /// <summary>
    /// Results of cavitation calculations for one condition of a tag
    /// </summary>
    [DataContract]
    public class CavitationCalcs
    {
        /// <summary>
        /// 'N' constants, metric or imperial
        /// </summary>
       [DataMember]
        public double N1 = 0.0;

        /// <summary>
        /// Calcb uses N1 to scale d², and CalcSigmaP divides the (K1 + KB1)·Cv² term by N2·d⁴;
        /// NValuesForCavitation sets both from the diameter unit.
        /// </summary>
        [DataMember]
        public double N2 = 0.0;

        [DataMember]
        public double N3 = 0.0;

        [DataMember]
        public double N4 = 0.0;

        /// <summary>
        /// Tag, ConditionData, PercentOpen, SigmaMRForPercentOpen and the two colors carry no
        /// DataMember, so data contract serialization leaves them out.
        /// </summary>
        public Tag Tag { get; set; }

        private ConditionData ConditionData { get; set; }

        [DataMember]
        public Calcs Calcs { get; set; }
        /// <summary>
        /// Inlet Pressure
        /// </summary>
        [DataMember]
        public double P1 { get; set; } = 0.0;

        /// <summary>
        /// Outlet pressure or inlet pressure-pressure drop
        /// </summary>
        [DataMember]
        public double P2 { get; set; } = 0.0;

        /// <summary>
        /// Vapor Pressure of fluid
        /// </summary>
        [DataMember]
        public double Pv { get; set; } = 0.0;
        /// <summary>
        /// Critical Pressure of fluid
        /// </summary>
        [DataMember]
        public double Pr { get; set; } = 0.0;

        [DataMember]
        public double Cv { get; set; } = 0.0;

        public double PercentOpen { get; set; } = 0.0;

        /// <summary>
        /// Sigma i.e Cavitation Index
        /// </summary>
        [DataMember]
        public double Sigma { get; set; } = 0.0;
        /// <summary>
        /// Pressure Ratio
        /// </summary>
        [DataMember]
        public double SigmaP { get; set; } = 0.0;
        /// <summary>
        /// Sigma Valve
        /// </summary>
        [DataMember]
        public double SigmaV { get; set; } = 0.0;
        /// <summary>
        /// Sigma MR depends on percent open
        /// </summary>
        [DataMember]
        public double SigmaMR { get; set; } = 0.0;

        /// <summary>
        /// Index i holds SigmaMR at i percent open, giving 101 entries from 0 to 100; it stays null
        /// until CalcSigmaMR runs.
        /// </summary>
        public double[] SigmaMRForPercentOpen { get; set; } = null;

        [DataMember]
        public double a { get; set; } = 0.0;

        [DataMember]
        public double b { get; set; } = 0.0;

        [DataMember]
        public double d { get; set; } = 0.0;

        [DataMember]
        public double dR { get; set; } = 0.0;

        [DataMember]
        public double Delta { get; set; } = 0.0;
        /// <summary>
        /// Pressure Shape Effects
        /// </summary>
        [DataMember]
        public double PSE { get; set; } = 0.0;
        /// <summary>
        /// Size Shape Effects
        /// </summary>
        [DataMember]
        public double SSE { get; set; } = 0.0;
        
        /// <summary>
        /// Gauge offset from absolute
        /// </summary>
        [DataMember]
        public double GaugeOffset { get; set; } = 0.0;

        [DataMember]
        public Regime Regime { get; set; } = Regime.Undefined;

        /// <remarks>
        /// Initialized as Black in constructor
        /// </remarks>
        public Color RegimeForeColor { get; set; } = Color.Black;

        public Color RegimeBackColor { get; set; }

        /// <summary>
        /// True only when none of Sigma, SigmaP and SigmaV is NaN, and infinities pass. For
        /// example, P1 equal to P2 with P1 not equal to Pv makes Sigma infinite but still valid,
        /// while P1 = P2 = Pv gives 0/0 = NaN.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if ((!Double.IsNaN(Sigma)) &&
                    (!Double.IsNaN(SigmaP)) &&
                    (!Double.IsNaN(SigmaV)))
                    return true;
                else
                    return false;
            }
        }


        public CavitationCalcs(
            Tag tag,
            int conditionDataIndex,
            Calcs calcs,
            double _a,
            double _dR,
            double gaugeOffset
            )
        {
            this.Tag = tag;
            // CalcSigmaMR later reads PositionOpen from this field, so it has to be set before the
            // calculation calls.
            this.ConditionData = tag.Conditions[conditionDataIndex];
            this.Calcs = calcs;

            // Has to come after Tag is set, because IsMetric reads Tag.Units; Calcb later needs N1
            // and CalcSigmaP needs N2.
            NValuesForCavitation();
            this.RegimeForeColor = Color.Black;
            // GaugeOffset is added to both P1 and P2, so P1 - P2 always equals the condition's
            // PressureDrop, while P1 - Pv shifts with the offset because Pv is not offset.
            this.GaugeOffset = gaugeOffset;
            this.P1 = tag.Conditions[conditionDataIndex].InletPressure + this.GaugeOffset;
            this.P2 = tag.Conditions[conditionDataIndex].InletPressure - tag.Conditions[conditionDataIndex].PressureDrop + this.GaugeOffset;
            this.Pv = tag.Conditions[conditionDataIndex].FluidConstant2;
            this.Pr = 100.0; // Alpha 2 does not do Chocked Cavitation calculations. so this doesn't really matter
            this.a = _a;
            // Double.Parse throws FormatException when the valve size text is not a number, and
            // construction fails.
            this.d = Double.Parse(tag.Valve.Size);
            this.dR = _dR;
            // dR is multiplied by 25.4 for any diameter unit other than inches, while d is used
            // exactly as parsed.
            if (IsMetric)
                this.dR *= 25.4;
            this.Cv = this.Tag.Conditions[conditionDataIndex].Cv;
            this.PercentOpen = this.Tag.Conditions[conditionDataIndex].PositionOpen;
            
            // The order matters: b feeds SSE; SigmaMR, PSE and SSE feed SigmaV; SigmaV feeds
            // SigmaP; Delta needs Sigma and SigmaP. Moving a call earlier would make it read
            // fields still at 0.0; for instance, SigmaV computed before SigmaMR would be (0 -
            // 1)·PSE + 1.
            Calcb();
            CalcSigma();
            CalcSigmaMR();
            CalcPSE();
            CalcSSE();
            CalcSigmaV();
            CalcSigmaP();
            CalcDelta();
        }

        /// <summary>
        /// Any diameter unit other than Diameter.IN counts as metric.
        /// </summary>
        private bool IsMetric
        {
            get
            {
                if (this.Tag.Units.Diameter == Diameter.IN)
                    return false;
                else
                    return true;
            }
        }
        private void NValuesForCavitation()
        {
            if (!IsMetric)
            {
                this.N1 = 1.0;
                this.N2 = 890.0;
                this.N3 = 1.0;
            }
            else
            {
                this.N1 = 0.00155;
                this.N2 = 0.00214;
                this.N3 = 25.4;
            }
        }

        /// <summary>
        /// Signature shared by the per-style SigmaMR polynomials, so one table builder serves all
        /// of them.
        /// </summary>
        delegate double SigmaMRCalc(double percentOpen);

        /// <summary>
        /// Samples the polynomial at fractions 0.00, 0.01 … 1.00 and returns 101 values, where
        /// index i is i percent open.
        /// </summary>
        private double[] CalcSigmaMRFor0to100PercentOpen(SigmaMRCalc sigmaMRCalc)
        {
            double[] sigmas = new double[101];

            for (int i = 0; i < 101; i++)
            {
                // The cast happens before the division, so i = 37 yields 0.37 rather than integer
                // 0.
                double percentOpen = (double)i/100.0;
                sigmas[i] = sigmaMRCalc(percentOpen);
            }

            return sigmas;
        }

        private double CalcVPBSigmaMRForPercentOpen(double percentOpen)
        {
            // Values above 1.0 are read as percentages and scaled to a fraction, so 60 becomes
            // 0.6; values of 1.0 or below are used as given. Each style's polynomial opens with
            // the same rule.
            if (percentOpen > 1.0)
                percentOpen /= 100.0;

            double Z = percentOpen;
            // Has no constant term, so it returns 0 when fully closed; at Z = 1 the coefficients
            // sum to 4.35.
            return (-220.95 * Math.Pow(Z, 6)) +
                    (687.99 * Math.Pow(Z, 5)) +
                    (-841.17 * Math.Pow(Z, 4)) +
                    (514.29 * Math.Pow(Z, 3)) +
                    (-159.52 * Math.Pow(Z, 2)) +
                    (23.71 * Z);
        }


        private double CalcRCVSigmaMRForPercentOpen(double percentOpen)
        {
            if (percentOpen > 1.0)
                percentOpen /= 100.0;

            double Z = percentOpen;
            // Nearly flat: Z = 0.5 gives 0.000025 + 0.0066 + 1.6482 = 1.654825, and Z = 1 gives
            // 1.6615.
            return (0.0001 * Math.Pow(Z, 2)) +
                (0.0132 * Z) +
                1.6482;
        }
 
        private double CalcPECSigmaMRForPercentOpen(double percentOpen)
        {
            if (percentOpen > 1.0)
                percentOpen /= 100.0;

            double Z = percentOpen;
            // Returns 1.519 when closed and 2.449 at Z = 1.
            return (35.41 * Math.Pow(Z, 6)) +
                (-115.97 * Math.Pow(Z, 5)) +
                (147.86 * Math.Pow(Z, 4)) +
                (-91.54 * Math.Pow(Z, 3)) +
                (28.97 * Math.Pow(Z, 2)) +
                (-3.80 * Z) +
                1.519;
        }

        private double CalcBHPSigmaMRForPercentOpen(double percentOpen)
        {
            if (percentOpen > 1.0)
                percentOpen /= 100.0;

            double Z = percentOpen;
            // Returns 2.79 when closed and 5.00 at Z = 1.
            return (270.13 * Math.Pow(Z, 6)) +
                    (-877.09 * Math.Pow(Z, 5)) +
                    (1090.26 * Math.Pow(Z, 4)) +
                    (-654.75 * Math.Pow(Z, 3)) +
                    (199.58 * Math.Pow(Z, 2)) +
                    (-25.92 * Math.Pow(Z, 1)) +
                    2.79;
        }

        private double CalcBOSSigmaMRForPercentOpen(double percentOpen)
        {

            if (percentOpen > 1.0)
                percentOpen /= 100.0;

            double Z = percentOpen;
            // Returns 1.25 when closed and 4.02 at Z = 1.
            return (-9.43 * Math.Pow(Z, 4)) +
                       (16.24 * Math.Pow(Z, 3)) +
                       (-7.25 * Math.Pow(Z, 2)) +
                       (3.21 * Z) +
                       1.25;
        }

        private double CalcBAWSigmaMRForPercentOpen(double percentOpen)
        {

            if (percentOpen > 1.0)
                percentOpen /= 100.0;

            double Z = percentOpen;
            // Same coefficients as the BOS polynomial, so both styles yield identical SigmaMR
            // values.
            return (-9.43 * Math.Pow(Z, 4)) +
                       (16.24 * Math.Pow(Z, 3)) +
                       (-7.25 * Math.Pow(Z, 2)) +
                       (3.21 * Z) +
                       1.25;
        }

        private void CalcSigmaMR()
        {
            // Style is upper-cased first, so "vpb" and "VPB" take the same branch; a null Style
            // throws NullReferenceException here.
            switch (this.Tag.Valve.Style.ToUpper())
            {
                case "VPB":
                    this.SigmaMRForPercentOpen = CalcSigmaMRFor0to100PercentOpen(CalcVPBSigmaMRForPercentOpen);
                    // SigmaMR uses the condition's PositionOpen, which the polynomial scales from
                    // percent when it is above 1.0, while the table is always sampled on
                    // fractions.
                    this.SigmaMR = CalcVPBSigmaMRForPercentOpen(this.ConditionData.PositionOpen);
                    break;
                case "RCV":
                    this.SigmaMRForPercentOpen = CalcSigmaMRFor0to100PercentOpen(CalcRCVSigmaMRForPercentOpen);
                    this.SigmaMR = CalcRCVSigmaMRForPercentOpen(this.ConditionData.PositionOpen);
                    break;
                case "PEC":
                    SigmaMRForPercentOpen = CalcSigmaMRFor0to100PercentOpen(CalcPECSigmaMRForPercentOpen);
                    SigmaMR = CalcPECSigmaMRForPercentOpen(this.ConditionData.PositionOpen);
                    break;
                case "BHP":
                    SigmaMRForPercentOpen = CalcSigmaMRFor0to100PercentOpen(CalcBHPSigmaMRForPercentOpen);
                    SigmaMR = CalcBHPSigmaMRForPercentOpen(this.ConditionData.PositionOpen);
                    break;
                case "BOS":
                    SigmaMRForPercentOpen = CalcSigmaMRFor0to100PercentOpen(CalcBOSSigmaMRForPercentOpen);
                    SigmaMR = CalcBOSSigmaMRForPercentOpen(this.ConditionData.PositionOpen);
                    break;
                case "BAW":
                    SigmaMRForPercentOpen = CalcSigmaMRFor0to100PercentOpen(CalcBAWSigmaMRForPercentOpen);
                    SigmaMR = CalcBAWSigmaMRForPercentOpen(this.ConditionData.PositionOpen);
                    break;
                default:
                    // Any other style throws out of the constructor, so no CavitationCalcs is
                    // produced for that tag.
                    throw new Exception("Cannot calculate SigmaMR for valve style [" + Tag.Valve.Style + "]");
            }

        }

        private void Calcb()
        {
            double d2 = Math.Pow(d, 2);
            // Example in imperial units with Cv = 100 and d = 2: 100 / (1 × 4) = 25, the fourth
            // root of 25 is about 2.236, so b ≈ 0.152.
            b = 0.068 * Math.Pow(Cv / (N1 * d2), 0.25);

        }
        /// <summary>
        /// Every one of the four calculation routines has sigma as a parameter.
        /// </summary>
        public void CalcSigma()
        {
            // Example: P1 = 100, P2 = 60 and Pv = 2 give (100 - 2) / (100 - 60) = 2.45. Calling
            // this public method again after changing the pressures updates Sigma only, not
            // SigmaP, Delta or Regime.
            Sigma = (P1 - Pv) / (P1 - P2);

        }

        public void CalcSigmaP()
        {

            // Fp² multiplies the whole sum, and (K1 + KB1)·Cv² is divided by N2·d⁴ before it is
            // added to SigmaV, so SigmaV has to be computed first.
            this.SigmaP = Math.Pow(Calcs.Fp, 2) *
                  (SigmaV + ((Calcs.K1 + Calcs.KB1) * Math.Pow(Cv, 2)) / (N2 * Math.Pow(d, 4)));

        }

        public void CalcSigmaV()
        {

            // When SSE and PSE are both 1, SigmaV reduces to SigmaMR; with PSE = 0 it is 1
            // whatever SigmaMR is.
            SigmaV = ((SigmaMR * SSE) - 1) * PSE + 1;

        }

        public void CalcPSE()
        {

            // The constructor fixes Pr at 100, so P1 = 100 and Pv = 2 give 0.98 raised to a; a = 0
            // gives PSE = 1.
            PSE = Math.Pow(((P1 - Pv) / Pr), a);

        }


        public void CalcSSE()
        {
            // With d = 2, dR = 1 and b = 0.152, SSE = 2^0.152 ≈ 1.11; d equal to dR gives 1 for
            // any b.
            SSE = Math.Pow(d / dR, b);
        }

        
        private void CalcDelta()
        {
            // Delta is Sigma as a percentage of SigmaP; for example, 2.45 / 3 × 100 ≈ 81.7.
            this.Delta = ((Sigma / SigmaP) * 100);

            this.Regime = Regime.Undefined;
            this.RegimeForeColor = Color.Black;

            // The checks run in order, so the no-cavitation test comes before the flashing test,
            // and flashing comes before the Delta bands. Continuing the example with SigmaV = 1.5:
            // 2.45 < 1.5 × 3 = 4.5, P2 = 60 > Pv = 2, and Delta 81.7 falls in (80, 85], giving
            // Mild_Cav in orange.
            if (Sigma >= (SigmaV * SigmaP))
                this.Regime = Regime.None;

            else if (P2 <= Pv)
            {
                this.Regime = Regime.Flashing;
                this.RegimeForeColor = Color.Yellow;
                // Only flashing sets a back color; every other regime keeps whatever
                // RegimeBackColor already held, which is Color.Empty by default.
                this.RegimeBackColor = Color.Black;
            }
            else if (Delta <= 90 && Delta > 85)
            {
                // Each band includes its upper bound, so exactly 85 is Mild_Cav, not Onset_Cav.
                // Delta above 90, or NaN, falls through to the final else and becomes None.
                this.Regime = Regime.Onset_Cav;
                this.RegimeForeColor = Color.Green;
            }
            else if (Delta <= 85 && Delta > 80)
            {
                this.Regime = Regime.Mild_Cav;
                this.RegimeForeColor = Color.Orange;
            }
            else if (Delta <= 80 && Delta > 75)
            {
                this.Regime = Regime.Mod_Cav;
                this.RegimeForeColor = Color.Red;
            }
            else if (Delta <= 75)
            {
                this.Regime = Regime.Sev_Cav;
                // Critical_Cav can only be reached from the Sev_Cav band, when the pressure drop
                // in Calcs exceeds its critical pressure drop.
                if (this.Calcs.PressDrop > this.Calcs.CriticalPressureDrop)
                    this.Regime = Regime.Critical_Cav;
                this.RegimeForeColor = Color.Red;
            }
            else
                this.Regime = Regime.None;
        }
    }
}
