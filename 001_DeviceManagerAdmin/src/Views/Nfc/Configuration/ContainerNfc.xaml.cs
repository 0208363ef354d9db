/*
 * Builds a slide-out menu on this page: opening shrinks the main content, rounds its corners and
 * slides it right while the flyout fades in, and closing reverses it. The constructor records the
 * content's starting scale and offset. A one-shot size handler works out the slide distance once
 * the width is known. The button and swipe handlers all go through one toggle, which flips a
 * single open flag.
 */
namespace DeviceManagerAdmin.Views.Nfc.Configuration
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContainerNfc : ContentPage
    {
        private const float FlyoutCornerRadius = 25;
        private bool _isFlyoutOpen;
        /// <summary>
        /// Animation length in milliseconds, shared by every animation in the toggle.
        /// </summary>
        private uint _flyoutSpeed = 200;
        private double _scale;
        private double _pagePositionX;
        private double _flyoutTranslationX;
        public ContainerNfc()
        {
            this.InitializeComponent();
            // Captured before any animation runs, so closing restores exactly these values.
            this._scale = this.MainContent.Scale;
            this._pagePositionX = this.MainContent.TranslationX;
            this.MainContent.SizeChanged += this.OnMainContentSizeChanged;
            this.Flyout.Opacity = 0;
        }

        private void OnMainContentSizeChanged(object sender, System.EventArgs e)
        {
            // Unsubscribing first makes the distance come from the first measured width only. For
            // example, a width of 400 gives a slide of 300.
            this.MainContent.SizeChanged -= this.OnMainContentSizeChanged;
            this._flyoutTranslationX = this.MainContent.Width * 0.75;

            if (this.Flyout.Children.Count == 1 && this.Flyout.Children[0] is Layout menuLayout)
            {
                // This is 20% of the flyout width, used as right padding so the menu fills the
                // left 80%. For example, a width of 300 gives 60.
                double widthToRemove = (this.Flyout.Width - (this.Flyout.Width * 0.8));
                (this.Flyout.Children[0] as Layout).Padding = new Thickness(0, 0, widthToRemove, 0);
            }
        }

        private void OnToggleMenu(object sender, System.EventArgs e)
        {
            this.ToggleFlyout();
        }

        private void FlyoutClose(object sender, SwipedEventArgs e)
        {
            // The open/closed checks stop a swipe toward the current state from toggling it back.
            if (this._isFlyoutOpen)
            {
                this.ToggleFlyout();
            }
        }

        private void FlyoutOpen(object sender, SwipedEventArgs e)
        {
            if (!this._isFlyoutOpen)
            {
                this.ToggleFlyout();
            }
        }

        private void ToggleFlyout()
        {
            if (this._isFlyoutOpen)
            {
                this.MainContent.ScaleTo(this._scale, this._flyoutSpeed);
                this.MainContent.TranslateTo(this._pagePositionX, this.Flyout.TranslationY, this._flyoutSpeed);
                this.Flyout.FadeTo(0, this._flyoutSpeed);
                this.MainContent.CornerRadius = 0;
            }
            else
            {
                this.MainContent.ScaleTo(this._scale * 0.90, this._flyoutSpeed);
                this.MainContent.TranslateTo(this.Flyout.TranslationX + this._flyoutTranslationX, this.Flyout.TranslationY, this._flyoutSpeed);
                this.Flyout.FadeTo(1, this._flyoutSpeed);
                this.MainContent.CornerRadius = FlyoutCornerRadius;
            }

            // The animations are not awaited, so the flag flips at once, and a toggle during an
            // animation starts the reverse one.
            this._isFlyoutOpen = !this._isFlyoutOpen;
        }
    }
}
