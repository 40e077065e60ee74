/*
 * Stores a workflow template on the service from three text boxes. textBox1 supplies the xoml and
 * textBox2 the rules, while textBox3 fills both templateID and templateEdition.
 */
namespace WpfApplication1
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media.Animation;
    using System.Windows.Resources;

    public partial class wftemplateManage : UserControl
    {

        public wftemplateManage()
        {
            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            wf.IworkflowServiceClient proxy = new wf.IworkflowServiceClient();
            wf.wfTemplate template = new wf.wfTemplate();
            template.rules =this.textBox2.Text ;
            template.xoml = this.textBox1.Text;
            template.templateEdition =this.textBox3.Text ;
            template.templateID = this.textBox3.Text;
            // The nullable int that insertWFTemplate returns is not read, so the completion
            // message appears whenever the call returns without throwing.
            proxy.insertWFTemplate("", template);
            proxy.Close();
            MessageBox.Show("添加完成");
        }

    }
}
