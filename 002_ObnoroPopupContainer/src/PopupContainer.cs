using System;
using Xamarin.Forms;
using System.Runtime.CompilerServices;

namespace Obnoro.PopupContainer
{
    public class PopupContainer : RelativeLayout
    {
        public Color BoxColor { get; set; } = Color.FromHex("#3BB2E5");
        StackLayout stackContainer;
        PopupLayout popup;
        public PopupContainer()
		{
            HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
            VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
            stackContainer = new StackLayout();
            stackContainer.Orientation = StackOrientation.Vertical;
            stackContainer.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill,true);
            stackContainer.HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill,true);
        }

        void Initialize()
        {
            if (popup != null) return;
            // Copy the children first, because Children is cleared on the next line and a live
            // enumeration would lose them.
            var ViewList = new System.Collections.ObjectModel.ObservableCollection<View>(Children);
            Children.Clear();
            foreach (var c in ViewList) stackContainer.Children.Add(c);
            Children.Add(
             stackContainer,
               Constraint.Constant(0),
               Constraint.Constant(0),
               Constraint.RelativeToParent(parent => parent.Width),
               Constraint.RelativeToParent(parent => parent.Height));
            // The popup is added after the stack so it is drawn on top, and both fill the whole
            // container.
            popup = new PopupLayout();
            popup.IsVisible = false;
            Children.Add(
                popup, 
                Constraint.Constant(0), 
                Constraint.Constant(0), 
                Constraint.RelativeToParent(parent => parent.Width), 
                Constraint.RelativeToParent(parent => parent.Height));
        }

        /// <summary>
        /// popup is otherwise only created once Width has changed, so a call before the first layout
        /// creates it here; a dismissal before then has nothing to dismiss.
        /// </summary>
        public void ShowPopup(ContentView InjectedView) { Initialize(); popup.ShowPopup(InjectedView, BoxColor); }
        public void DismissPopup() => popup?.DismissPopup();




        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Initialize runs on the first Width change (or an earlier ShowPopup), after children
            // declared in XAML or code are already added, so they can be moved into the stack; the null check on popup
            // keeps later width changes from repeating it.
            if (propertyName == "Width") Initialize();   
        }        



        class PopupLayout : ContentView
        {
            RelativeLayout layout;
            public PopupLayout()
            {
                layout = new RelativeLayout() { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
                Content = layout;
            }

            /// <summary>
            /// async void means callers cannot await the animation and exceptions are not returned
            /// to them.
            /// </summary>
            public async void ShowPopup(ContentView injectedView, Color BorderColor)
            {
                #region Calculations
                //delegates for height width 
                Func<RelativeLayout, double> CenteredHeight = parent => injectedView.GetSizeRequest(layout.Width, layout.Height).Request.Height;
                // Both sizes come from the injected view's size request measured against the inner
                // layout, so the box is centered on that size. For example, a 200 wide view in a
                // 400 wide layout gets x = 400/2 - 200/2 = 100.
                Func<RelativeLayout, double> CenteredWidth = parent => injectedView.GetSizeRequest(layout.Width, layout.Height).Request.Width;
                #endregion
                #region DRAWING
                //we wrap every injected content in stackLayout to handle subviews uniform alignment when scaling
                var contentStack = new StackLayout() { Padding = new Thickness(-1, -1, -1, -1)};
                contentStack.Children.Add(injectedView);

                //draw border frame
                var box = new StackLayout()
                {
                    BackgroundColor = BorderColor,//color we want for border
                    Padding = new Thickness(1,1,1,1),//deep of the border
                    Children = { contentStack }                 

                };


                //place views, in place of an earlier popup's box
                layout.Children.Clear();
                layout.Children.Add(box,

                               //center horizontally
                               Constraint.RelativeToParent(parent => { return ((parent.Width / 2) - (CenteredWidth(parent) / 2)); })
                             ,
                               //center vertically
                               Constraint.RelativeToParent(parent => { return ((parent.Height / 2) - (CenteredHeight(parent) / 2)); }),





                               //set width and height
                               Constraint.RelativeToParent(parent => { return CenteredWidth(parent); }),
                               Constraint.RelativeToParent(parent => { return CenteredHeight(parent); }));
                #endregion
                #region SHOW ANIMATION
                // set the dialog invisible and show it
                this.Scale = 0;
                // Scale is set to 0 before the popup becomes visible so the first frame does not
                // flash at full size.
                this.IsVisible = true;
                //start animation
                await this.ScaleTo(1, 300, null);
                #endregion
            }
            public async void DismissPopup()
            {
                #region DISSMISSAL ANIMATION
                // The box stays in layout, hidden, until the next ShowPopup replaces it.
                await this.ScaleTo(0, 200);
                //we set size and visibility to 0 at the end of animation 
                this.Scale = 0;
                // Hiding the popup after the shrink stops it from covering and blocking the
                // content beneath it.
                this.IsVisible = false;
                #endregion
            }

        }
    }
}
