/*
 * Runs two QuartzJobsLib folder jobs three times each through the scheduler, with one global job
 * listener attached, and routes Common.Logging output into an in-memory capture that is printed at
 * the end as level and rendered message.
 */
using System;
using System.Threading;
using Common.Logging;
using Common.Logging.Simple;
using Quartz;
using QuartzJobsLib;

namespace Example
{
    public class Program
    {
        // Does the Quartz host's part: args are the folder name and the first count.
        public static void Main(string[] args)
        {
            CapturingLoggerFactoryAdapter capture = new CapturingLoggerFactoryAdapter();
            // Must be set before the scheduler and jobs run, or their log calls are not captured.
            LogManager.Adapter = capture;
            Scheduler scheduler = new Scheduler();
            scheduler.AddGlobalJobListener(new QuartzJobListener());
            JobDetail folder = new JobDetail { JobType = typeof(CreateFolder) };
            JobDetail dynamic = new JobDetail { JobType = typeof(CreateFolderWithDynamicName) };
            dynamic.JobDataMap.Put(CreateFolderWithDynamicName.FOLDER_NAME, args[0]);
            // Stored as a boxed int so the map's GetInt cast succeeds. A missing argument or
            // non-numeric count throws before any job runs.
            dynamic.JobDataMap.Put(CreateFolderWithDynamicName.COUNT, int.Parse(args[1]));
            for (int i = 0; i < 3; i++)
            {
                scheduler.TriggerJob(folder);
                // The same JobDetail is reused each time, so anything a run puts in its JobDataMap
                // is seen by the next run.
                scheduler.TriggerJob(dynamic);
                Thread.Sleep(1000);
            }
            foreach (CapturingLoggerEvent e in capture.LoggerEvents)
            {
                Console.WriteLine(e.Level + " " + e.RenderedMessage);
            }
        }
    }
}
