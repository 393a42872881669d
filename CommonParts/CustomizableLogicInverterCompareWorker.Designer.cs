using System.Windows.Forms;
using CommonParts;

namespace CommonParts
{
}
