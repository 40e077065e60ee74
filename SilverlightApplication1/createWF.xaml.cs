/*
 * Starts a workflow from a template: a click packs the text box values into a start parameter and
 * sends it to the workflow service without blocking, and the completion handler closes that same
 * client and shows the returned Guid.
 */
using SilverlightApplication1.wf;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class createWF : UserControl
    {
        public createWF()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IworkflowServiceClient ser = new IworkflowServiceClient();
            startParameter start = new startParameter();
            start.inputParameter = new Dictionary<string, object>();
            // The entered data goes into the input dictionary under one fixed key.
            start.inputParameter.Add("流程数据", textBox2.Text);
            start.templateID = textBox1.Text;
            start.templateEdition = textBox1.Text;
            // The handler is attached before the call so the later completion event reaches it.
            ser.createWorkflowCompleted += ser_createWorkflowCompleted;
            ser.createWorkflowAsync("",start);
        }

        private void ser_createWorkflowCompleted(object sender, createWorkflowCompletedEventArgs e) {
            ((IworkflowServiceClient)sender).CloseAsync();
            MessageBox.Show("流程启动成功:"+e.Result.ToString());
        }
    }
}
