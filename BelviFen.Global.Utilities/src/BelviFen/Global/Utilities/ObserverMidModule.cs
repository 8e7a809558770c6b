namespace BelviFen.Global.Utilities
{
    /// <summary>
    /// Go-between of the modules: a module that changes shared data (employees, terminals, ...)
    /// sends the change here, and every module that listens receives it.
    /// </summary>
    public static class ObserverMidModule
    {
        public delegate void MessageHandler(object sender, object message);

        public static event MessageHandler OnMessage;

        public static void SendMessage(object sender, object message)
        {
            OnMessage?.Invoke(sender, message);
        }
    }
}
