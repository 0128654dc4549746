using System;

namespace RalroRa.Common.Excecutors.AppDomainBasedStatic
{
    /// <summary>
    /// Runs the actions it is handed; in Revit a modeless window hands them over so that they run in API context.
    /// Executors are registered by name in the application domain, so every assembly of the suite finds the same one.
    /// </summary>
    public class TaskExecutor
    {
        /// <summary>
        /// The executor registered under the name, registered on first use.
        /// </summary>
        public static TaskExecutor GetModellesFramingTaskExecutor(string name)
        {
            lock (typeof(TaskExecutor))
            {
                if (!(AppDomain.CurrentDomain.GetData(name) is TaskExecutor executor))
                {
                    executor = new TaskExecutor();
                    AppDomain.CurrentDomain.SetData(name, executor);
                }
                return executor;
            }
        }

        public void Invoke(Action action)
        {
            action();
        }
    }
}
