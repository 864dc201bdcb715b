/*
 * Signature for handlers that receive a caught exception along with NetEventArgs.
 */
namespace ElmeLix.Net
{
	public delegate void CatchedExceptionHandler(object sender, NetEventArgs e);
}
