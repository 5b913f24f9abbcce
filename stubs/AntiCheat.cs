// Stand-in for CodeStage Anti-Cheat Toolkit: obscured values keep their value XOR-ed in memory
// beside a plain decoy copy, and reading one whose decoy was changed fires
// ObscuredCheatingDetector's callback. Nothing here can speed up time or inject code, so the
// speed-hack and injection detectors only keep their callbacks.
using System;
using System.Text;

namespace CodeStage.AntiCheat.Detectors {
	public static class ObscuredCheatingDetector {
		static Action detected;
		public static void StartDetection(Action callback) { detected = callback; }
		internal static void Detected() {
			if (detected != null) {
				detected();
			}
		}
	}
	public static class SpeedHackDetector {
		static Action detected;
		public static void StartDetection(Action callback) { detected = callback; }
	}
	public static class InjectionDetector {
		static Action detected;
		public static void StartDetection(Action callback) { detected = callback; }
	}
}

namespace CodeStage.AntiCheat.ObscuredTypes {
	using CodeStage.AntiCheat.Detectors;

	static class Obscurer {
		internal const int Key = 0x5A3C96E1;
		internal static T Check<T>(T value, T fake) {
			if (!value.Equals(fake)) {
				ObscuredCheatingDetector.Detected();
			}
			return value;
		}
	}

	public struct ObscuredFloat {
		int hidden;
		float fakeValue;
		public ObscuredFloat(float v) { hidden = BitConverter.SingleToInt32Bits(v) ^ Obscurer.Key; fakeValue = v; }
		public static implicit operator ObscuredFloat(float v) { return new ObscuredFloat(v); }
		public static implicit operator float(ObscuredFloat o) { return Obscurer.Check(BitConverter.Int32BitsToSingle(o.hidden ^ Obscurer.Key), o.fakeValue); }
	}

	public struct ObscuredBool {
		int hidden;
		bool fakeValue;
		public ObscuredBool(bool v) { hidden = (v ? 1 : 0) ^ Obscurer.Key; fakeValue = v; }
		public static implicit operator ObscuredBool(bool v) { return new ObscuredBool(v); }
		/// <summary>
		/// An ObscuredBool that was never assigned has hidden 0, so it reads back as true against a
		/// false decoy and fires the detector. The toolkit instead reads an unassigned value as
		/// false.
		/// </summary>
		public static implicit operator bool(ObscuredBool o) { return Obscurer.Check((o.hidden ^ Obscurer.Key) != 0, o.fakeValue); }
	}

	public struct ObscuredString {
		char[] hidden;
		string fakeValue;
		public ObscuredString(string v) { hidden = Xor(v); fakeValue = v; }
		static char[] Xor(string v) {
			char[] c = v.ToCharArray();
			for (int i = 0; i < c.Length; i++) {
				c[i] = (char)(c[i] ^ 0x96E1);
			}
			return c;
		}
		public static implicit operator ObscuredString(string v) { return new ObscuredString(v); }
		public static implicit operator string(ObscuredString o) { return o.hidden == null ? null : Obscurer.Check(new string(Xor(new string(o.hidden))), o.fakeValue); }
		public override string ToString() { return this; }
	}
}
