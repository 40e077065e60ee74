/*
 * Lists the tasks for the token typed in t1 and submits a result for the task picked in the list.
 * Each handler opens its own client proxy and closes it once its calls are done.
 */
namespace WpfApplication1
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Controls.Primitives;
    using System.Windows.Resources;
    using System.Windows.Ink;

    public partial class submitWF : UserControl
    {

        public submitWF()
        {
            this.InitializeComponent();
        }

        private void c1(object sender, RoutedEventArgs e)
        {
            wf.IworkflowServiceClient proxy = new wf.IworkflowServiceClient();
            // The list is bound straight to the BindingList the service returns, so nothing is
            // kept between clicks.
            this.listBox1.ItemsSource = proxy.getTaskList("", this.t1.Text);
            proxy.Close();
        }

        private void c2(object sender, RoutedEventArgs e)
        {
            // With no task selected, only a prompt is shown and the service is never called.
            if (this.listBox1.SelectedItem!=null)
            {
                wf.wfTaskList task = this.listBox1.SelectedItem as wf.wfTaskList;
                wf.IworkflowServiceClient proxy = new wf.IworkflowServiceClient();
                wf.submitResult sr = new wf.submitResult();
                // The instanceID and token come from the selected task; t2 and t3 supply the
                // result and value.
                sr.instanceID = task.instanceID;
                sr.token = task.token;
                sr.result = this.t2.Text;
                sr.value = this.t3.Text;
                proxy.businessSubmit("", sr);

                // After the submit, the list is cleared and then filled again for the same t1
                // token from the service.
                this.listBox1.ItemsSource = null;
                this.listBox1.ItemsSource = proxy.getTaskList("", this.t1.Text);
                proxy.Close();
                MessageBox.Show("已提交");

            }
            else
            {
                MessageBox.Show("请选择要办理的流程");
            }
        }

    }
}
