/*
 * Serves as the client's shell. Each of c1, c2 and c3 puts a newly constructed page into root, so
 * going back to a page starts it over and keeps none of its earlier input.
 */
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    /// <summary>
    /// 与 WpfApplication1 的 Window1 一样: 三个按钮各换上一个页面。
    /// </summary>
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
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
