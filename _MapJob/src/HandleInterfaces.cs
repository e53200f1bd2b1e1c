/*
 * Contracts for sources that hand out handles, and handles that can be checked, read and released.
 */
using System.Windows.Forms;

internal interface IHandleSource
{
	IHandle GetHandle();
}
internal interface IFlushable
{
	void Flush();
}
internal interface IHandle
{
	bool IsAlive();

	object GetValue();

	void Release();
}
