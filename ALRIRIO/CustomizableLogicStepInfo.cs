/*
 * Pairs a step number or priority with a tab page and a step control, and orders instances by that
 * number alone so a collection of them can be sorted; the tab page and control take no part in the
 * ordering.
 */
using System;

namespace ALRIRIO
{
    public class CustomizableLogicStepInfo : IComparable
    {
        private int m_nStepNoOrPriority;
        private CustomizableLogicTabPage m_tabPage;
        private CustomizableLogicStepControl m_stepControl;

        public CustomizableLogicStepInfo(
            int nStepNoOrPriority,
            CustomizableLogicTabPage tabPage,
            CustomizableLogicStepControl stepControl)
        {
            m_nStepNoOrPriority = nStepNoOrPriority;
            m_tabPage = tabPage;
            m_stepControl = stepControl;
        }

        public int StepNoOrPriority
        {
            get { return m_nStepNoOrPriority; }
        }

        public CustomizableLogicTabPage TabPage
        {
            get { return m_tabPage; }
        }

        public CustomizableLogicStepControl StepControl
        {
            get { return m_stepControl; }
        }

        public int CompareTo(Object obj)
        {
            const int BASE_VALUE = 1;

            // A null argument gets a positive result, so null sorts before any instance.
            if (obj == null)
            {
                return BASE_VALUE;
            }

            // Runtime types must match exactly, so a subclass instance throws here instead of
            // being cast.
            if (this.GetType() != obj.GetType())
            {
                throw new ArgumentException("別の型とは比較できません。", "obj");
            }

            CustomizableLogicStepInfo comparer = (CustomizableLogicStepInfo)obj;

            // For example, 2 against 5 gives a negative result, and 3 against 3 gives 0.
            return this.StepNoOrPriority.CompareTo(comparer.StepNoOrPriority);
        }
    }
}
