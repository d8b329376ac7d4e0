// Stand-in for the Quartz.NET 1.x scheduler that loads QuartzJobsLib: only the members that
// the library and its example call. Each TriggerJob runs the job once, at once.
using System;
using System.Collections.Generic;

namespace Quartz
{
    public interface IJob
    {
        void Execute(JobExecutionContext context);
    }

    public interface IStatefulJob : IJob
    {
    }

    public interface IJobListener
    {
        string Name { get; }
        void JobToBeExecuted(JobExecutionContext context);
        void JobExecutionVetoed(JobExecutionContext context);
        void JobWasExecuted(JobExecutionContext context, JobExecutionException exception);
    }

    public class JobExecutionException : Exception
    {
        public JobExecutionException(Exception cause) : base(cause.Message, cause)
        {
        }
    }

    public class JobExecutionContext
    {
        public JobDetail JobDetail;
    }

    public class JobDetail
    {
        public Type JobType;
        public JobDataMap JobDataMap = new JobDataMap();
    }

    public class JobDataMap : Dictionary<string, object>
    {
        public string GetString(string key)
        {
            return (string)this[key];
        }

        public int GetInt(string key)
        {
            return (int)this[key];
        }

        public void Put(string key, object value)
        {
            this[key] = value;
        }
    }

    public class Scheduler
    {
        private readonly List<IJobListener> listeners = new List<IJobListener>();

        public void AddGlobalJobListener(IJobListener listener)
        {
            listeners.Add(listener);
        }

        /// <summary>
        /// Runs the job on the calling thread and returns only after it and the listeners finish,
        /// with a new job instance each call, whereas Quartz.NET hands a triggered job to a worker
        /// thread and returns at once.
        /// </summary>
        public void TriggerJob(JobDetail jobDetail)
        {
            JobExecutionContext context = new JobExecutionContext { JobDetail = jobDetail };
            IJob job = (IJob)Activator.CreateInstance(jobDetail.JobType);
            listeners.ForEach(l => l.JobToBeExecuted(context));
            JobExecutionException error = null;
            try
            {
                job.Execute(context);
            }
            catch (Exception e)
            {
                error = new JobExecutionException(e);
            }
            listeners.ForEach(l => l.JobWasExecuted(context, error));
        }
    }
}
