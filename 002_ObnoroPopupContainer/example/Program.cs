/*
 * Console demo of PopupContainer that lays out a header and a body at 400×800, shows a 200×100
 * popup and then dismisses it. It prints the popup box's bounds, scale and visibility, and finally
 * where the header and body ended up. Every UI step runs through Device.InvokeOnMainThreadAsync,
 * and the delays between steps give the show and dismiss animations time to run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using XamarinFormsPlatform;

namespace Obnoro.PopupContainer.Example
{
    public static class Program
    {
        public static async Task Main()
        {
            ConsolePlatform.Install();
            PopupContainer container = null;
            View header = null, body = null;

            await Device.InvokeOnMainThreadAsync(() =>
            {
                header = new BoxView { HeightRequest = 60, Color = Color.Gray };
                body = new BoxView { HeightRequest = 300, Color = Color.White };
                container = new PopupContainer();
                ((ICollection<View>)container.Children).Add(header);
                ((ICollection<View>)container.Children).Add(body);
                ConsolePlatform.Render(container);
                container.Layout(new Rectangle(0, 0, 400, 800));
                container.ShowPopup(new ContentView { Content = new BoxView { WidthRequest = 200, HeightRequest = 100 } });
            });
            await Task.Delay(600);

            await Device.InvokeOnMainThreadAsync(() =>
            {
                // Index 1 is the popup view; index 0 holds the stack that the header and body are
                // moved into on the first layout.
                var popup = (ContentView)container.Children[1];
                var box = ((RelativeLayout)popup.Content).Children[0];
                Console.WriteLine("Popup box at x={0} y={1} width={2} height={3}", box.X, box.Y, box.Width, box.Height);
                Console.WriteLine("Shown: Scale={0} IsVisible={1} BorderColor={2}", popup.Scale, popup.IsVisible, box.BackgroundColor.ToHex());
                container.DismissPopup();
            });
            await Task.Delay(500);

            await Device.InvokeOnMainThreadAsync(() =>
            {
                var popup = (ContentView)container.Children[1];
                Console.WriteLine("Dismissed: Scale={0} IsVisible={1}", popup.Scale, popup.IsVisible);
                Console.WriteLine("Header in {0} at {1}", header.Parent.GetType().Name, header.Bounds);
                Console.WriteLine("Body in {0} at {1}", body.Parent.GetType().Name, body.Bounds);
            });
        }
    }
}
