/*
 * A window whose buttons start or stop every service through one shared manager object and write
 * each instance Guid from runtime to the console.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Jaltavia.WFService;

namespace Jaltavia.WFServer
{
    /// <summary>
    /// indexForm.xaml 的交互逻辑
    /// </summary>
    public partial class indexForm : Window
    {

        /// <summary>
        /// The field initializer builds this manager before the constructor body runs, so it exists
        /// before the window's controls are loaded.
        /// </summary>
        private manager manager = new manager(true); 
        public indexForm()
        {
            InitializeComponent(); 
        }

        private void startAllService_button_Click(object sender, RoutedEventArgs e)
        {
            manager.startAllService();
        }

        private void stopAllService_button_Click(object sender, RoutedEventArgs e)
        {
            manager.stopAllService();
        }

        private void printInstance_button_Click(object sender, RoutedEventArgs e)
        {
            // The Guids come from the static runtime class rather than from the manager field.
            foreach(Guid i in runtime.getInstanceList())
            {
                Console.WriteLine(i);
            }
        }
    }
}
