// Stand-in for the sign-in service (the Play Games plugin and Unity's Social API): there is no
// sign-in service here, so Authenticate answers false and the user's id and name stay empty.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface IUserProfile {
		string id { get; }
		string userName { get; }
	}

	public interface ILocalUser : IUserProfile {
		void Authenticate(Action<bool> callback);
	}

	internal class LocalUser : ILocalUser {
		public string id { get { return string.Empty; } }
		public string userName { get { return string.Empty; } }

		public void Authenticate(Action<bool> callback) {
			if (callback != null) {
				callback(false);
			}
		}
	}
}

namespace UnityEngine {
	public static class Social {
		private static readonly ILocalUser user = new LocalUser();

		public static ILocalUser localUser {
			get { return user; }
		}
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		// The plugin makes itself the active social platform; Social already answers as it would.
		public static void Activate() {
		}
	}
}
