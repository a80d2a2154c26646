// Stand-in for the Google sign-in SDK, no network and no account picker: it signs in the one local user (the machine's user
// account) and answers with that account's name.
using System;

public static class SignIn
{
	public static void Google(Action<string> onSignedIn) => onSignedIn(Environment.UserName);
}
