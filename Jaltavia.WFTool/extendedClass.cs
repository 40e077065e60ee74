/*
 * Extension methods for Windows Workflow Foundation: one climbs an activity's Parent chain to its
 * topmost activity, and the other builds a workflow instance from markup strings. The workflow
 * markup is parsed, stripped of its x:Class attribute and re-serialized, then sent with the rules
 * markup as UTF-8 streams to the runtime. Validation failures are logged to the console and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Text;

namespace Jaltavia.WFTool
{
    public static class extendedClass
    {
        /// <summary>
        /// 取得活動的根節點
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public static Activity getRoot(this Activity activity)
        {
            Activity root = activity;
            // The loop stops at the first activity with no Parent, so an activity without a parent
            // returns itself.
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            return root;
        }

        /// <summary>
        /// 通过XOMLString创建一个流程实例
        /// </summary>
        /// <param name="instanceID">Form流程实例GUID标识</param>
        /// <param name="xomlString">Form流程XOMLString</param>
        /// <param name="rulesString">流程规则XOMLString</param>
        /// <param name="startParameter">流程启动时需要传入的参数</param>
        /// <returns></returns>
        public static WorkflowInstance createWorkflowFormXomlString(this WorkflowRuntime workflowRuntime, Guid instanceID, string xomlString, string rulesString, Dictionary<string, object> startParameter)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external resources referenced by the
                // markup.
                xml.XmlResolver = null;
                xml.LoadXml(xomlString);

                //如果xoml文档包含X:Class属性，则将其删除
                string className = xml.DocumentElement.GetAttribute("Class", "http://schemas.microsoft.com/winfx/2006/xaml");
                // An absent attribute yields an empty string, so the removal and the log line run
                // only when Class is present.
                if (!string.IsNullOrEmpty(className))
                {
                    xml.DocumentElement.RemoveAttribute("Class", "http://schemas.microsoft.com/winfx/2006/xaml");
                    Console.WriteLine("xoml字串存在Class:{0},已将其删除",className);
                }

                UTF8Encoding utf8 = new UTF8Encoding();
                // InnerXml serializes the edited document, so the stream carries the markup
                // without the Class attribute.
                byte[] xomlBytes = utf8.GetBytes(xml.InnerXml);
                MemoryStream xomlStream = new MemoryStream(xomlBytes);
                XmlReader xomlReader = XmlReader.Create(xomlStream);

                //构建Rules Stream
                byte[] rulesBytes = utf8.GetBytes(rulesString);
                MemoryStream rulesStream = new MemoryStream(rulesBytes);
                XmlReader rulesReader = XmlReader.Create(rulesStream);

                // An empty ID means the caller leaves it to be generated here.
                if (instanceID == Guid.Empty) instanceID = Guid.NewGuid();

                return workflowRuntime.CreateWorkflow(xomlReader, rulesReader, startParameter, instanceID);
            }
            catch (WorkflowValidationFailedException ex)
            {
                Console.WriteLine("创建流程实例时出错:" + ex.Message);
                // A bare throw keeps the original stack trace. Other exception types are not
                // caught here.
                throw;
            }
        }
    }
}
