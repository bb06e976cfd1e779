namespace Core
{
    /// <summary>
    /// Base of the game-socket message processors: Initialize registers the subclass's handlers.
    /// </summary>
    public abstract class GTCPMsgProcess
    {
        public void Initialize()
        {
            Initialize_impl();
        }

        protected abstract void Initialize_impl();
    }
}
