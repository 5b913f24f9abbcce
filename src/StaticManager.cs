public static class StaticManager {

	// Gold and level are stored offset by this key.
	public static int SecretKey = 52817;

	// Seeker skins are numbered from 1 to SkinCount - 1.
	public static int SkinCount = 6;

	public static int MapCount = 13;

	public static int ItemCount = 12;

	/// <summary>
	/// One more than the highest item number of a map; every map has ItemCount items, numbered from 1.
	/// </summary>
	public static int getItemCount (int type) {
		return ItemCount + 1;
	}
}
