// Stand-in for the platform SDKs' bridge (GameProxy): the sign-in services are not rebuilt
// here. Login asks the SDK and nothing answers.
public static class GameProxy
{
	// How often a sign-in was asked for.
	public static int LoginRequests { get; private set; }

	public static void Login() { LoginRequests++; }
}
