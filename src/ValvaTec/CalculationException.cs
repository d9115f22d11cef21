/*
 * Exception type for calculation failures, created with or without message text.
 */
using System;

namespace ValvaTec
{
    class CalculationException : Exception
    {
        public CalculationException()
            : base()
        {
        }

        public CalculationException(string message)
            : base(message)
        {
        }
    }
}
