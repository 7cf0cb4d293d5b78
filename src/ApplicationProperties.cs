/// <summary>
/// Application settings the chat reads: the address of the SignalR chat hub and the hub's name.
/// They point at the stand-in hub in stubs/ChatHub on this machine (the README says how to start
/// it); the game's own chat server can't be had.
/// </summary>
public static class ApplicationProperties
{
	public static string HubConnectionString
	{
		get { return "http://127.0.0.1:8000/"; }
	}

	public static string HubProxy
	{
		get { return "ChatHub"; }
	}
}
