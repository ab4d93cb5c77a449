/*
 * Declares a single CopyFrom member taking a source Control.
 */
using System.Windows.Forms;

public interface IRecreateable
{
	void CopyFrom(Control Source);
}
