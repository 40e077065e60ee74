/*
 * Lets a user load their pending workflow tasks and submit a result for one. c1 fetches the task
 * list for the token in t1 and binds it to the list box. c2 sends the selected task's instance ID
 * and token with the text of t2 and t3. After a submit, the list is fetched again with the same
 * token. Each call uses a fresh client that its completion handler closes through sender.
 */
using SilverlightApplication1.wf;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class submitWF : UserControl
    {
        public submitWF()
        {
            InitializeComponent();
        }

        private void c2(object sender, RoutedEventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                // Items are wfTaskList objects because the list box is bound to the collection the
                // service returns.
                wfTaskList task = listBox1.SelectedItem as wfTaskList;
                IworkflowServiceClient ser = new IworkflowServiceClient();
                submitResult result = new submitResult();
                result.instanceID = task.instanceID;
                result.token = task.token;
                result.result = t2.Text;
                result.value = t3.Text;
                ser.businessSubmitCompleted += ser_businessSubmitCompleted;
                ser.businessSubmitAsync("",result);
            }
            else
                MessageBox.Show("请选择要办理的流程");
        }

        private void ser_businessSubmitCompleted(object sender, businessSubmitCompletedEventArgs e) {
            ((IworkflowServiceClient)sender).CloseAsync();
            MessageBox.Show(e.Error == null ? "已提交" : e.Error.Message);
            // Clearing first empties the list while the refresh is in flight, and the refresh runs
            // even when the submit failed.
            listBox1.ItemsSource = null;
            IworkflowServiceClient ser = new IworkflowServiceClient();
            ser.getTaskListCompleted += ser_getTaskListCompleted;
            ser.getTaskListAsync("",t1.Text);
        }

        private void c1(object sender, RoutedEventArgs e) {
            IworkflowServiceClient ser = new IworkflowServiceClient();
            ser.getTaskListCompleted += ser_getTaskListCompleted;
            ser.getTaskListAsync("", t1.Text);
        }

        private void ser_getTaskListCompleted(object sender, getTaskListCompletedEventArgs e) {
            ((IworkflowServiceClient)sender).CloseAsync();
            listBox1.ItemsSource = e.Result;
        }
    }
}
