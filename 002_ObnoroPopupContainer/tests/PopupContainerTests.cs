/*
 * Tests PopupContainer on the console platform. The first layout wraps the children in a
 * StackLayout, ShowPopup centres a box sized from its content's size requests and scales it in,
 * and DismissPopup scales it out and hides it. Each test runs its UI work through OnUi, with
 * delays of 600 to 700 ms so the animations finish before state is read.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using XamarinFormsPlatform;
using Xunit;

namespace Obnoro.PopupContainer.Tests
{
    public class PopupContainerTests
    {
        static Task OnUi(Action action)
        {
            ConsolePlatform.Install();
            return Device.InvokeOnMainThreadAsync(action);
        }

        /// <summary>
        /// The children are added before Render and Layout, so they are in place when the first
        /// layout happens at 400×800.
        /// </summary>
        static PopupContainer LaidOut(params View[] children)
        {
            var container = new PopupContainer();
            foreach (var child in children) ((ICollection<View>)container.Children).Add(child);
            ConsolePlatform.Render(container);
            container.Layout(new Rectangle(0, 0, 400, 800));
            return container;
        }

        /// <summary>
        /// Once the container has been laid out, the popup sits at index 1, beside the stack at
        /// index 0.
        /// </summary>
        static ContentView Popup(PopupContainer container) => (ContentView)container.Children[1];

        [Fact]
        public async Task FirstWidthChange_MovesChildrenIntoStack_Once()
        {
            await OnUi(() =>
            {
                var first = new BoxView { HeightRequest = 50 };
                var second = new BoxView { HeightRequest = 70 };
                var container = LaidOut(first, second);

                var stack = Assert.IsType<StackLayout>(container.Children[0]);
                Assert.Equal(2, container.Children.Count);
                Assert.Equal(new View[] { first, second }, stack.Children);
                Assert.Equal(new Rectangle(0, 0, 400, 800), stack.Bounds);
                // 50 for the first box plus the StackLayout's default spacing of 6 gives 56.
                Assert.Equal(56, second.Y);

                // A second layout with a new size reuses the same stack and only resizes it.
                container.Layout(new Rectangle(0, 0, 300, 600));
                Assert.Same(stack, container.Children[0]);
                Assert.Equal(2, container.Children.Count);
                Assert.Equal(2, stack.Children.Count);
                Assert.Equal(300, stack.Width);
            });
        }

        [Fact]
        public async Task ShowPopup_CentresBoxOnInjectedSize_AndScalesIn()
        {
            PopupContainer container = null;
            await OnUi(() =>
            {
                container = LaidOut(new BoxView());
                container.ShowPopup(new ContentView { Content = new BoxView { WidthRequest = 200, HeightRequest = 100 } });
                Assert.True(Popup(container).IsVisible);
                Assert.True(Popup(container).Scale < 1);
            });
            await Task.Delay(700);
            await OnUi(() =>
            {
                var popup = Popup(container);
                var box = ((RelativeLayout)popup.Content).Children[0];
                // The 200×100 box is centred in 400×800: x = (400 − 200) / 2 = 100 and y = (800 −
                // 100) / 2 = 350.
                Assert.Equal(new Rectangle(100, 350, 200, 100), box.Bounds);
                Assert.Equal(container.BoxColor, box.BackgroundColor);
                Assert.Equal(1, popup.Scale);
                Assert.True(popup.IsVisible);
            });
        }

        [Fact]
        public async Task ShowPopupBeforeTheFirstLayout_ShowsItOnceLaidOut()
        {
            PopupContainer container = null;
            var child = new BoxView();
            await OnUi(() =>
            {
                container = new PopupContainer();
                ((ICollection<View>)container.Children).Add(child);
                // Dismissing before anything is shown and showing before the first layout must not
                // throw; the popup is expected to appear once Layout runs.
                container.DismissPopup();
                container.ShowPopup(new ContentView { Content = new BoxView { WidthRequest = 200, HeightRequest = 100 } });
                ConsolePlatform.Render(container);
                container.Layout(new Rectangle(0, 0, 400, 800));
            });
            await Task.Delay(700);
            await OnUi(() =>
            {
                Assert.Same(container.Children[0], child.Parent);
                var box = ((RelativeLayout)Popup(container).Content).Children[0];
                Assert.Equal(new Rectangle(100, 350, 200, 100), box.Bounds);
                Assert.True(Popup(container).IsVisible);
            });
        }

        [Fact]
        public async Task DismissPopup_ScalesOutAndHides_ShowingAgainShowsOnlyTheNewBox()
        {
            PopupContainer container = null;
            var second = new ContentView { Content = new BoxView { WidthRequest = 100, HeightRequest = 50 } };
            await OnUi(() =>
            {
                container = LaidOut(new BoxView());
                container.ShowPopup(new ContentView { Content = new BoxView { WidthRequest = 200, HeightRequest = 100 } });
            });
            await Task.Delay(700);
            await OnUi(() => container.DismissPopup());
            await Task.Delay(600);
            await OnUi(() =>
            {
                Assert.Equal(0, Popup(container).Scale);
                Assert.False(Popup(container).IsVisible);
            });
            await OnUi(() => container.ShowPopup(second));
            await Task.Delay(700);
            await OnUi(() =>
            {
                // Only the new box remains, with its content wrapped in a StackLayout; 100×50
                // centres at x = (400 − 100) / 2 = 150 and y = (800 − 50) / 2 = 375.
                var box = (Layout<View>)Assert.Single(((RelativeLayout)Popup(container).Content).Children);
                Assert.Same(second, ((StackLayout)box.Children[0]).Children[0]);
                Assert.Equal(new Rectangle(150, 375, 100, 50), box.Bounds);
            });
        }
    }
}
