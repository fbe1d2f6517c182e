namespace Game.GlobalComponent;

public class SlowUpdateProc
{
    private readonly Action action;
    private readonly float interval;
    private float elapsed;

    public SlowUpdateProc(Action action, float interval)
    {
        this.action = action;
        this.interval = interval;
    }

    public void ProceedOnFixedUpdate()
    {
        elapsed += Time.fixedDeltaTime;
        if (elapsed >= interval)
        {
            elapsed -= interval;
            action();
        }
    }
}
