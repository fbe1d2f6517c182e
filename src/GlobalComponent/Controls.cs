namespace Game.GlobalComponent;

public static class Controls
{
    public static bool GetButton(string buttonName)
    {
        return Input.GetButton(buttonName);
    }
}
