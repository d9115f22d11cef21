/*
 * Pairs a valve style name with a filter style string. ToString returns only the valve style, so a
 * list showing these objects displays the valve name.
 */
using System;

namespace ValvaTec
{
    [Serializable]
    public class ValveStyleFilter
    {
        private string _valveStyle;

        private string _filterStyle;

        public ValveStyleFilter()
        {
        }

        public ValveStyleFilter(string valveName, string filterStyle)
        {
            ValveStyle = valveName;
            FilterStyle = filterStyle;
        }

        public string ValveStyle
        {
            get { return _valveStyle; }
            set { _valveStyle = value; }
        }

        public string FilterStyle
        {
            get { return _filterStyle; }
            set { _filterStyle = value; }
        }

        /// <summary>
        /// Returns null when ValveStyle was never set.
        /// </summary>
        public override string ToString()
        {
            return ValveStyle;
        }
    }
}
