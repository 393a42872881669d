/*
 * One row of a connection list, built from a stConnectedSet_View, with helpers that convert the
 * state and the check flag to and from display strings. State text uses localized resource
 * strings. Check text uses bool's own "True" and "False", so getDispCheck and setDispCheck
 * round-trip.
 */
namespace ALRIRIO.FormSource.ConnectionForm
{
    public class ConnectViewDataLine
    {
        public const int KEY_STATUS_UNKNOWN = 0;
        public const int KEY_NOT_CONNECT = 1;
        public const int KEY_CONNECTED = 2;

        public int nNo;
        public bool bCheck;
        public int nState;
        public string szName;
        public int nID;

        private ConnectViewDataLine()
        {
            nNo = 0;
            bCheck = false;
            nState = 0;
            szName = "";
            nID = 0;
        }

        public ConnectViewDataLine(stConnectedSet_View stView)
        {
            nNo = stView.nNo;
            // Any nonzero value counts as checked.
            bCheck = (stView.bCheck == 0 ? false : true);
            nState = stView.nState;
            szName = stView.szName;
            nID = stView.nID;
        }

        public string convertStateKeyToStr(int key)
        {
            switch (key)
            {
            case KEY_STATUS_UNKNOWN:
                return Properties.Resources.Str_StatusUnknown;

            case KEY_NOT_CONNECT:
                return Properties.Resources.Str_StatusNotConnect;

            case KEY_CONNECTED:
                return Properties.Resources.Str_StatusConnected;

            // State keys other than the three constants display as an empty string.
            default:
                return "";
            }
        }

        public string getDispState()
        {
            return convertStateKeyToStr(nState);
        }
        public string getDispCheck()
        {
            return bCheck.ToString();
        }
        public void setState(string str)
        {
            // Text that matches none of the resource strings leaves nState unchanged.
            if (str == Properties.Resources.Str_StatusUnknown)
            {
                nState = KEY_STATUS_UNKNOWN;
            }
            else if (str == Properties.Resources.Str_StatusConnected)
            {
                nState = KEY_CONNECTED;
            }
            else if (str == Properties.Resources.Str_StatusNotConnect) 
            {
                nState = KEY_NOT_CONNECT;
            }
        }
        public void setDispCheck(string str)
        {
            // Only the exact strings from bool.ToString are accepted; anything else, including
            // lowercase, is ignored.
            if (str == "False")
            {
                bCheck = false;
                return;
            }
            else if (str == "True")
            {
                bCheck = true;
                return;
            }
        }
    }
}
