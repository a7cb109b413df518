/*
 * Declares two parameterless, void-returning delegate types in the custom controls namespace.
 */
namespace ACT_RecycleBin.UserInterface.CustomControls
{


	//-------------------------------------------------------------------------------------------------

	public delegate void __AfterClickHandler();
	public delegate void __SelectedValueChangeHandler();
	
}
