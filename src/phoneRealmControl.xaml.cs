/*
 * Turns taps on the back, home, media and medical buttons into visual-state changes on the main
 * menu. Each handler finds the menu by name, asks it to move to one state, and marks the tap
 * handled.
 */
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ralleRix
{
    public partial class phoneRealmControl : UserControl
    {
        public phoneRealmControl()
        {
            // Loads the control's XAML markup; named elements in it are not available before this
            // call.
            InitializeComponent();
        }

        private void BackButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each handler looks the menu up at tap time, so the root visual must already be a
            // MainPage holding an jalmeBexRealms element named "MainMenu".
            MainPage p = Application.Current.RootVisual as MainPage;
            jalmeBexRealms m = p.FindName("MainMenu") as jalmeBexRealms;
            // Back returns the menu to its base state rather than to a realm state.
            m.GoToBaseState();
            // Marking the routed event handled stops it from bubbling further, so ancestor
            // elements do not also respond to this tap.
            e.Handled = true;
        }

        private void HomeBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage p = Application.Current.RootVisual as MainPage;
            jalmeBexRealms m = p.FindName("MainMenu") as jalmeBexRealms;
            // Same lookup as the back button; only the chosen menu state differs here and in the
            // media and medical handlers.
            m.GoToHomeRealmChoosenState();
            e.Handled = true;
        }

        private void MediaBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage p = Application.Current.RootVisual as MainPage;
            jalmeBexRealms m = p.FindName("MainMenu") as jalmeBexRealms;
            m.GoToMediaRealmChoosenState();
            e.Handled = true;
        }

        private void MedicalBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage p = Application.Current.RootVisual as MainPage;
            jalmeBexRealms m = p.FindName("MainMenu") as jalmeBexRealms;
            m.GoToHealthRealmChoosenState();
            e.Handled = true;
        }
    }
}
