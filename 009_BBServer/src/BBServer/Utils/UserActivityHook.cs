namespace Utils
{
    /// <summary>BBServer's name for the mouse hook (LibUtils.UserActivityHook).</summary>
    public class UserActivityHook : LibUtils.UserActivityHook
    {
    }
}
