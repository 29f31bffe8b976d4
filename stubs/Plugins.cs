// Stand-ins for small plug-ins: SocialConnector (sharing; no network here, it prints what would be
// shared), UnbiasedTime (the system clock), and the namespaces that src/ imports and never calls:
// the anti-cheat library, the AppC billing DTO and gameplay kit, WhiteCat.
using System;

public static class SocialConnector
{
	public static void Share(string text, string url, string textureUrl) { Console.WriteLine("Share: " + text + " " + url + " " + textureUrl); }
}

public class UnbiasedTime
{
	public static readonly UnbiasedTime Instance = new UnbiasedTime();

	public DateTime Now() { return DateTime.Now; }
}

namespace CodeStage.AntiCheat.ObscuredTypes { internal class Imported { } }
namespace CodeStage.AntiCheat.Common { internal class Imported { } }
namespace AppCircle.Billing.DTO { internal class Imported { } }
namespace AppCircle.Billing.Kits.Gameplay { internal class Imported { } }
namespace WhiteCat { internal class Imported { } }
