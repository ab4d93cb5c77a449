/*
 * Lets a designer control receive an untyped view pointer.
 */
using System.Windows.Forms;

public unsafe interface IDesignerNotification
{
	void SetView(void* pV);
}
