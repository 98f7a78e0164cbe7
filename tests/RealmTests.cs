/*
 * Walks the main menu through a fixed sequence of clicks and checks RealmStates after each click.
 */
using Xunit;

namespace ralleRix.Tests
{
    public class RealmTests : AppTest
    {
        [Fact]
        public void EveryRealmButtonPutsTheMenuInItsState()
        {
            // Each row pairs a path under MainMenu with the state expected after the click: back
            // buttons return to BaseState, each realm control's buttons jump straight to another
            // realm, main buttons work from inside a realm, and MediasButton pressed while already
            // in the media realm keeps MediaRealmChoosen.
            string[,] steps =
            {
                { "HomeButton", "HomeRealmChoosen" },
                { "homeRealmControl/BackButton", "BaseState" },
                { "PhoneButton", "PhoneRealmChoosen" },
                { "phoneRealmControl/BackButton", "BaseState" },
                { "HealthCareButton", "HealthRealmChoosen" },
                { "healthRealmControl/HomeBtn", "HomeRealmChoosen" },
                { "homeRealmControl/PhoneBtn", "PhoneRealmChoosen" },
                { "phoneRealmControl/MedicalBtn", "HealthRealmChoosen" },
                { "healthRealmControl/PhoneBtn", "PhoneRealmChoosen" },
                { "phoneRealmControl/HomeBtn", "HomeRealmChoosen" },
                { "homeRealmControl/MedicalBtn", "HealthRealmChoosen" },
                { "healthRealmControl/MediaBtn", "MediaRealmChoosen" },
                { "HomeButton", "HomeRealmChoosen" },
                { "homeRealmControl/MediaBtn", "MediaRealmChoosen" },
                { "PhoneButton", "PhoneRealmChoosen" },
                { "phoneRealmControl/MediaBtn", "MediaRealmChoosen" },
                { "MediasButton", "MediaRealmChoosen" },
                { "HealthCareButton", "HealthRealmChoosen" },
                { "healthRealmControl/BackButton", "BaseState" },
            };
            // GetLength(0) is the row count, 19.
            for (int i = 0; i < steps.GetLength(0); i++)
            {
                Click("MainMenu/" + steps[i, 0]);
                Assert.Equal(steps[i, 1], State("MainMenu/RealmStates"));
            }
        }
    }
}
