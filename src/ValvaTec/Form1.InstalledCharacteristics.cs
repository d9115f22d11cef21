using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Resources;

using C1.Win.C1Ribbon;
using C1.C1Preview;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Chart;
using Microsoft.Win32;

using ValvaTec.Properties;
using Database;

namespace ValvaTec
{
    /* Main form of the application */
    public partial class Form1 : C1RibbonForm
    {
        public delegate void CloseApplicationDelegate();

        /// <summary>
        /// Derives the installed gain and gain ratio from the stored characteristic points over the
        /// range of stem positions used by the conditions. Returns without change when the tag or
        /// its characteristic is missing.
        /// </summary>
        private void CalculateGain(Tag tag)
        {
            double minGainRatio = 0, maxGainRatio = 0;
            double gain;
            double minRange = 100, maxPosOpen = 0;
            double ratioMax = 0, ratioMin = 999;
            if (tag == null || tag.InstallCharacteristics == null)
                return;

            // Conditions with no stem position are skipped. If every condition is skipped,
            // minRange stays 100 and maxPosOpen stays 0.
            foreach (ConditionData condition in tag.Conditions)
            {
                if (double.IsNaN(condition.PositionOpen))
                    continue;

                minRange = Math.Min(condition.PositionOpen, minRange);
                maxPosOpen = Math.Max(condition.PositionOpen, maxPosOpen);
            }
            // Capped at 98 so that the point at i + 1 used below stays inside the 99-element
            // array.
            maxPosOpen = Math.Min(maxPosOpen, 98);

            // For models One to Three the points hold stem positions, so the indices where the
            // points first pass the used positions give the flow-axis bounds.
            if (tag.InstallCharacteristics.Model != SystemModel.Four)
            {
                for (int i = 0; i < tag.InstallCharacteristics.InstallCharacteristicPoints.Length; i++)
                {
                    if (tag.InstallCharacteristics.InstallCharacteristicPoints[i] > minRange)
                    {
                        minGainRatio = i;
                        break;
                    }
                }
                for (int i = 0; i < tag.InstallCharacteristics.InstallCharacteristicPoints.Length; i++)
                {
                    if (tag.InstallCharacteristics.InstallCharacteristicPoints[i] > maxPosOpen)
                    {
                        maxGainRatio = i;
                        break;
                    }
                }


                // No point above maxPosOpen was found, so the search runs to the last index that
                // still has a neighbour.
                if (maxGainRatio == 0)
                    maxGainRatio = 98;

                for (int i = (int)minGainRatio; i < maxGainRatio; i++)
                {
                    // The slope of flow against stem position is the inverse of the step between
                    // neighbouring stem positions. Two equal neighbours give a zero divisor and an
                    // infinite slope.
                    ratioMax = Math.Max(ratioMax, -1 / (tag.InstallCharacteristics.InstallCharacteristicPoints[i] - tag.InstallCharacteristics.InstallCharacteristicPoints[i + 1]));
                    ratioMin = Math.Min(ratioMin, -1 / (tag.InstallCharacteristics.InstallCharacteristicPoints[i] - tag.InstallCharacteristics.InstallCharacteristicPoints[i + 1]));
                }

            }
            else
            {
                // For model Four the points are already percent flow indexed by stem position, so
                // the positions are truncated and used directly as indices.
                minGainRatio = tag.InstallCharacteristics.InstallCharacteristicPoints[(int)minRange];
                maxGainRatio = tag.InstallCharacteristics.InstallCharacteristicPoints[(int)maxPosOpen];

                for (int i = (int)minRange; i < Math.Min(98, (int)maxPosOpen); i++)
                {
                    // Dividing by -1 turns the step between neighbouring points into a positive
                    // rise per position.
                    ratioMax = Math.Max(ratioMax, (tag.InstallCharacteristics.InstallCharacteristicPoints[i] - tag.InstallCharacteristics.InstallCharacteristicPoints[i + 1]) / -1);
                    ratioMin = Math.Min(ratioMin, (tag.InstallCharacteristics.InstallCharacteristicPoints[i] - tag.InstallCharacteristics.InstallCharacteristicPoints[i + 1]) / -1);
                }
            }

            // Average gain is the change in flow over the change in position. For example, flow
            // indices 20 to 60 over positions 30 to 70 give 40 / 40 = 1.00.
            gain = (maxGainRatio - minGainRatio) / (maxPosOpen - minRange);
            tag.InstallCharacteristics.Gain = gain.ToString("F2");
            // The gain ratio is the largest local slope over the smallest. For example, 2.0 / 0.5
            // gives 4.00.
            tag.InstallCharacteristics.GainRatio = Math.Abs(ratioMax / ratioMin).ToString("F2");

        }


        /// <summary>
        /// The install characteristic takes the tag information and determines what flow equation model from the list is appropriate for the system
        /// inputs: tag
        /// returns: none
        /// </summary>
        private void CalculateInstallCharacteristic(Tag tag)
        {
            double pinA = 0; // Outlet pressure at zero flow
            double pinS = 0; // Inlet pressure at zero flow
            // 28 slots hold one coefficient for each pair of conditions, which is 8 * 7 / 2. More
            // than eight valid conditions would overflow these arrays.
            double[] ra50A = new double[28]; // Inlet pressure coefficients for each pair of conditions
            double[] raSA = new double[28]; // Outlet pressure coefficients for each pair of conditions
            double q50A = 0; // Inlet pressure coefficient
            double qSA = 0; // Outlet pressure coefficient
            // 99 slots, indices 0 to 98. They are indexed by percent of flow for models One to
            // Three, or by stem position for model Four.
            double[] ipsRatio = new double[(100 - 2) + 1];
            double[] posOpen = new double[100 - 2 + 1];
            double qMax = 0; // Flow rate at which the available pressure drop reaches zero
            double pi50A = 0; // Predicted inlet pressure
            double pi50S = 0; // Predicted outlet pressure
            double pd50A = 0; // Predicted pressure drop
            double tjCorrA = 0; // Average temperature
            double[] gasParameterA = new double[3]; // Average fluid constants
            double minHyst = 0.5; // Lower bound factor for the predicted pressures
            double maxHyst = 1.5; // Upper bound factor for the predicted pressures
            double flowRate = double.NaN; // predicted flow rate for the system
            // Filled from index 98 downwards as the second flow loop steps from 99% down.
            int positionIndex = 98; // Index of the next stem position to store
            bool test1 = false; // Logic comparators to process results in the heuristic function
            bool test2 = false; // Logic comparators to process results in the heuristic function
            int countTag = 0; // The number of conditions for the tag
            double fdR = 0.02; // Saturation test
            FlowRateType volWeight; // Either mass or volume

            foreach (ConditionData data in tag.Conditions)
            {
                if (data.CriticalPressureDrop > 0 && AreNumsValid(data))
                    countTag++;
            }

            // Only conditions with a positive critical pressure drop and the numbers that
            // AreNumsValid asks for count towards this minimum, as only those reach the fits.
            if (countTag < 2)
            {
                throw new InstalledCharacteristicException("At least two process conditions are required to perform installed characteristic calculations.");
            }

            int fdn;
            List<ConditionData> data_list = new List<ConditionData>();

            // Clones are sorted so that the order of the tag's own condition list is not changed.
            CloneIt<ConditionData> cdClone = new CloneIt<ConditionData>();

            foreach (ConditionData cd in tag.Conditions)
            {
                if (AreNumsValid(cd) == true)
                {
                    data_list.Add(cdClone.Clone(cd));
                }
            }

            //sort the list so that values gets increased
            data_list.Sort(delegate(ConditionData x, ConditionData y)
            {
                if (x.FlowRate > y.FlowRate)
                {
                    return 1;
                }
                else if (x.FlowRate < y.FlowRate)
                {
                    return -1;
                }
                return 0;
            });

            //calculate install cahracteristics for the given fluid types
            fdn = data_list.Count;
            string messageBuilder = "The process conditions entered do not meet any of the required flow models.\n" +
                                    "Alpha-I is not able to determine the installed characteristic for this system.\n";

            // After sorting by ascending flow, inlet pressure must not rise and outlet pressure
            // must not fall as flow increases. Otherwise the fits below would have the wrong sign.
            for (int i = 0; i < fdn - 1; i++)
            {
                int j = i + 1;

                if (data_list[i].InletPressure < data_list[j].InletPressure)
                {
                    string error = string.Format("{0}\nCondition data with the flow rate [{1}] has an inlet pressure that is less than the inlet pressure of the condition data with flow rate of [{2}].",
                                                 messageBuilder,
                                                 data_list[i].FlowRate, data_list[j].FlowRate);

                    throw new InstalledCharacteristicException(error);
                }

                //Sees if the smaller flow rate has an outlet pressure that is greater than that of the greater flow rate
                //if it is, an exception is thrown
                //this should never happen, but its a sanity check for proper process data
                double outP1 = data_list[i].InletPressure - data_list[i].PressureDrop;
                double outP2 = data_list[j].InletPressure - data_list[j].PressureDrop;
                if (outP1 > outP2)
                {
                    string error = string.Format("{0}\nCondition data with the flow rate [{1}] has a outlet pressure that is greater than the outlet pressure of the condition data with flow rate of [{2}].",
                                                 messageBuilder,
                                                 data_list[i].FlowRate, data_list[j].FlowRate);

                    throw new InstalledCharacteristicException(error);
                }
            }

            //each valve may have different indicator for the volume
            volWeight = DatabaseLookup.VolumeIndicator(tag, UnitsDatabase);
            // Only the last pair tested against the lowest flow decides test1 and test2, because
            // each pass overwrites them.
            for (int i = 1; i < fdn; i++)
            {
                //if two flow rates are the same, throw an exception at the user
                //this is a terminal error, we don't have a value to compare
                if (data_list[i].FlowRate - data_list[i - 1].FlowRate == 0)
                {
                    string error = string.Format("{0}\nMore than one condition has the same flow rate of [{1}].", messageBuilder, data_list[i].FlowRate);
                    throw new InstalledCharacteristicException(error);
                }

                //adding a 'saturation test' to the inlet pressures to determine where it should be calculated
                if (((data_list[0].InletPressure - data_list[i].InletPressure)
                    / (data_list[i].FlowRate - data_list[0].FlowRate)) < fdR)
                {
                    test1 = true;
                }
                else
                {
                    test1 = false;
                }

                //adding a 'saturation test' to the outlet pressures to determine where it should be calculated
                double outP1 = data_list[0].InletPressure - data_list[0].PressureDrop;
                double outP2 = data_list[i].InletPressure - data_list[i].PressureDrop;
                if (((outP2 - outP1)
                    / (data_list[i].FlowRate - data_list[0].FlowRate)) < fdR)
                {
                    test2 = true;
                }
                else
                {
                    test2 = false;
                }
            }


            // Model One has both pressures varying, Two has a constant outlet, Three has a
            // constant inlet, and Four has both constant.
            SystemModel Model = SystemModel.None;
            //determine which is which by the flow rate states
            if (test1 == false && test2 == false)
            {
                Model = SystemModel.One;
            }
            else if ((test1 == false && test2 == true))
            {
                Model = SystemModel.Two;
            }
            else if (test1 == true && test2 == false)
            {
                Model = SystemModel.Three;
            }
            else if (test1 == true && test2 == true)
            {
                Model = SystemModel.Four;
            }

            //Determine the averages of a value
            if (Model == SystemModel.Two)
            {
                for (int i = 0; i < fdn; i++)
                {
                    pinA += (data_list[i].InletPressure - data_list[i].PressureDrop);
                }
                pinA /= fdn;
            }

            if (Model == SystemModel.Three)
            {
                for (int i = 0; i < fdn; i++)
                {
                    pinS += (data_list[i].InletPressure);
                }
                pinS /= fdn;
            }

            // Fits the inlet pressure against the square of the flow rate
            if (Model == SystemModel.One || Model == SystemModel.Two)
            {
                int aSize = 0;
                for (int i = 0; i < fdn - 1; i++)
                {
                    for (int j = 0; j < i + 1; j++)
                    {
                        // This is the slope of inlet pressure against flow squared for each pair
                        // of conditions.
                        ra50A[aSize] = (data_list[j].InletPressure - data_list[i + 1].InletPressure) / (Math.Pow(data_list[j].FlowRate, 2.0) - Math.Pow(data_list[i + 1].FlowRate, 2.0));
                        // Adds the square of every ra50A member to q50A
                        q50A += Math.Pow(ra50A[aSize], 2.0);
                        aSize += 1;
                    }
                }
                // Determines the average value of all squared ra50A members
                q50A /= aSize;
                // The RMS of the pair slopes is used, with a negative sign because inlet pressure
                // falls as flow rises. The sign of each slope is lost when it is squared.
                q50A = -Math.Sqrt(q50A);
                // Extracts the inlet pressure at zero flow using the previously determined value
                for (int i = 0; i < fdn; i++)
                {
                    // pinS is the intercept at zero flow, averaged over the conditions. Model
                    // Three's mean inlet pressure was also stored in pinS, but it only reaches
                    // this line for models One and Two.
                    pinS += data_list[i].InletPressure - q50A * (Math.Pow(data_list[i].FlowRate, 2));
                }
                pinS /= fdn;
            }
            // Fits the outlet pressure against the square of the flow rate
            if (Model == SystemModel.One || Model == SystemModel.Three)
            {
                int aSize = 0;
                for (int i = 0; i < fdn - 1; i++)
                {
                    for (int j = 0; j < i + 1; j++)
                    {
                        double pOut1 = data_list[j].InletPressure - data_list[j].PressureDrop;
                        double pOut2 = data_list[i + 1].InletPressure - data_list[i + 1].PressureDrop;

                        raSA[aSize] = (pOut1 - pOut2) / (Math.Pow(data_list[j].FlowRate, 2.0) - Math.Pow(data_list[i + 1].FlowRate, 2.0));
                        qSA += Math.Pow(raSA[aSize], 2.0);
                        aSize += 1;
                    }
                }

                qSA /= aSize;
                // The outlet pressure rises with flow, so this RMS slope stays positive.
                qSA = Math.Sqrt(qSA);
                for (int i = 0; i < fdn; i++)
                {
                    double pout = data_list[i].InletPressure - data_list[i].PressureDrop;
                    pinA += pout - qSA * Math.Pow(data_list[i].FlowRate, 2.0);
                }
                pinA /= fdn;
            }

            //prepare the valve database to extract the stem positions
            DataTable valveTable = DatabaseLookup.LoadValve(tag, ValveDatabase);
            // Ten Cv values are read, one at each 10% of stem travel, with cvPoints[9] at full
            // open.
            double[] cvPoints = AccessDatabase.ToDoubleArray(valveTable.Rows[0], "CV", 10);

            //If the system model is flow model 4, then the x-axis is equal to the percentage of flow at each stem position
            if (Model == SystemModel.Four)
            {
                // These entries are overwritten by the loops below. The last stored value, index
                // 98, is 90% travel plus 9/10 of the last step.
                ipsRatio[89] = (cvPoints[8] / cvPoints[9] * 100);
                ipsRatio[79] = (cvPoints[7] / cvPoints[9] * 100);
                ipsRatio[69] = (cvPoints[6] / cvPoints[9] * 100);
                ipsRatio[59] = (cvPoints[5] / cvPoints[9] * 100);
                ipsRatio[49] = (cvPoints[4] / cvPoints[9] * 100);
                ipsRatio[39] = (cvPoints[3] / cvPoints[9] * 100);
                ipsRatio[29] = (cvPoints[2] / cvPoints[9] * 100);
                ipsRatio[19] = (cvPoints[1] / cvPoints[9] * 100);
                ipsRatio[9] = (cvPoints[0] / cvPoints[9] * 100);

                for (int j = 0; j < 10; j++)
                {
                    // Linear from 0 to the 10% Cv over the first ten stem positions.
                    ipsRatio[j] = (100 * ((((j + 1) * cvPoints[0]) / 10)) / cvPoints[9]);
                }

                // Linear between each pair of 10% Cv points. Each value is a percent of the
                // full-open Cv.
                for (int j = 1; j < 10; j++)
                {
                    for (int k = 1; k < 10; k++)
                    {
                        ipsRatio[j * 10 + (k - 1)] = (100 * (cvPoints[j - 1] + (k * (cvPoints[j] - cvPoints[j - 1]) / 10)) / cvPoints[9]);
                    }
                }
            }


            //if model 4 was not selected, we want to begin the mathematical iterations
            if (Model != SystemModel.Four)
            {
                Calcs calcs;
                double[] fl, kc, xt;

                switch (Model)
                {
                    case SystemModel.One:
                        // This is where the fitted inlet and outlet pressures meet, so the
                        // pressure drop is zero.
                        qMax = Math.Sqrt((pinA - pinS) / (q50A - qSA));
                        break;
                    case SystemModel.Two:
                        qMax = Math.Sqrt((pinA - pinS) / q50A);
                        qSA = 0;
                        break;
                    case SystemModel.Three:
                        qMax = Math.Sqrt((pinS - pinA) / qSA);
                        q50A = 0;
                        break;
                }

                // Each fitted pressure must fall within 0.5 to 1.5 times the measured pressure at
                // every condition, or the model is rejected.
                for (int i = 0; i < fdn; i++)
                {
                    if (Model == SystemModel.One || Model == SystemModel.Two)
                    {
                        pi50A = (q50A * (Math.Pow(data_list[i].FlowRate, 2.0)) + pinS); // Eq E.1
                        if (pi50A < minHyst * data_list[i].InletPressure || pi50A > maxHyst * data_list[i].InletPressure)
                        {
                            throw new InstalledCharacteristicException("Invalid model.");
                        }

                    }

                    if (Model == SystemModel.One || Model == SystemModel.Three)
                    {
                        double pOut = data_list[i].InletPressure - data_list[i].PressureDrop;
                        pi50S = (qSA * (Math.Pow(data_list[i].FlowRate, 2.0))) + pinA; // Eq E.1

                        if (pi50S < minHyst * pOut || pi50S > maxHyst * pOut)
                        {
                            MessageBox.Show("Invalid Model.");
                            throw new InstalledCharacteristicException("Invalid model.");
                        }
                    }
                }

                //Determine the average temperature
                for (int i = 0; i < fdn; i++)
                {
                    tjCorrA += data_list[i].Temperature;
                    gasParameterA[0] += data_list[i].FluidConstant1;
                    gasParameterA[1] += data_list[i].FluidConstant2;
                    gasParameterA[2] += data_list[i].FluidConstant3;
                }

                tjCorrA /= fdn;
                gasParameterA[0] /= fdn;
                gasParameterA[1] /= fdn;
                gasParameterA[2] /= fdn;

                calcs = new Calcs();

                calcs.CalcNConstants(
                    DatabaseLookup.FlowConstant(CurrentTag, UnitsDatabase),
                    DatabaseLookup.WeightConstant(CurrentTag, UnitsDatabase),
                    DatabaseLookup.PressureConstant(tag.Units.Pressure, UnitsDatabase),
                    DatabaseLookup.TemperatureConstant(tag.Units.Temperature, UnitsDatabase),
                    DatabaseLookup.N2Constant(CurrentTag, UnitsDatabase),
                    DatabaseLookup.N5Constant(CurrentTag, UnitsDatabase));

                // convert the valve and pipe dimensions to numbers
                double size = double.Parse(tag.Valve.Size);
                double inlet = double.Parse(tag.Pipe.InletSize);
                double outlet = double.Parse(tag.Pipe.OutletSize);
                double wt = double.Parse(tag.Pipe.OutletThickness);
                double diam = double.Parse(tag.Pipe.OutletDiameter);


                calcs.CalcK(size, inlet, outlet);
                calcs.InitCv = AccessDatabase.ToDouble(valveTable.Rows[0]["CV10"]);
                calcs.Fl2 = AccessDatabase.ToDouble(valveTable.Rows[0]["F1210"]);
                calcs.Kc = AccessDatabase.ToDouble(valveTable.Rows[0]["Kc10"]);
                calcs.Xt = AccessDatabase.ToDouble(valveTable.Rows[0]["Xt10"]);
                calcs.CalcFPFlpKcpXtp(double.Parse(tag.Valve.Size));

                //For full flow rate
                for (double j = 0.99; j > 0.01; j -= 0.01)
                {
                    flowRate = qMax * j;
                    pi50A = q50A * Math.Pow(flowRate, 2.0) + pinS; // Eq 20
                    pi50S = qSA * Math.Pow(flowRate, 2.0) + pinA; // Eq 20
                    pd50A = pi50A - pi50S;

                    calcs.FlowRate = flowRate;
                    if (tag.Fluid.FluidType == FluidTypes.Liquid || tag.Fluid.FluidType == FluidTypes.Pulp_Stock)
                    {
                        calcs.InletPress = pi50A;
                        calcs.FluidConst2 = gasParameterA[1];
                        calcs.FluidConst3 = gasParameterA[2];
                        calcs.CalcFfIpdCpd();
                        calcs.PressDrop = pd50A;
                        calcs.FluidConst1 = gasParameterA[0];
                        calcs.FluidConst2 = gasParameterA[1];
                        calcs.InletPress = pi50A;
                        calcs.CalcLiquidCv(volWeight);
                    }
                    else if (tag.Fluid.FluidType == FluidTypes.Steam || tag.Fluid.FluidType == FluidTypes.Gas)
                    {
                        calcs.Temperature = tjCorrA;
                        calcs.CalcTempAbsTempRank(tag.Units.Temperature);
                        calcs.PressDrop = pd50A;
                        calcs.FluidConst2 = gasParameterA[1];
                        calcs.FluidConst3 = gasParameterA[2];
                        calcs.InletPress = pi50A;
                        calcs.CalcYPdrCpd();

                        if (tag.Fluid.FluidType == FluidTypes.Gas)
                        {
                            calcs.FlowRate = flowRate;
                            calcs.InletPress = pi50A;
                            calcs.FluidConst1 = gasParameterA[0];
                            calcs.FluidConst2 = gasParameterA[1];
                            calcs.CalcGasCv(volWeight);

                        }
                        if (tag.Fluid.FluidType == FluidTypes.Steam)
                        {
                            calcs.PressDrop = pd50A;
                            calcs.InletPress = pi50A;
                            calcs.FlowRate = flowRate;
                            calcs.FluidConst1 = gasParameterA[0];
                            calcs.CalcGasCv(volWeight);
                        }
                    }

                    //If the inital Cv given by the valve database is larger than the calculated
                    //Cv, change the outer for loop to stop the calculations
                    if (AccessDatabase.ToDouble(valveTable.Rows[0]["CV10"]) > calcs.Cv)
                    {
                        // Setting j to 0.01 ends the loop after this pass, because the loop test
                        // is j > 0.01.
                        j = 0.01;
                    }
                }

                if (tag.Fluid.FluidType == FluidTypes.Gas || tag.Fluid.FluidType == FluidTypes.Steam)
                {
                    calcs.Temperature = tjCorrA;
                    calcs.CalcTempAbsTempRank(tag.Units.Temperature);
                }

                DataRow row = valveTable.Rows[0];
                cvPoints = AccessDatabase.ToDoubleArray(row, "CV", 10);
                fl = AccessDatabase.ToDoubleArray(row, "F12", 10);
                kc = AccessDatabase.ToDoubleArray(row, "Kc", 10);
                xt = AccessDatabase.ToDoubleArray(row, "Xt", 10);
                calcs.InitCv = AccessDatabase.ToDouble(valveTable.Rows[0]["CV10"]);
                calcs.CalcPOF12KcXt(cvPoints, fl, kc, xt);
                calcs.CalcFPFlpKcpXtp(double.Parse(tag.Valve.Size));

                // 99 steps, from 99% down to 1% of flowRate, fill posOpen[98] down to posOpen[0].
                // Floating-point steps could give one pass more or fewer.
                for (double j = 0.99; j > 0; j -= 0.01)
                {
                    pi50A = q50A * (Math.Pow(flowRate * j, 2.0)) + pinS; // Eq 20
                    pi50S = qSA * (Math.Pow(flowRate * j, 2.0)) + pinA; // Eq 20
                    pd50A = pi50A - pi50S;
                    calcs.FlowRate = flowRate * j;

                    calcs.InletPress = pi50A;
                    calcs.PressDrop = pd50A;

                    switch (tag.Fluid.FluidType)
                    {
                        case FluidTypes.Liquid:
                            if (volWeight == FlowRateType.Volumetric)
                            {
                                // The initial Cv guess comes from the simple sizing equation. The
                                // ten passes below then refine it with factors that depend on stem
                                // position.
                                calcs.InitCv = (flowRate * j) / (calcs.N1 * calcs.Fp) * Math.Sqrt(gasParameterA[0] / (pd50A));
                            }
                            else
                            {
                                calcs.InitCv = (flowRate * j) / (calcs.N6 * calcs.Fp * Math.Sqrt(gasParameterA[0] / pd50A));
                            }
                            break;
                        case FluidTypes.Gas:
                            // Volumetric flow
                            if (volWeight == FlowRateType.Volumetric)
                            {
                                calcs.InitCv = Math.Sqrt((flowRate * j) / (calcs.N7 * calcs.Fp * pi50A) * Math.Sqrt(gasParameterA[0] * calcs.TemperatureAbsolute * gasParameterA[2]) / (pd50A / pi50A));

                            }
                            // Mass flow
                            else
                            {
                                calcs.InitCv = Math.Sqrt((flowRate * j / (calcs.N8 * calcs.Fp * pi50A) * Math.Sqrt(calcs.TemperatureAbsolute * gasParameterA[2]) / (pd50A / pi50A)));
                            }
                            break;
                        case FluidTypes.Steam:
                            calcs.InitCv = (flowRate * j) / (Math.Sqrt(calcs.N6 * calcs.Fp * (pd50A / pi50A) / gasParameterA[0]));
                            break;
                    }

                    for (int i = 0; i < 10; i++)
                    {
                        calcs.CalcPOF12KcXt(cvPoints, fl, kc, xt);
                        calcs.CalcFPFlpKcpXtp(double.Parse(tag.Valve.Size));

                        //The process must go step by step rather than single Cv calculation
                        switch (tag.Fluid.FluidType)
                        {
                            case FluidTypes.Liquid:
                                calcs.CalcFfIpdCpd();
                                calcs.CalcLiquidCv(volWeight);
                                break;
                            case FluidTypes.Gas:
                                calcs.CalcYPdrCpd();
                                calcs.CalcGasCv(volWeight);
                                break;
                            case FluidTypes.Steam:
                                calcs.CalcYPdrCpd();
                                calcs.CalcSteamCv();
                                break;
                            case FluidTypes.Pulp_Stock:
                                calcs.CalcFfIpdCpd();
                                calcs.CalcStockCv(volWeight);
                                break;
                        }

                        //if calculated Cv is not close to the initial value, use it as the next initial value
                        if (calcs.Cv < 0.995 * calcs.InitCv || calcs.Cv > 1.005 * calcs.InitCv)
                        {
                            calcs.InitCv = calcs.Cv;
                        }
                    }

                    posOpen[positionIndex] = calcs.PositionOpen;
                    positionIndex--;
                }
            }
            if (tag.InstallCharacteristics == null)
                tag.InstallCharacteristics = new InstallCharacteristics();

            tag.InstallCharacteristics.Model = Model;
            tag.InstallCharacteristics.PredictedFlowRate = flowRate;
            if (Model == SystemModel.Four)
            {
                // Copies are stored so the working arrays are not shared with the tag.
                tag.InstallCharacteristics.InstallCharacteristicPoints = (double[])ipsRatio.Clone(); // model 4 does not require calculated stem positions
            }
            else
            {
                tag.InstallCharacteristics.InstallCharacteristicPoints = (double[])posOpen.Clone();
            }
        }

        /// <summary>
        /// Checks the condition data inputs from the user to determine if the values are valid
        /// inputs
        ///		ConditionData cd -> the condition data for a tag
        /// returns: bool
        ///		true if the input variables are valid, other wise return false
        /// </summary>
        private bool AreNumsValid(ConditionData cd)
        {
            //if one of the values are not a number, return false
            if (double.IsNaN(cd.FlowRate) || double.IsNaN(cd.InletPressure) || double.IsNaN(cd.PressureDrop))
            {
                return false;
            }
            //logically they should all have values, we don't want '0' conditions
            if (cd.FlowRate == 0 || cd.InletPressure == 0 || cd.PressureDrop == 0)
            {
                return false;
            }

            return true;
        }

        private enum DialogExchangeDirection
        {
            None = 0,
            ToDialog = 1,
            FromDialog = 2
        }
    }

    public class FormatValue
    {
        /// <summary>
        /// The number of decimals falls as the magnitude rises. For example, 0.005 uses f4, 0.5
        /// uses f3, 5 uses f2, 50 uses f1 and 500 uses f0. Negative values use f4. A non-double
        /// argument gives an empty specifier.
        /// </summary>
        public static string GetFormatSpecificer(object o)
        {
            double value = 0;
            string formatSpecificer = "";
            if (o is double)
            {
                value = Convert.ToDouble(o);
                if (value < 0.01)
                    formatSpecificer = "f4";
                else if (value >= 0.01 && value < 1)
                    formatSpecificer = "f3";
                else if (value >= 1 && value < 10)
                    formatSpecificer = "f2";
                else if (value >= 10 && value < 100)
                    formatSpecificer = "f1";
                else if (value >= 100)
                    formatSpecificer = "f0";
            }
            return formatSpecificer;
        }
        public static string Format(double value)
        {
            string ret = string.Empty;
            // NaN is shown as an empty string.
            if (!double.IsNaN(value))
            {
                ret = value.ToString(GetFormatSpecificer(value));
            }
            return ret;
        }
    }
}
