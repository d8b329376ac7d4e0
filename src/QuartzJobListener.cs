/*
 * Audits Quartz job runs by writing a log line before a job executes, when its run is vetoed, and
 * after it finishes. A finished job that carries an exception is logged at error level along with
 * that exception; any other finished job is logged at info level. The scheduler tells listeners
 * apart by the fixed name this one returns.
 */
using Quartz;
using Common.Logging;

namespace QuartzJobsLib
{
    public class QuartzJobListener : IJobListener
    {
        private readonly ILog log;
        public virtual string Name
        {
            get
            {
                return "QuartzJobAuditListener";
            }
        }

        public QuartzJobListener()
        {
            // The logger follows the runtime type, so subclasses log under their own name.
            log = LogManager.GetLogger(this.GetType());
        }
        public virtual void JobToBeExecuted(JobExecutionContext context)
        {
            log.Info("************ JOB LISTENERS SAYS: Job Is about to be executed ************");
        }

        public virtual void JobExecutionVetoed(JobExecutionContext context)
        {
            log.Info("************ JOB LISTENERS SAYS: Job was vetoted ************");
        }

        public virtual void JobWasExecuted(JobExecutionContext context, JobExecutionException exception)
        {
            if (exception != null)
            {
                log.Error("************ JOB LISTENERS SAYS: Job failed ************", exception);
            }
            else
            {
                log.Info("************ JOB LISTENERS SAYS: Job was executed successfully ************");
            }
        }
    }
}
