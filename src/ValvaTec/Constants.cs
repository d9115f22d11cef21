/*
 * Holds fixed user-facing message text and grid layout numbers as compile-time constants, grouped
 * into nested classes for grid bounds and flow-model descriptions.
 */
namespace ValvaTec
{
    public class Constants
    {
        /// <summary>
        /// The embedded \n splits this message over two lines wherever it is shown as written.
        /// </summary>
        public const string SumKLessThanZero = "Selected valve style has a negative Sum K and therefore\ncannot be used with chosen pipe and valve sizes.";
        public const string PressureDropGreaterThanInletPressure = "Pressure drop greater than inlet pressure.";
        /// <summary>
        /// One message covers two cases: a calculated Cv too large for the chosen valve, and
        /// auto-sizing where the largest body is under half the inlet pipe size.
        /// </summary>
        public const string ValveCvTooLarge = "For at least one condition, the calculated Cv is too large for the size and style of the valve selected. Please select a larger pipe size or a higher capacity valve. Or you are letting Alpha-I auto-size and the largest body size of the valve style selected is less than 1/2 of the inlet pipe size.";

        public class Grid
        {
            /// <summary>
            /// Condition rows span 1 to 14 and columns 2 to 5, which is the four columns in
            /// ConditionColumnsCount; rows from 8 on are read-only.
            /// </summary>
            public const int StartConditionRows = 1;
            public const int EndConditionRows = 14;
            public const int StartConditionColumns = 2;
            public const int EndConditionColumns = 5;
            public const int StartReadOnlyRow = 8;
            /// <summary>
            /// This count is not derived from the column bounds, so changing those bounds means
            /// changing it too: 5 - 2 + 1 = 4.
            /// </summary>
            public const int ConditionColumnsCount = 4;
        }

        /// <summary>
        /// Holds four texts, one per predicted flow model. They differ in whether the pressure
        /// source falls or holds steady and whether friction losses rise or stay level.
        /// </summary>
        public class SystemModelText
        {
            public const string ModelOne = "Alpha-I has predicted a flow model that as the flow rate increases,the pressure source decreases and the system friction losses increase.This model is typical of a pumped system with a moderate to long piping run. The accuracy of the predicted flow model is dependant on the input conditions the user has entered. View the Help file for additional information.";
            public const string ModelTwo = "Alpha-I has predicted a flow model that as the flow rate increases,the pressure source decreases and the system friction losses remain relatively constant.This model is typical of a pumped system with a short piping run. The accuracy of the predicted flow model is dependant on the input conditions the user has entered. View the Help file for additional information.";
            public const string ModelThree = "Alpha-I has predicted a flow model that as the flow rate increases,the pressure source remains relatively constant and the system friction losses increase. This model is typical of a system with a constant pressure source and a moderate to long piping run. The accuracy of the predicted flow model is dependant on the input conditions the user has entered. View the Help file for additional information.";
            /// <summary>
            /// Only this model text warns that the prediction becomes inaccurate as flow rises.
            /// </summary>
            public const string ModelFour = "Alpha-I has predicted a flow model that has a constant pressure drop for all flow rates. This model is typical of a system with a constant pressure source, short pipe runs and low velocities. As the flow rate increases, the prediction of this model will be inaccurate, as the pressure drop across the valve will decrease due to increases in system friction losses. The accuracy of the predicted flow model is dependant on the input conditions the user has entered. View the Help file for additional information.";
        }
    }
}
