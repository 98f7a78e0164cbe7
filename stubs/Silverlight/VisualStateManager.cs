// Stand-in for the Silverlight runtime: visual state groups, states and transitions. A state
// change stops the old state's storyboard and begins the transition's and the new state's.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace System.Windows
{
    public static class VisualStateManager
    {
        public static IList GetVisualStateGroups(FrameworkElement obj)
        {
            return obj.StateGroups;
        }

        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            // Unlike Silverlight, which also takes the groups from a templated control's template
            // root, this stub casts to UserControl, so any other control throws.
            foreach (VisualStateGroup group in ((FrameworkElement)((UserControl)control).Content).StateGroups)
            {
                VisualState state = group.States.FirstOrDefault(s => s.Name == stateName);
                if (state == null)
                {
                    continue;
                }
                group.GoTo(state, useTransitions);
                return true;
            }
            return false;
        }
    }

    [ContentProperty("States")]
    public class VisualStateGroup : DependencyObject
    {
        public string Name { get; set; }

        public List<VisualState> States { get; } = new List<VisualState>();

        public List<VisualTransition> Transitions { get; } = new List<VisualTransition>();

        public VisualState CurrentState { get; private set; }

        public event EventHandler<VisualStateChangedEventArgs> CurrentStateChanged;

        internal void GoTo(VisualState state, bool useTransitions)
        {
            VisualState old = CurrentState;
            if (state == old)
            {
                return;
            }
            old?.Storyboard?.Stop();
            if (useTransitions)
            {
                // Silverlight also uses transitions whose From or To is left unset; this stub
                // needs both to match exactly.
                Transitions.FirstOrDefault(t => t.From == old?.Name && t.To == state.Name)?.Storyboard?.Begin();
            }
            state.Storyboard?.Begin();
            CurrentState = state;
            CurrentStateChanged?.Invoke(this, new VisualStateChangedEventArgs { NewState = state });
        }
    }

    [ContentProperty("Storyboard")]
    public class VisualState : DependencyObject
    {
        public string Name { get; set; }

        public Storyboard Storyboard { get; set; }
    }

    [ContentProperty("Storyboard")]
    public class VisualTransition : DependencyObject
    {
        public string From { get; set; }

        public string To { get; set; }

        public Storyboard Storyboard { get; set; }
    }

    public class VisualStateChangedEventArgs : EventArgs
    {
        public VisualState NewState { get; internal set; }
    }
}
