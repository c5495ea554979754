/*
 * Entry subclass that adds no members; its constructor only calls base.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class CustomEntry : Entry
    {
        public CustomEntry() : base()
        {
            

        }

    }
}
