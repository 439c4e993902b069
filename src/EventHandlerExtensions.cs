/*
 * Extension that raises a generic event handler only when it has subscribers, so no null call
 * happens.
 */
using System;

namespace GalaxyWebInstaller
{
    public static class EventHandlerExtensions
    {
        public static void SafeInvoke<T>(this EventHandler<T> evt, object sender, T e)
        where T : EventArgs {
            if (evt == null) return;
            evt.Invoke(sender,e);
        }
    }
}
