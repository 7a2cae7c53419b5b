// Stand-ins for Prime31's AdMob plug-in (an ad service: no ads here) and Google Play Games' multiplayer service (a game server: it only keeps the room joined).
namespace Prime31 {
	public static class AdMobAndroid { public static void destroyBanner() { } }
}

namespace GooglePlayGames {
	public static class RealTime {
		public static string room;
		public static void JoinRoom(string name) => room = name;
	}
}
