using System.Windows.Forms;
using SystemHelpLibrary;
using System.Media;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;

namespace WEBExam
{
	public enum StateOfFormClose
	{
		Exit,
		Cancel,
		Close,
		Hide,
		None
	}
}
