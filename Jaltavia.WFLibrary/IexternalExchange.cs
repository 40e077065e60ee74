/*
 * Host contract for the activities: the host method is called by name, and waitEvent is raised for
 * each workflow instance.
 */
using System;
using System.Workflow.Activities;

namespace Jaltavia.WFLibrary
{
    [ExternalDataExchange]
    public interface IexternalExchange
    {
        string call(Guid instanceID, string token, string content);

        event EventHandler<waitArgs> waitEvent;

        string submit(Guid instanceId, string token, string result, string value);
    }
}
