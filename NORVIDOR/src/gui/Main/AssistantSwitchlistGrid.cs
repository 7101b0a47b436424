/*
 * Declares a parameterless close callback and a callback that passes one switch list entry.
 */
using RalreTra.Domain.Domain.SwitchDomain;


namespace NORVIDOR.gui.Main
{
	public delegate void DelegateClose();

	public delegate void DelegateAddSwitch2Grid(SwitchlistObject switchlistObject);  
}
