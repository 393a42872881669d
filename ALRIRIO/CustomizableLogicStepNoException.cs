/*
 * Exception carrying a step number outside the allowed range; the lower bound is fixed at 1 and
 * the thrower supplies the upper bound.
 */
using System;

namespace ALRIRIO
{
    public class CustomizableLogicStepNoException : Exception
    {
        public CustomizableLogicStepNoException(int nStepNo, int nStepNoMax)
        {
            StepNo = nStepNo;
            StepNoMax = nStepNoMax;
        }

        public int StepNo { get; private set; }

        public int StepNoMin { get { return 1; } }

        public int StepNoMax { get; private set; }
    }
}
