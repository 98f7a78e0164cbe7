/*
 * A menu panel whose four mouse handlers switch the shared MainMenu element to another state: back
 * to its base state, or to the health, phone or media realm state. Each handler finds MainMenu
 * through the application's root visual at click time, and no state is kept between clicks.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ralleRix
{
    public partial class homeRealmControl : UserControl
    {
        public homeRealmControl()
        {
            // Loads the control's XAML markup, which creates its named elements.
            InitializeComponent();
        }

        private void BackButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Requires the root visual to be a MainPage holding an jalmeBexRealms element named
            // MainMenu.
            MainPage mp = Application.Current.RootVisual as MainPage;
            jalmeBexRealms iR = mp.FindName("MainMenu") as jalmeBexRealms;
            iR.GoToBaseState();
            // Marking the routed event handled stops the click from bubbling up to parent
            // elements.
            e.Handled = true;
        }

        private void MedicalBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Uses the same lookup as the back button, so the same MainPage and MainMenu
            // requirement holds here and in the media handler.
            MainPage mp = Application.Current.RootVisual as MainPage;
            jalmeBexRealms iR = mp.FindName("MainMenu") as jalmeBexRealms;
            iR.GoToHealthRealmChoosenState();
            e.Handled = true;
        }

        private void PhoneBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage mp = Application.Current.RootVisual as MainPage;
            jalmeBexRealms iR = mp.FindName("MainMenu") as jalmeBexRealms;
            iR.GoToPhoneRealmChoosenState();
            e.Handled = true;
        }

        private void MediaBtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage mp = Application.Current.RootVisual as MainPage;
            jalmeBexRealms iR = mp.FindName("MainMenu") as jalmeBexRealms;
            iR.GoToMediaRealmChoosenState();
            e.Handled = true;
        }

    }
}
