// Stand-in for the Unity player: starts the game at SplashScreen and reads one command a line from
// standard input until it ends or the game quits.
using System;
using UnityEngine;

static class Program {
	static void Main () {
		ScoreServer server = ScoreServer.Start();
		Game.Register();
		Constants.FACEBOOK_BASE_URL = server.BaseUrl;
		Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_SPLASH);
		Host.Frame();
		string line;
		while (!Host.quitRequested && (line = Console.ReadLine()) != null) Commands.Run(line);
		server.Dispose();
	}
}
