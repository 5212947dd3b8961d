// Stand-in for the Elegant.Ui ribbon library (commercial, not served): its commands. A command is known by its
// name; a ribbon control whose CommandName names it raises its Executed when clicked.
using System;
using System.Collections.Generic;

namespace Elegant.Ui
{
    public class CommandExecutedEventArgs : EventArgs
    {
    }

    public delegate void CommandExecutedEventHandler(object sender, CommandExecutedEventArgs e);

    public class Command
    {
        private static readonly Dictionary<string, Command> mCommands = new Dictionary<string, Command>();

        public Command(string pName)
        {
            mCommands[pName] = this;
        }

        public event CommandExecutedEventHandler Executed;

        /// <summary>Raises Executed of the command named pName, if there is one, for the handlers of controls not disposed.</summary>
        internal static void Execute(string pName, object pSender)
        {
            Command command;
            if (pName != null && mCommands.TryGetValue(pName, out command) && command.Executed != null)
                foreach (CommandExecutedEventHandler handler in command.Executed.GetInvocationList())
                    if (!(handler.Target is System.Windows.Forms.Control && ((System.Windows.Forms.Control)handler.Target).IsDisposed))
                        handler(pSender, new CommandExecutedEventArgs());
        }
    }
}
