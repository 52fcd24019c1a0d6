// Stand-in for the Adfurikun ad SDK's constants (AdfurikunSdk.AdSpotId, AF.Position) and its
// interstitial ad spot settings (AdfurikunIntersAd).
using System;

public static class AdfurikunSdk
{
	public static class AdSpotId
	{
		public const int PROGRAM = 0;
	}
}

public static class AF
{
	public static class Position
	{
		public const int BOTTOM = 1;
	}
}

[Serializable]
public class AdfurikunIntersAd
{
}
