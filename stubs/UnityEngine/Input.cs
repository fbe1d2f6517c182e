// Stand-ins for Unity's Input (the host fills HeldButtons), Time, Debug and SerializeField.
namespace UnityEngine;

public static class Input
{
    public static readonly HashSet<string> HeldButtons = new();

    public static bool GetButton(string buttonName) => HeldButtons.Contains(buttonName);
}

public static class Time
{
    public static float timeScale = 1;
    public static float fixedDeltaTime = 0.02f;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class SerializeField : Attribute
{
}
