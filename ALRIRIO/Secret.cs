/*
 * Decides from the decode level whether a given state value is accepted. With No, only state 0
 * passes. With _1, everything except 2 passes. With _2, every state passes. A value outside the
 * enum rejects everything.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
    public class Secret
    {
        public enum State
        {
            No = 0,
            _1 = 1,
            _2 = 2
        }

        public State decode;

        public bool IsDecode(Int16 state)
        {
            bool rc;

            if (decode == Secret.State.No)
            {
                rc = (state == 0);
            }
            else if(decode == Secret.State._1)
            {
                // Example: with decode _1, state 1 gives true and state 2 gives false.
                rc = !(state == 2);
            }
            else if (decode == Secret.State._2)
            {
                rc = true;
            }
            else
            {
                rc = false;
            }

            return rc;
        }
    }
}
