// Stands for DevExpress Utils' command pieces (DevExpress.Utils.Commands.Command, ICommandUIState,
// DefaultValueBasedCommandUIState<T>, CommandSourceType), the tool tips a designer sets on bar items
// (DevExpress.Utils.SuperToolTip, ToolTipTitleItem) and DevExpress.Utils.Guard. A command checks
// whether it can run (CanExecute), runs with a state it makes itself (Execute) or with a state the
// caller fills (ForceExecute), and tells a bar item how to show it (UpdateUIState).
using System;
using System.Collections.Generic;

namespace DevExpress.Utils.Commands
{
    public abstract class Command
    {
        /// <summary>Where the command was started from (menu, keyboard, mouse).</summary>
        public CommandSourceType CommandSourceType { get; set; }

        public abstract bool CanExecute();

        public virtual ICommandUIState CreateDefaultCommandUIState()
        {
            return new DefaultCommandUIState();
        }

        public virtual void Execute()
        {
            ICommandUIState state = CreateDefaultCommandUIState();
            UpdateUIState(state);
            ForceExecute(state);
        }

        public abstract void ForceExecute(ICommandUIState state);

        /// <summary>Fills the state a bar item shows: enabled, and checked or the current value.</summary>
        public virtual void UpdateUIState(ICommandUIState state)
        {
            state.Enabled = CanExecute();
        }
    }

    public interface ICommandUIState
    {
        bool Enabled { get; set; }
        bool Visible { get; set; }
        bool Checked { get; set; }
        object EditValue { get; set; }
    }

    public class DefaultCommandUIState : ICommandUIState
    {
        public DefaultCommandUIState()
        {
            Enabled = true;
            Visible = true;
        }

        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool Checked { get; set; }
        public virtual object EditValue { get; set; }
    }

    /// <summary>A command state whose EditValue is a typed Value.</summary>
    public class DefaultValueBasedCommandUIState<T> : DefaultCommandUIState
    {
        public T Value { get; set; }

        public override object EditValue
        {
            get { return Value; }
            set { Value = value == null ? default(T) : (T)value; }
        }
    }

    public enum CommandSourceType
    {
        Unknown,
        Menu,
        Keyboard,
        Mouse
    }
}

namespace DevExpress.Utils
{
    /// <summary>A tool tip of title lines; a bar item shows their text as its links' tool tip.</summary>
    public class SuperToolTip
    {
        private readonly List<ToolTipTitleItem> items = new List<ToolTipTitleItem>();

        public List<ToolTipTitleItem> Items
        {
            get { return items; }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, items.ConvertAll(item => item.Text).ToArray());
        }
    }

    public class ToolTipTitleItem
    {
        public string Text { get; set; }
    }

    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
