/*
 * Inline edit forms raise save, OK, cancel, tab and back-tab events, and can move focus to their
 * last control.
 */
using System; 
using System.Windows.Forms; 
using System.Resources;

namespace ConstructionDataManager
{
	internal interface IInlineEditForm
	{
		event EventHandler SaveValue;
		event EventHandler OKClick;
		event EventHandler CancelClick;
		event EventHandler TabClicked;
		event EventHandler BackTabClicked;

		void FocusLastControl();
	}
}
