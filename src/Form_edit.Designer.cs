using System.Windows.Forms;

namespace ecdb
{
}
