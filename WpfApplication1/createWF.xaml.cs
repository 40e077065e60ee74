/*
 * Starts a workflow instance on the remote service from two text boxes and shows the Guid it
 * returns in a message box.
 */
namespace WpfApplication1
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Windows.Controls.Primitives;
    using System.Windows.Resources;
    using System.Windows.Ink;
    using System.Collections.Generic;

    public partial class createWF : UserControl
    {

        public createWF()
        {
            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            wf.IworkflowServiceClient proxy = new wf.IworkflowServiceClient();
            wf.startParameter parameter = new wf.startParameter();
            parameter.inputParameter = new Dictionary<string, object>();
            // The text from textBox2 is the only entry in the input dictionary, stored under one
            // fixed key.
            parameter.inputParameter.Add("流程数据", this.textBox2.Text);
            // Both templateID and templateEdition are taken from textBox1.
            parameter.templateID = this.textBox1.Text;
            parameter.templateEdition = this.textBox1.Text;
            // The first argument is always an empty string; the Guid that comes back identifies
            // the new instance.
            Guid instanceID = proxy.createWorkflow("", parameter);
            proxy.Close();
            MessageBox.Show("流程启动成功:"+instanceID.ToString());
        }
    }
}
