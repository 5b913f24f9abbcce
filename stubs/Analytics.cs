// Stand-in for the Google Analytics plugin (SA.Analytics.Google): hits are recorded, nothing is sent.
using System.Collections.Generic;

namespace SA.Analytics.Google {
	public class Manager {
		public static string TrackingId;
		public static readonly Manager Client = new Manager();
		public readonly List<string> Hits = new List<string>();
		public static void SetTrackingId(string id) { TrackingId = id; }
		public void SendScreenHit(string screen) { Hits.Add(screen); }
	}
}
