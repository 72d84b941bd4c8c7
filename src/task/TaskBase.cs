namespace task
{
    /// <summary>
    /// One asset load, handed to the callback of AssetManager.loadAssetAsync.
    /// </summary>
    public class TaskBase
    {
        public bool isDone;
    }
}
