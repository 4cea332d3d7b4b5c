using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace SOLRINIX.Tests.Passive
{
    /// <summary>
    /// Runs Windows Forms code on one long-lived UI thread and reaches the forms' private members.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                queue.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                // A modal dialog left open would block the UI thread for good.
                if (!done.Wait(60000)) throw new TimeoutException("The UI thread did not finish in time.");
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] arguments)
        {
            try
            {
                owner.GetType().GetMethod(method, Members).Invoke(owner, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary> Clicks a button the way a user does: only a shown, enabled one reacts. </summary>
        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
            Application.DoEvents();
        }

        public static void Key(Form form, Keys key)
        {
            Call(form, "OnKeyDown", new KeyEventArgs(key));
        }
    }
}
