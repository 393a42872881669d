using System.Windows.Forms;

using CommonParts;

namespace ALRIRIO
{
}
