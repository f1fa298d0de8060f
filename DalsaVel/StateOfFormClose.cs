/*
 * Declares a five-member enum nested in the partial BaseForm class.
 */
namespace DalsaVel
{
	public partial class BaseForm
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
}
