using System;
using System.Collections.Generic;
using System.Linq;

namespace ValvaTec
{
    /// <summary>
    /// One valve tag of a project: what the user chose and entered for it, and its four process
    /// conditions (max, normal, min and start-up flow). Serializable for CloneIt and XML projects.
    /// </summary>
    [Serializable]
    public class Tag : IComparable<Tag>
    {
        #region Fields
        private TagInfo _tagInfo = new TagInfo();
        private Fluid _fluid = new Fluid();
        private Units _units = new Units();
        private Pipe _pipe = new Pipe();
        private OutletPipeInsulation _outletPipeInsulation = new OutletPipeInsulation();
        private Valve _valve = new Valve();
        private ConditionData[] _conditions;
        private ISAData _isaData = new ISAData();
        #endregion

        /// <summary>
        /// A blank tag with four empty conditions.
        /// </summary>
        public Tag()
        {
            InitializeConditions();
        }

        #region Properties
        /// <summary>Number, service and specification.</summary>
        public TagInfo TagInfo { get { return _tagInfo; } set { _tagInfo = value; } }

        /// <summary>Fluid type and name.</summary>
        public Fluid Fluid { get { return _fluid; } set { _fluid = value; } }

        /// <summary>Flow, pressure, temperature and diameter units.</summary>
        public Units Units { get { return _units; } set { _units = value; } }

        /// <summary>Inlet and outlet pipe data.</summary>
        public Pipe Pipe { get { return _pipe; } set { _pipe = value; } }

        /// <summary>Insulation of the outlet pipe.</summary>
        public OutletPipeInsulation OutletPipeInsulation { get { return _outletPipeInsulation; } set { _outletPipeInsulation = value; } }

        /// <summary>The selected valve.</summary>
        public Valve Valve { get { return _valve; } set { _valve = value; } }

        /// <summary>The four conditions, in grid column order (column 2 is index 0).</summary>
        public ConditionData[] Conditions { get { return _conditions; } set { _conditions = value; } }

        /// <summary>What the sizing solves for.</summary>
        public SolveFor SolveFor { get; set; }

        /// <summary>Absolute or gauge pressures.</summary>
        public PressureUnits PressureUnits { get; set; }

        /// <summary>Whether row 3 holds the pressure drop or the outlet pressure.</summary>
        public PressureEntry PressureEntry { get; set; }

        /// <summary>The last installed characteristic; null when none is calculated.</summary>
        public InstallCharacteristics InstallCharacteristics { get; set; }

        /// <summary>The ISA datasheet items.</summary>
        public ISAData ISAData { get { return _isaData; } set { _isaData = value; } }

        /// <summary>The user's comments.</summary>
        public string Comments { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the conditions with four empty ones.
        /// </summary>
        public void InitializeConditions()
        {
            _conditions = new ConditionData[Constants.Grid.ConditionColumnsCount];
            for (int i = 0; i < _conditions.Length; i++)
                _conditions[i] = new ConditionData();
        }

        /// <summary>
        /// The value a grid row holds for this tag's solve-for mode (the mapping of
        /// ConditionData.Set and Get): row 1 is the Cv when solving for flow rate, row 3 the Cv
        /// when solving for pressure drop, row 8 the solved value; UnKnown for other rows.
        /// </summary>
        public CellValueType RowToCellValueType(int row)
        {
            switch (row)
            {
                case 1:
                    return SolveFor == SolveFor.FlowRate ? CellValueType.Cv : CellValueType.FlowRate;
                case 3:
                    return SolveFor == SolveFor.PressureDrop ? CellValueType.Cv : CellValueType.PressureDrop;
                case 8:
                    return SolvedValue;
                case 2:
                case 4:
                case 5:
                case 6:
                case 7:
                    return (CellValueType)row;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    // Results sit one row below their enum value (row 8 is the solved value).
                    return (CellValueType)(row - 1);
                default:
                    return CellValueType.UnKnown;
            }
        }

        /// <summary>
        /// The grid row of a value for this tag's solve-for mode; -1 for UnKnown.
        /// </summary>
        public int CellValueTypeToRow(CellValueType cellValueType)
        {
            if (cellValueType == CellValueType.UnKnown)
                return -1;
            if (cellValueType == SolvedValue)
                return Constants.Grid.StartReadOnlyRow;
            switch (cellValueType)
            {
                case CellValueType.Cv:
                    return SolveFor == SolveFor.FlowRate ? 1 : 3;
                case CellValueType.FlowRate:
                case CellValueType.InletPressure:
                case CellValueType.PressureDrop:
                case CellValueType.Temperature:
                case CellValueType.FluidConstant1:
                case CellValueType.FluidConstant2:
                case CellValueType.FluidConstant3:
                    return (int)cellValueType;
                default:
                    return (int)cellValueType + 1;
            }
        }

        /// <summary>
        /// 0 when nothing the user entered differs (modes, tag data, fluid, units, pipe, valve,
        /// the input rows of the conditions, comments and ISA items), otherwise 1. Null and empty
        /// text count as equal.
        /// </summary>
        public int CompareTo(Tag other)
        {
            if (other == null)
                return 1;
            List<object> mine = UserEntries(), theirs = other.UserEntries();
            if (mine.Count != theirs.Count)
                return 1;
            for (int i = 0; i < mine.Count; i++)
            {
                if (mine[i] is double && theirs[i] is double)
                {
                    double a = (double)mine[i], b = (double)theirs[i];
                    if (Math.Abs(a - b) > 1e-9 * Math.Max(Math.Abs(a), Math.Abs(b)))
                        return 1;
                }
                else if (!Equals(mine[i], theirs[i]))
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// The solved value's type, shown in row 8.
        /// </summary>
        private CellValueType SolvedValue
        {
            get
            {
                if (SolveFor == SolveFor.FlowRate)
                    return CellValueType.FlowRate;
                return SolveFor == SolveFor.PressureDrop ? CellValueType.PressureDrop : CellValueType.Cv;
            }
        }

        /// <summary>
        /// Everything the user enters, in a fixed order, with null text as empty.
        /// </summary>
        private List<object> UserEntries()
        {
            List<object> list = new List<object> { SolveFor, PressureUnits, PressureEntry, Units.Diameter,
                OutletPipeInsulation.InsulationType };
            string[] texts = { TagInfo.Number, TagInfo.Service, TagInfo.Specification, Fluid.Type, Fluid.Name,
                Fluid.OtherFluid, Fluid.StockConsistency, Units.Flow, Units.Pressure, Units.Temperature,
                Pipe.InletSize, Pipe.OutletSize, Pipe.OutletSchedule, Pipe.OutletDiameter, Pipe.OutletThickness,
                OutletPipeInsulation.Thickness, Valve.Style, Valve.Size, Valve.TrimChar, Valve.TrimStyle,
                Valve.TrimSize, Valve.Cv, Comments };
            list.AddRange(texts.Select(t => (object)(t ?? string.Empty)));
            foreach (ConditionData condition in Conditions)
            {
                for (int row = Constants.Grid.StartConditionRows; row < Constants.Grid.StartReadOnlyRow; row++)
                    list.Add(condition.Get(row, this));
            }
            // ISA items are compared by key: FillISAItem re-adds items, which changes their order.
            if (ISAData != null)
            {
                foreach (ISAItem item in ISAData.OrderBy(i => i.Key ?? string.Empty).ThenBy(i => i.Value ?? string.Empty))
                {
                    list.Add(item.Key ?? string.Empty);
                    list.Add(item.Value ?? string.Empty);
                }
            }
            return list;
        }
        #endregion
    }
}
