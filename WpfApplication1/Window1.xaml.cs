/*
 * Swaps the page shown in the window: each of the three click handlers puts a new page control
 * into root's content. Switching pages therefore discards whatever was typed on the page shown
 * before.
 */
namespace WpfApplication1
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Controls.Primitives;
    using System.Windows.Resources;
    using System.Windows.Ink;

    public partial class Window1 : Window
    {

        public Window1()
        {
            this.InitializeComponent();
        }

        private void c1(object sender, RoutedEventArgs e)
        {
            this.root.Content = new wftemplateManage();
        }

        private void c2(object sender, RoutedEventArgs e)
        {
            this.root.Content = new createWF();
        }


        private void c3(object sender, RoutedEventArgs e)
        {
            this.root.Content = new submitWF();
        }
    }
}
