/*
 * Names the states a renderer can be in, initializing through terminated.
 */
using DW = NorriVan.DirectWin32;

namespace NorriVan.Core.Renderers
{
	public enum RendererState
	{
		Unknown,
		Initializing,
		Waiting,
		Rendering,
		ShuttingDown,
		Terminated
	}
}
