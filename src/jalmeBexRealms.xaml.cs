/*
 * A WPF user control that moves among five XAML-defined visual states, one base state and four
 * realm-chosen states, through VisualStateManager with transitions played. Public methods let
 * outside code set the state, and four mouse-down handlers do the same from button clicks.
 * Construction leaves the control in the base state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ralleRix
{
    public partial class jalmeBexRealms : UserControl
    {
        public jalmeBexRealms()
        {

            InitializeComponent();
            // This must follow InitializeComponent, because BaseState is a field the loaded markup
            // fills in and is null before it.
            VisualStateManager.GoToState(this, BaseState.Name, true);
        }

        /// <summary>
        /// Lets outside code return the control to the state it starts in.
        /// </summary>
        public void GoToBaseState()
        {
            VisualStateManager.GoToState(this, BaseState.Name, true);
        }

        public void GoToHomeRealmChoosenState()
        {
            VisualStateManager.GoToState(this, HomeRealmChoosen.Name, true);
        }


        public void GoToPhoneRealmChoosenState()
        {
            VisualStateManager.GoToState(this, PhoneRealmChoosen.Name, true);
        }

        public void GoToMediaRealmChoosenState()
        {
            VisualStateManager.GoToState(this, MediaRealmChoosen.Name, true);
        }



        public void GoToHealthRealmChoosenState()
        {
            VisualStateManager.GoToState(this, HealthRealmChoosen.Name, true);
        }

        private void HealthCareButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            VisualStateManager.GoToState(this, HealthRealmChoosen.Name, true);
            // Marking the event handled stops it from bubbling, so parent elements don't also
            // react to this click.
            e.Handled = true;
        }

        private void HomeButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            VisualStateManager.GoToState(this, HomeRealmChoosen.Name, true);
            e.Handled = true;
        }

        private void MediasButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            VisualStateManager.GoToState(this, MediaRealmChoosen.Name, true);
            e.Handled = true;
        }

        private void PhoneButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            VisualStateManager.GoToState(this, PhoneRealmChoosen.Name, true);
            e.Handled = true;
        }
    }
}
