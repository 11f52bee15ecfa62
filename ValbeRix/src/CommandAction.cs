/*
 * Pairs a display text with a list of action commands, and ToString returns that text, so an
 * instance shows its text wherever it is formatted as a string.
 */
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Summary description for CommandAction.
    /// </summary>
    public class CommandAction
    {
        private string text;
        private LannonexArray<LannonexActionCommand> actionCommands;

        public CommandAction( string text )
        {
            this.text = text;
            // Starts with an empty list, so ActionCommands is not null right after this
            // constructor.
            this.actionCommands = new LannonexArray<LannonexActionCommand>();
        }

        public CommandAction( string text, LannonexArray<LannonexActionCommand> actionCommands )
        {
            this.text = text;
            // Stores what Clone returns instead of the passed list itself.
            this.actionCommands = actionCommands.Clone();
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        public LannonexArray<LannonexActionCommand> ActionCommands
        {
            get
            {
                return actionCommands;
            }
            set
            {
                // Stores the given list as it is, unlike the second constructor, which stores a
                // clone.
                actionCommands = value;
            }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
