/*
 * Stacks check boxes vertically inside a panel, indenting each by its level, and keeps them in a
 * fixed array in the order they were added. The three public add methods differ only in the two
 * flags they pass to AddOptionCore. AddOptionCore places each new box just below the previous one
 * and records whether the content has grown past the panel's height. Every check-state change on
 * any box is forwarded to the subscribers in chosenHandlers, which are added and removed without
 * locks.
 */
using System;
using System.Runtime.CompilerServices;
using App.Controls;
using Localization;

namespace Reports2
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class OptionPanel : ThemedPanel
    {
        private System.ComponentModel.IContainer components;
        private CountCheckBox[] options;
        private int optionCount;
        private bool isOverflowing;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ChosenEventHandler chosenHandlers;

        public OptionPanel()
        {
            MouseEnter += new System.EventHandler(OnPanelMouseEnter);
            // Capacity is fixed at 1024 and the array is never resized, so adding a 1025th option
            // throws IndexOutOfRangeException.
            options = new CountCheckBox[1024];
            optionCount = 0;
            isOverflowing = false;
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public delegate void ChosenEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Subscribes without locks: the handler is combined with the list last read, and the
        /// result is published only if chosenHandlers still holds that list. If another thread
        /// changed the list in between, the loop retries with the newer list, so concurrent adds
        /// and removes are not lost.
        /// </summary>
        public void AddChosenHandler(ChosenEventHandler handler)
        {
            ChosenEventHandler currentHandler = chosenHandlers;
            ChosenEventHandler previousHandler;
            do
            {
                previousHandler = currentHandler;
                var combinedHandler = (ChosenEventHandler)System.Delegate.Combine(previousHandler, handler);
                currentHandler = System.Threading.Interlocked.CompareExchange(ref chosenHandlers, combinedHandler, previousHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
        }

        /// <summary>
        /// Uses the same retry loop with Delegate.Remove; removing a handler that is not subscribed
        /// leaves the list unchanged.
        /// </summary>
        public void RemoveChosenHandler(ChosenEventHandler handler)
        {
            ChosenEventHandler currentHandler = chosenHandlers;
            ChosenEventHandler previousHandler;
            do
            {
                previousHandler = currentHandler;
                var removedHandler = (ChosenEventHandler)System.Delegate.Remove(previousHandler, handler);
                currentHandler = System.Threading.Interlocked.CompareExchange(ref chosenHandlers, removedHandler, previousHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
        }

        public void AddOption(string text, string key, int level)
        {
            AddOptionCore(text, key, false, false, level);
        }

        public void AddOptionCore(string text, string key, bool isChecked, bool isMarked, int level)
        {
            int x = 2;
            int y = 2;
            int index = optionCount;
            // The panel's Parent must already be an AssignmentForm when an option is added. A
            // panel with no parent makes the cast yield null, and the HintTooltip access then
            // throws.
            var toolTip = ((AssignmentForm)Parent).HintTooltip;
            int width = ReadScaledWidth() - 20;
            options[index] = new CountCheckBox();
            ((ScalingCheckBox)options[index]).SetEnabled(true);
            ((ScalingCheckBox)options[index]).SetScaleTextEnabled(false);
            options[index].AutoSize = false;
            options[index].Font = new System.Drawing.Font(StringTable.CachedString241(), 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            options[index].SetStoredText(key);
            options[index].SetParentOffset(level);
            options[index].Location = new System.Drawing.Point(x, y);
            options[index].Margin = new System.Windows.Forms.Padding(2);
            // Produces a zero-padded four-digit suffix: index 7 gives "10007", and Substring(1)
            // leaves "0007".
            options[index].Name = StringTable.Zk() + (10000 + index).ToString().Substring(1);
            ((ScalingCheckBox)options[index]).SetParentOffset(0);
            ((ScalingCheckBox)options[index]).SetWidthOffset(0);
            options[index].Size = new System.Drawing.Size(width, 21);
            // The marked flag feeds SetEnabled and the checked flag feeds SetScaleTextEnabled,
            // overriding the fixed values set just after construction.
            options[index].SetEnabled(isMarked);
            options[index].TabIndex = optionCount;
            options[index].SetScaleTextEnabled(isChecked);
            options[index].Text = text;
            options[index].UseVisualStyleBackColor = true;
            options[index].Visible = true;
            toolTip.SetToolTip(options[index], text);
            global::App.DataStore.ProcessPending();
            Controls.Add(options[index]);
            options[index].AddCheckStateChangedHandler(new ScalingCheckBox.CheckStateChangedHandler(OnOptionCheckStateChanged));
            // The first option keeps (2, 2) and the full width. Each later option sits 4 below the
            // previous one and is indented by level × (previous height − 4), with its width cut by
            // the same amount. For example, a previous height of 21 at level 2 gives an indent of
            // 34, so x is 36 and the width drops by 34.
            if (index > 0)
            {
                x = 2 + level * (options[index - 1].Height - 4);
                y = options[index - 1].Top + options[index - 1].Height + 4;
                width = options[index].Width - level * (options[index - 1].Height - 4);
                options[index].Location = new System.Drawing.Point(x, y);
                options[index].Size = new System.Drawing.Size(width, options[index].Height);
            }

            ((ScalingCheckBox)options[index]).FitTextToWidth((float)(options[index].Width - options[index].Height + 4));
            optionCount = optionCount + 1;
            // The flag latches: once any option's bottom edge passes the panel height, it stays
            // true.
            if (!isOverflowing && options[index].Top + options[index].Height > Height)
            {
                isOverflowing = true;
            }
        }

        public void AddMarkedOption(string text, string key, int level)
        {
            AddOptionCore(text, key, false, true, level);
        }

        public void AddCheckedOption(string text, string key, int level)
        {
            AddOptionCore(text, key, true, false, level);
        }

        /// <summary>
        /// The index is not checked against optionCount: indexes from optionCount up to 1023 return
        /// null, and larger ones throw.
        /// </summary>
        public CountCheckBox OptionAt(int index)
        {
            return options[index];
        }

        public int OptionCount()
        {
            return optionCount;
        }

        private void OnOptionCheckStateChanged(object sender, System.EventArgs e)
        {
            // Copying the field into a local first means a concurrent removal cannot empty it
            // between the null check and the call.
            ChosenEventHandler handler = chosenHandlers;
            if (handler is object)
            {
                handler(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void OnPanelMouseEnter(object sender, System.EventArgs e)
        {
            Focus();
        }

        public bool IsOverflowing()
        {
            return isOverflowing;
        }
    }
}
