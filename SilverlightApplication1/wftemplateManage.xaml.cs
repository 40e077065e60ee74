/*
 * Uploads a workflow template: a click copies the XOML and rules text, plus an ID and edition
 * taken from the third text box, into a wfTemplate and sends it to the service asynchronously.
 */
using SilverlightApplication1.wf;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class wftemplateManage : UserControl
    {
        public wftemplateManage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IworkflowServiceClient ser = new IworkflowServiceClient();
            wfTemplate template = new wfTemplate();
            template.rules = textBox2.Text;
            template.xoml = textBox1.Text;
            template.templateEdition = textBox3.Text;
            template.templateID = textBox3.Text;
            // Each click makes a new client, so handlers never pile up on one instance, and
            // subscribing before the call ensures the reply is seen.
            ser.insertWFTemplateCompleted += ser_insertWFTemplateCompleted;
            ser.insertWFTemplateAsync("",template);
        }

        /// <summary>
        /// Shows a success note, or the error of a failed insert.
        /// </summary>
        private void ser_insertWFTemplateCompleted(object sender, insertWFTemplateCompletedEventArgs e) {
            ((IworkflowServiceClient)sender).CloseAsync();
            MessageBox.Show(e.Error == null ? "添加完成" : e.Error.Message);
        }
    }
}
