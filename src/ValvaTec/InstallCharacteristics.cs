/*
 * Holds installed-characteristic settings: a model choice, gain texts, print flags, a predicted
 * flow rate and an array of points. New instances start with model None and empty gains, with gain
 * printing on and data-sheet printing off.
 */
using System;
using System.Xml.Serialization;

namespace ValvaTec
{
    [Serializable]
    public class InstallCharacteristics
    {
        /// <summary>
        /// Starts as 99 zeros. XmlIgnore keeps the points out of XML output, but binary
        /// serialization still carries this field.
        /// </summary>
        private double[] _installCharacteristicPoints = new double[99];

        public InstallCharacteristics()
        {
            Model = SystemModel.None;
            PrintOnDataSheet = false;
            Gain = string.Empty;
            GainRatio = string.Empty;
            PrintGainOnDataSheet = true;
        }

        public string Gain { get; set; }
        public string GainRatio { get; set; }
        public bool PrintGainOnDataSheet { get; set; }


        public bool PrintOnDataSheet { get; set; }

        public SystemModel Model { get; set; }

        public double PredictedFlowRate { get; set; }

        [XmlIgnore]
        public double[] InstallCharacteristicPoints
        {
            get { return _installCharacteristicPoints; }
            set { _installCharacteristicPoints = value; }
        }
    }
}
